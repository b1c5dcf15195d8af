/*
 * Checks whole-set behaviour: choosing a platform, saving to and loading from XML, unsaved-change
 * tracking, screen modes, output formatters and sections, the command line, a blank palette image
 * and the options dialog. Most tests start from cpcSet. Constructing a set makes it
 * SpriteSet.Current, and FromXML, CreateSpriteSet and the command line also work through that
 * static. Several tests write MySettings.Default, which every test reading it shares.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using TELBEVAN;
using TELBEVAN.PlatformProviders;
using Xunit;
using static Dialogs;

public class SpriteSetTests
{
    /// <summary>
    /// A CPC set holding a 2x1 sprite with pens 1 and 0, a level using it, and a tune.
    /// </summary>
    private static AmstradSpriteSet cpcSet()
    {
        var set = new AmstradSpriteSet();
        var sprite = new CPCSprite(2, 1) { Name = "Ship" };
        bool refresh = false;
        sprite.SetPixel(0, 0, 1, ref refresh);
        set.ImageList.Add(sprite);
        var level = new GameLevel("Level1", 2, 1, 1, Color.Blue);
        // Only column 1 gets the sprite, so column 0 stays empty; the output tests read that row
        // as &FF then &00.
        level.SetTile(1, 0, sprite);
        set.LevelList.Add(level);
        var music = new AYMusic { Name = "Tune", Tempo = 7 };
        music.Lines.Add(new AYMusicLine(music));
        music.Lines[0].SetSound(1, EPianoKey.C, 4, 2, 10, 0, true);
        set.Sound.MusicList.Add(music);
        // The checkpoint makes the set start with no unsaved changes, which the unsaved-changes
        // test asserts first.
        set.SetVersionCheckpoint(default);
        return set;
    }

    [Fact]
    public void NewSetDialogOffersEachPlatform()
    {
        new AmstradSpriteSet();
        string[] offered = null;
        // The handler records every platform name the dialog lists, sorted, then picks ZX Spectrum
        // and clicks OK.
        Answer(f =>
        {
            var frm = (SpriteSetOptionsFrm)f;
            offered = frm.lbPlatforms.Items.Cast<object>().Select(i => i.ToString()).OrderBy(s => s).ToArray();
            frm.lbPlatforms.SelectedIndex = frm.lbPlatforms.FindStringExact("ZX Spectrum");
            frm.btnOK.PerformClick();
        });

        SpriteSet.CreateSpriteSet();                           // as the New button does

        Assert.Equal(new[] { "Amstrad CPC", "Commodore 64", "ZX Spectrum" }, offered);
        // CreateSpriteSet replaces the current set with one of the chosen platform.
        Assert.IsType<SpectrumSpriteSet>(SpriteSet.Current);
    }

    [Fact]
    public void SaveAndOpenKeepTheWholeSet()
    {
        var set = cpcSet();
        // Mode, inks, Plus inks, level encoding and formatter all leave their defaults, so the
        // reload must carry each of them.
        set.Mode = EMode.Mode1;
        set.Inks[3] = 20;
        set.PlusInks[2] = 0x123;
        set.EncodeLevelsRLE = true;
        set.SetFormatterType(typeof(AmstradSpriteSet.AmstradASZ80Formatter));
        // One item of each kind.
        ((CPCSprite)set.ImageList[0]).MaskDataInline = true;
        set.ImageList.Add(new CPCPlusSprite { Name = "Plus" });
        set.ImageList.Add(new CPCLoadingScreen(EMode.Mode2Spectrum));
        var xml = set.toXML();

        // FromXML builds a new set and makes it current instead of filling the old one.
        SpriteSet.FromXML(xml);
        var loaded = (AmstradSpriteSet)SpriteSet.Current;

        Assert.NotSame(set, loaded);
        Assert.Equal(xml, loaded.toXML());
        // The level's tile is the loaded sprite instance itself, so tile references are resolved
        // on load.
        Assert.Same(loaded.ImageList[0], loaded.LevelList[0].GetTile(1, 0));
        Assert.Equal(new[] { typeof(CPCSprite), typeof(CPCPlusSprite), typeof(CPCLoadingScreen) }, loaded.ImageList.Select(s => s.GetType()));
        Assert.True(((CPCSprite)loaded.ImageList[0]).MaskDataInline);
        // The loading screen saved in Mode2Spectrum reloads at 640 by 200.
        Assert.Equal(new[] { 2, 1, 640, 200 }, new[] { loaded.ImageList[0].Width, loaded.ImageList[0].Height, loaded.ImageList[2].Width, loaded.ImageList[2].Height });
        Assert.IsType<AmstradSpriteSet.AmstradASZ80Formatter>(loaded.Formatter);
        Assert.Equal(set.Sound.MusicList[0].Lines[0].Channel1, loaded.Sound.MusicList[0].Lines[0].Channel1);
        // A freshly loaded set counts as saved.
        Assert.False(loaded.HasUnsavedChanges);
    }

    [Fact]
    public void OpeningAFileThatIsNoSetFailsAndKeepsTheCurrentSet()
    {
        var set = cpcSet();
        Assert.ThrowsAny<Exception>(() => SpriteSet.FromXML("<notASet/>"));
        // A failed load leaves the previous set current.
        Assert.Same(set, SpriteSet.Current);
    }

    [Fact]
    public void EditsCountAsUnsavedUntilTheNextCheckpoint()
    {
        var set = cpcSet();
        Assert.False(set.HasUnsavedChanges);
        bool refresh = false;
        set.ImageList[0].SetPixel(1, 0, 3, ref refresh);
        Assert.True(set.HasUnsavedChanges);
        set.SetVersionCheckpoint(default);
        Assert.False(set.HasUnsavedChanges);
        // Reordering and adding an item both count as changes.
        set.ImageList.Reverse();
        set.ImageList.Add(new CPCSprite(2, 2));
        Assert.True(set.HasUnsavedChanges);
    }

    [Theory]
    [InlineData("Mode 0", 16, 2f, 2)]
    [InlineData("Mode 1", 4, 1f, 4)]
    [InlineData("Mode 2", 2, 0.5f, 8)]
    public void ScreenModeSetsPensAspectAndPacking(string mode, int pens, float aspect, int pixelsPerByte)
    {
        var set = new AmstradSpriteSet();
        // OnSelection on one entry leaves it the only selected mode.
        set.ModesAvailable[mode].OnSelection();
        Assert.True(set.ModesAvailable[mode].Selected);
        Assert.Equal(1, set.ModesAvailable.Count(m => m.Value.Selected));

        // A row of every screen byte's pens, as the screen shows them, packs back to those bytes.
        var all = Enumerable.Range(0, 256).Select(b => (byte)b).ToArray();
        // PensFromScreenByte gives pixelsPerByte pens for each of the 256 byte values, so the row
        // is 256 * pixelsPerByte wide, 512 in Mode 0. Packing it again must give back 0 to 255 in
        // order, so both directions agree for every byte.
        var sprite = new CPCSprite(256 * pixelsPerByte, 1);
        bool changed = false;
        int x = 0;
        foreach (var b in all)
            foreach (var pen in AmstradSpriteSet.PensFromScreenByte(b))
                sprite.SetPixel(x++, 0, pen, ref changed);
        Assert.Equal(256 * pixelsPerByte, x);
        Assert.Equal(all, sprite.GenerateLineScreenBytes(0));
        Assert.Equal(pens, sprite.PenColours.Count);
        Assert.Equal(aspect, sprite.PixelAspectRatioWidth);
    }

    [Theory]
    [InlineData("Basic", "5000 REM Ship\r\n5010 DATA 128:REM line 0")]
    [InlineData("Maxam/WinAPE assembler", ".Ship\r\ndefb &80; line 0")]
    [InlineData("SDCC/ASZ80 assembler", "Ship::\r\n.db 0x80; line 0")]
    [InlineData("CPCRSLib inline assembler", "._Ship\r\ndefb $80")]
    [InlineData("CPCtelera/SDCC C Array", "const unsigned char G_Ship[1] = { \r\n\t0x80};")]
    public void EachCpcFormatterWritesTheSprite(string formatter, string expected)
    {
        // Ship's pixels, pen 1 then pen 0, form one byte. Basic writes it as 128; the assemblers
        // write it as &80, 0x80 or $80, each with its own label syntax.
        var set = cpcSet();
        // FormattersAvailable maps display names to formatter types for a given set type.
        set.SetFormatterType(SpriteSet.FormattersAvailable(set.GetType())[formatter]);
        Assert.Contains(expected, set.GenerateAssembly()["Sprites"]);
    }

    [Fact]
    public void FormattersAreListedPerPlatformAndTheFirstIsTheDefault()
    {
        // The CPC names come back in this order. The C64 has a single formatter, and a new
        // Spectrum set starts with its assembler formatter.
        Assert.Equal(new[] { "Basic", "Maxam/WinAPE assembler", "SDCC/ASZ80 assembler", "CPCRSLib inline assembler", "CPCtelera/SDCC C Array" },
            SpriteSet.FormattersAvailable(typeof(AmstradSpriteSet)).Keys);
        Assert.Equal(new[] { "6502 Assembler" }, SpriteSet.FormattersAvailable(typeof(C64SpriteSet)).Keys);
        var spectrum = new SpectrumSpriteSet();
        Assert.IsType<SpectrumSpriteSet.SpectrumAssemberFormatter>(spectrum.Formatter);
    }

    [Fact]
    public void OutputHoldsSpritesLevelsAndHonoursTheSetsToggles()
    {
        var set = cpcSet();
        // With this setting levels name tiles by sprite index; it is left on after the test.
        TELBEVAN.My.MySettings.Default.ExportLevelSpritesUsingIndex = true;
        set.SetFormatterType(typeof(AmstradSpriteSet.AmstradMaxamFormatter));
        // Tile (0,0) is empty, written &FF, and tile (1,0) is Ship, index 0 in the sprite list,
        // written &00.
        var plain = set.GenerateAssembly();
        Assert.Equal(new[] { "Sprites", "Compiled Sprites", "Levels" }, plain.Keys);
        // Tiles numbered by the whole sprite list, 255 marking an empty one.
        Assert.Contains(".Level1\r\ndefb &FF,&00; line 0", plain["Levels"]);

        set.OutputSpriteDimensions = true;
        set.EncodeLevelsRLE = true;
        var toggled = set.GenerateAssembly();
        Assert.Contains(".Ship\r\ndefb &01,&01; line 0\r\ndefb &80; line 1", toggled["Sprites"]);
        Assert.Contains("defb &01,&FF,&01,&00; line 0", toggled["Levels"]);
    }

    [Fact]
    public void CommandLineWritesTheSectionsToTheOutputFile()
    {
        var set = cpcSet();
        // A fixed folder under the temp path holds the input set file and the output.
        var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "telbevan-cli")).FullName;
        var input = Path.Combine(dir, "set.telbevan");
        var output = Path.Combine(dir, "out.asm");
        File.WriteAllText(input, set.toXML());
        // The file must hold every output section in order, separated by one blank line.
        var expected = string.Join(Environment.NewLine + Environment.NewLine, set.GenerateAssembly().Values);

        // Start takes the input path, then the output path.
        TELBEVAN.Main.Start(new[] { input, output });

        Assert.Equal(expected, File.ReadAllText(output));
    }

    [Fact]
    public void BlankIndexedImageCarriesTheInkColours()
    {
        var set = new AmstradSpriteSet();
        set.Inks[1] = 26;
        var file = Path.Combine(Path.GetTempPath(), "telbevan-blank.png");
        // Saved as PNG and read back to check size, 8-bit indexed format and palette. Ink 1, set
        // to 26, shows as white in entry 1, and entry 0 is black.
        set.MakeBlankGIF(100, 100).Save(file, ImageFormat.Png);
        using (var img = Image.FromFile(file))
        {
            Assert.Equal(new Size(100, 100), img.Size);
            Assert.Equal(PixelFormat.Format8bppIndexed, img.PixelFormat);
            Assert.Equal(Color.White.ToArgb(), img.Palette.Entries[1].ToArgb());
            Assert.Equal(Color.Black.ToArgb(), img.Palette.Entries[0].ToArgb());
        }
    }

    [Fact]
    public void OptionsKeepTheSettingsOnOkOnly()
    {
        var settings = TELBEVAN.My.MySettings.Default;
        settings.ExportLevelSpritesUsingIndex = true;
        var frm = new OptionsFrm();
        frm.chkExportLevelSpritesUsingIndex.Checked = false;
        frm.pnlTransparentColour.BackColor = Color.Lime;
        // Call runs the named click handler directly, so no dialog loop is needed. Cancel must
        // leave the setting untouched.
        Call(frm, "btnCancel_Click", frm, EventArgs.Empty);
        Assert.True(settings.ExportLevelSpritesUsingIndex);
        // OK writes both the checkbox and the panel colour into the settings.
        Call(frm, "btnOK_Click", frm, EventArgs.Empty);
        Assert.False(settings.ExportLevelSpritesUsingIndex);
        Assert.Equal(Color.Lime.ToArgb(), settings.TransparentColour.ToArgb());
        // Restores the shared setting for the tests that follow.
        settings.ExportLevelSpritesUsingIndex = true;
    }
}
