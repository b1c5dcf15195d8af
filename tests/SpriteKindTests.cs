/*
 * Builds items of each platform through their WinForms dialogs and checks the sizes, flags, screen
 * bytes and assembly they produce. Each test first constructs a sprite set, and that constructor
 * makes it SpriteSet.Current. Later calls reach the set through that static, so a set must exist
 * before any item is made. Dialogs are answered by callbacks queued with Answer and Reply before
 * the call that opens them, in the order the forms appear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELBEVAN;
using TELBEVAN.PlatformProviders;
using Xunit;
using static Dialogs;

public class SpriteKindTests
{
    /// <summary>
    /// Queues a handler for the next dialog that casts the form to TForm, lets the caller fill it
    /// and then sets OK, so ShowNewSpriteDialog returns at once. A non-null item is added to the
    /// current set's image list; null is returned without being added.
    /// </summary>
    static SpriteBase NewItem<TForm>(Action<TForm> fill) where TForm : Form
    {
        Answer(f => { fill((TForm)f); f.DialogResult = DialogResult.OK; });
        var spr = SpriteSet.Current.ShowNewSpriteDialog();
        if (spr != null)
            SpriteSet.Current.ImageList.Add(spr);
        return spr;
    }

    [Fact]
    public void NewCpcItemsAreWrittenWithMaskTableAndCompiledSprites()
    {
        // Mode 1 is what leaves the sprite with four pens besides transparent 255, as counted at
        // the end.
        var set = new AmstradSpriteSet { Mode = EMode.Mode1 };
        // The Maxam formatter is picked so that the output carries the "align 256" and ".Sprite1"
        // text checked below.
        set.SetFormatterType(typeof(AmstradSpriteSet.AmstradMaxamFormatter));
        var spr = (CPCSprite)NewItem<NewAmstradSpriteFrm>(f =>
        {
            f.CtrlSpriteProperties1.txtWidth.Text = "8";
            f.CtrlSpriteProperties1.txtHeight.Text = "2";
            f.CtrlSpriteProperties1.chkIncludeInLevels.Checked = true;
            f.CtrlSpriteProperties1.radVertMirror.Checked = true;
            f.radMaskSeparate.Checked = true;
            f.chkAlign256.Checked = true;
        });
        // The other two items keep the dialog defaults and differ only by the kind radio button.
        // The loading screen takes the full Mode 1 screen of 320 by 200.
        var screen = NewItem<NewAmstradSpriteFrm>(f => f.radLoadingScreen.Checked = true);
        var plus = NewItem<NewAmstradSpriteFrm>(f => f.radPlusSprite.Checked = true);

        Assert.Equal(new[] { 8, 2 }, new[] { spr.Width, spr.Height });
        Assert.True(spr.MaskDataInline && spr.UseInLevelDesigner && spr.GenerateVerticalMirror && spr.Align256);
        Assert.False(spr.GenerateHorizontalMirror);
        // The first item made in a fresh set is named Sprite1.
        Assert.Equal("Sprite1", spr.Name);
        Assert.Equal(new[] { 320, 200 }, new[] { screen.Width, screen.Height });
        Assert.IsType<CPCLoadingScreen>(screen);
        Assert.IsType<CPCPlusSprite>(plus);
        Assert.Equal(4, spr.PenColours.Count(kvp => kvp.Key != 255));

        // GenerateAssembly returns text sections keyed by title, here with Loading Screens and
        // Hardware Sprites alongside Sprites and Compiled Sprites.
        var output = SpriteSet.Current.GenerateAssembly();
        Assert.Contains("maskLookupTable", output["Sprites"]);
        Assert.Contains("align 256", output["Sprites"]);
        Assert.Contains(".Sprite1", output["Compiled Sprites"]);
        Assert.Contains("Loading Screens", output.Keys);
        Assert.Contains("Hardware Sprites", output.Keys);
    }

    [Theory]
    [InlineData(false, "24", 24, 24)]
    [InlineData(true, "24", 256, 192)]
    public void NewSpectrumItems(bool loadingScreen, string defaultWidth, int width, int height)
    {
        // The new set becomes current, so the dialog below is the Spectrum one.
        new SpectrumSpriteSet();
        var spr = NewItem<newSpriteZXSpectrumForm>(f =>
        {
            // The width box is checked before anything is changed, so both cases prove the default
            // the dialog offers. A loading screen then ignores that 24 and takes the full 256 by
            // 192 screen.
            Assert.Equal(defaultWidth, f.CtrlSpriteProperties1.txtWidth.Text);
            f.chkTransparent.Checked = true;
            f.radLoadingScreen.Checked = loadingScreen;
        });
        Assert.Equal(new[] { width, height }, new[] { spr.Width, spr.Height });
        Assert.Equal(loadingScreen, spr is SpectrumLoadingScreen);
        // Only the plain sprite turns the transparent box into inline mask data. For the loading
        // screen the expression gives false, whether the item is not a SpectrumSprite or has the
        // flag off.
        Assert.Equal(!loadingScreen, (spr as SpectrumSprite)?.MaskDataInline ?? false);
        // Each item's name appears in the output section named by its Category.
        Assert.Contains(spr.Name, SpriteSet.Current.GenerateAssembly()[spr.Category]);
    }

    [Fact]
    public void NewC64ItemsRoundBitmapWidthAndMakeFixedSizeSprite()
    {
        new C64SpriteSet();
        // The bitmap's width of 10 comes out as 12, just as 14 comes out as 16 in the edit test
        // below.
        var bitmap = NewItem<newSpriteC64Frm>(f => { f.CtrlSpriteProperties1.txtWidth.Text = "10"; f.CtrlSpriteProperties1.txtHeight.Text = "8"; });
        // Choosing the sprite kind gives a 12 by 21 item with pixels twice as wide as tall,
        // whatever the size boxes hold.
        var sprite = NewItem<newSpriteC64Frm>(f => f.radSprite.Checked = true);

        Assert.IsType<C64BitmapMC>(bitmap);
        Assert.Equal(12, bitmap.Width);
        Assert.IsType<C64SpriteMC>(sprite);
        Assert.Equal(new[] { 12, 21 }, new[] { sprite.Width, sprite.Height });
        Assert.Equal(2f, sprite.PixelAspectRatioWidth);
        // A blank 12-pixel row takes three bytes, so the 21 untouched rows give 21 lines of
        // $00,$00,$00.
        var output = SpriteSet.Current.GenerateAssembly()["Sprites"];
        // 21 rows of 3 empty bytes, then the colour byte.
        Assert.Equal(21, output.Split('\n').Count(l => l.StartsWith(".byte $00,$00,$00")));
        Assert.Contains(sprite.Name + "Colour", output);
    }

    [Theory]
    [InlineData("14", DialogResult.Yes, 16, "Renamed")]
    [InlineData("4", DialogResult.Yes, 4, "Renamed")]
    [InlineData("4", DialogResult.No, 8, "Sprite1")]
    public void EditAsksBeforeShrinking(string newWidth, DialogResult answer, int expectedWidth, string expectedName)
    {
        new C64SpriteSet();
        // An 8 by 8 bitmap with pen 1 at (0,1). Flipping 8 rows sends row 1 to row 7 - 1 = 6.
        var spr = new C64BitmapMC(8, 8) { Name = "Sprite1" };
        bool refresh = false;
        spr.SetPixel(0, 1, 1, ref refresh);
        spr.FlipVertical();                                    // an edit to undo: pen 1 moves to row 6
        // Handlers are used in order. The first fills the edit form with a new width, name and
        // horizontal mirror. The second, added only for a narrower width, answers the confirmation
        // shown before shrinking.
        var answers = new List<Action<Form>> { f =>
        {
            var frm = (newSpriteC64Frm)f;
            Assert.Equal("8", frm.CtrlSpriteProperties1.txtWidth.Text);
            frm.CtrlSpriteProperties1.txtWidth.Text = newWidth;
            frm.CtrlSpriteProperties1.txtName.Text = "Renamed";
            frm.CtrlSpriteProperties1.radHorizMirror.Checked = true;
            frm.DialogResult = DialogResult.OK;
        } };
        if (int.Parse(newWidth) < 8)
            answers.Add(Reply(answer)); // only shrinking asks
        Answer(answers.ToArray());
        spr.ShowEditForm();
        spr.Undo();                                            // a resize leaves the flip nothing to undo
        // With width 16, or 4 after Yes, (0,6) keeps pen 1. After No the width stays 8, Undo
        // reverses the flip and (0,6) reads 0. The name and mirror flag also stay as they were, so
        // No drops the whole edit, not just the width.
        Assert.Equal(expectedWidth == 8 ? 0 : 1, spr.GetPixel(0, 6));
        Assert.Equal(expectedWidth, spr.Width);
        Assert.Equal(expectedName, spr.Name);
        Assert.Equal(expectedName == "Renamed", spr.GenerateHorizontalMirror);
    }

    [Fact]
    public void ListDuplicatesDeletesAndDragReordersTheSet()
    {
        new AmstradSpriteSet();
        // Three 4 by 4 sprites S1 to S3 with inline masks, so the copy can be checked for keeping
        // that flag.
        var sprites = Enumerable.Range(1, 3).Select(i => new CPCSprite(4, 4) { Name = "S" + i, MaskDataInline = true }).ToList();
        SpriteSet.Current.ImageList.AddRange(sprites);
        var list = new TELBEVANListView();
        var host = new Form();
        host.Controls.Add(list);
        host.Show(); // the list reports selections once it has a window
        // The list reads the image list through the first delegate and reports a new order through
        // the third, which here rebuilds the set's list in that order. The second delegate returns
        // null.
        list.Initialize(() => SpriteSet.Current.ImageList, () => null,
            order => { SpriteSet.Current.ImageList.Clear(); SpriteSet.Current.ImageList.AddRange(order.OfType<SpriteBase>()); });
        Func<string> names = () => string.Join(",", SpriteSet.Current.ImageList.Select(s => s.Name));

        list.lvSprites.Items[0].Selected = true;
        // Copy places S1_COPY directly after its source.
        list.btnSpriteCopy.PerformClick();
        Assert.Equal("S1,S1_COPY,S2,S3", names());
        Assert.True(((CPCSprite)SpriteSet.Current.ImageList[1]).MaskDataInline);

        // Moving the first row to position 4, one past the last of four rows, sends S1 to the end,
        // and the reorder callback carries that order into the set.
        list.lvSprites.MoveItems(new ArrayList { list.lvSprites.Items[0] }, 4);
        Assert.Equal("S1_COPY,S2,S3,S1", names());

        // Only S2 is selected. The delete asks for confirmation, answered Yes, and both the set
        // and the list view lose it.
        list.lvSprites.Items.Cast<ListViewItem>().ToList().ForEach(lvi => lvi.Selected = lvi.Text == "S2");
        Answer(Reply(DialogResult.Yes));
        list.btnSpriteDelete.PerformClick();
        Assert.Equal("S1_COPY,S3,S1", names());
        Assert.Equal(3, list.lvSprites.Items.Count);
        host.Close();
    }

    [Fact]
    public void SpectrumSpritePixelsFollowTheInkOfTheirCellsAttribute()
    {
        new SpectrumSpriteSet();
        // 24 by 8 is three 8 by 8 attribute cells side by side.
        var spr = new SpectrumSprite(24, 8);
        bool refresh = false;
        // x = 9 is the second pixel of the middle cell. With the left pixel in bit 7, row 0 of
        // that cell gets bit 6 set, 0x40.
        spr.SetPixel(9, 0, 4, ref refresh);                    // green in the second cell, the rest black
        for (int x = 16; x < 24; x++)                          // but the third cell is all transparent
            for (int y = 0; y < 8; y++)
                spr.SetPixel(x, y, 255, ref refresh);
        // Black alone is its cell's paper under ink 1, so none of its pixels is set; a transparent
        // cell gets the same attribute.
        Assert.Equal(new byte[] { 0x00, 0x40, 0x00 }, spr.GenerateLineScreenBytes(0));
        // One attribute per cell, ink in the low three bits as the Spectrum stores it: 4 for the
        // green cell, 1 for the black and the transparent ones.
        Assert.Equal(new byte[] { 0x01, 0x04, 0x01 }, spr.GenerateAttributeBlockBytes()["Attributes"].Single());
    }

    [Fact]
    public void SpectrumLoadingScreenIsA6912ByteScreen()
    {
        new SpectrumSpriteSet();
        var scr = new SpectrumLoadingScreen();
        bool refresh = false;
        scr.SetPixel(0, 1, 9, ref refresh);
        // The rows in output order give 192 rows of 32 bytes, 6144, and the attributes add 768,
        // for 6912. Pixel (0,1) is the leftmost of its row, hence 0x80.
        var bytes = scr.RowOutputOrder().SelectMany(scr.GenerateLineScreenBytes)
            .Concat(scr.GenerateAttributeBlockBytes().First().Value.SelectMany(r => r)).ToArray();
        Assert.Equal(6912, bytes.Length);
        // Row 1 is the second row of the first character cell, 256 bytes into the screen.
        Assert.Equal(0x80, bytes[256]);
    }

    [Fact]
    public void AnimationPreviewCyclesTheSelectedSprites()
    {
        var set = new AmstradSpriteSet();
        // b is a copy of a and c is a loading screen. Only a and c get selected, so b must never
        // be shown.
        SpriteBase a = new CPCSprite(8, 8);
        var b = (SpriteBase)a.MakeCopy(false);
        SpriteBase c = new CPCLoadingScreen(EMode.Mode0);     // not a CPCSprite
        set.ImageList.AddRange(new[] { a, b, c });

        var frm = new AnimationFrm();
        frm.lvSprites.Items[0].Selected = true;
        frm.lvSprites.Items[2].Selected = true;
        // Speed 25 gives a 40 ms frame interval, as 1000 / 25.
        frm.tbSpeed.Value = 25;
        Assert.Equal(40, frm.Timer1.Interval);
        var shown = new List<SpriteBase>();
        // A WinForms timer ticking on the dialog's message loop polls every 10 ms. It records each
        // change of the previewed sprite and closes the form after four.
        var watch = new Timer { Interval = 10 };
        watch.Tick += (s, e) =>
        {
            var cur = frm.SpriteEditor1.SelectedSprite;
            if (cur != null && (shown.Count == 0 || shown.Last() != cur))
                shown.Add(cur);
            if (shown.Count >= 4)
                frm.Close();
        };
        watch.Start();
        // ShowDialog blocks while running the message loop that both timers need; the watch timer
        // ends it.
        frm.ShowDialog();
        watch.Stop();
        // The first frame caught may be either selected sprite, so the expected a, c, a, c run is
        // shifted to start where the capture did.
        Assert.Equal(new[] { a, c, a, c }.Skip(shown[0] == a ? 0 : 1).Take(3), shown.Take(3));
    }

    /// <summary>
    /// Row 0 holds pens 1, 0, 2, 3, 255, 1, 0, 0: 255 is transparent (written as pen 0), and with
    /// inline masks each screen byte follows its mask, whose bits stay set only under pen 255.
    /// </summary>
    [Theory]
    [InlineData(EMode.Mode0, "80 4C 40 00", "00 80 00 4C AA 40 00 00")]
    [InlineData(EMode.Mode1, "93 40", "00 93 88 40")]
    [InlineData(EMode.Mode2Spectrum, "B4", "08 B4")]
    public void CpcModePackingAndInlineMasks(EMode mode, string screenBytes, string inlineBytes)
    {
        new AmstradSpriteSet { Mode = mode };
        // Eight pixels pack into four bytes in Mode 0, two in Mode 1 and one in Mode 2. Inline
        // masks double each count.
        var spr = new CPCSprite(8, 1);
        bool refresh = false;
        var pens = new byte[] { 1, 0, 2, 3, 255, 1, 0, 0 };
        for (int x = 0; x < 8; x++)
            spr.SetPixel(x, 0, pens[x], ref refresh);
        Func<byte[], string> hex = b => string.Join(" ", b.Select(v => v.ToString("X2")));

        Assert.Equal(screenBytes, hex(spr.GenerateLineScreenBytes(0)));
        spr.MaskDataInline = true;
        Assert.Equal(inlineBytes, hex(spr.GenerateLineScreenBytes(0)));
        // Drawing pen 255 adds it to the sprite's pen colours.
        Assert.Contains(spr.PenColours, kvp => kvp.Key == 255);
    }

    [Theory]
    [InlineData(EMode.Mode0, 160)]
    public void CpcLoadingScreenIsTheScreenInMemoryOrder(EMode mode, int width)
    {
        new AmstradSpriteSet { Mode = mode };
        var scr = new CPCLoadingScreen(mode);
        var order = scr.RowOutputOrder().ToList();
        Assert.Equal(width, scr.Width);
        Assert.Equal(80, scr.GenerateLineScreenBytes(0).Length);
        // Row y lives at &C000 + (y % 8) * &800 + (y / 8) * 80.
        Assert.Equal(new[] { 0, 8, 16 }, order.Take(3));
        // Sorting by that address puts the 25 rows with y % 8 = 0 first, rows 0 to 192. So
        // position 24 holds 192, and position 25 holds row 1 at &C800.
        Assert.Equal(new[] { 192, 1 }, order.Skip(24).Take(2));
        // Every row from 0 to 199 occurs exactly once.
        Assert.Equal(Enumerable.Range(0, 200), order.OrderBy(y => y));
    }

    [Fact]
    public void C64SpriteKeepsOneOwnColourAndPacksBitPairs()
    {
        new C64SpriteSet();
        var spr = new C64SpriteMC();
        bool refresh = false;
        // Setting 7 after 5 replaces the sprite's single own colour, so pixel 0, drawn in 5, reads
        // 7 afterwards.
        spr.SetPixel(0, 0, 5, ref refresh);
        spr.SetPixel(1, 0, 7, ref refresh);
        spr.SetPixel(3, 0, 1, ref refresh);
        spr.SetPixel(2, 0, 0, ref refresh);
        // Pixel 3 is drawn in pen 1 and then overwritten with 255.
        spr.SetPixel(3, 0, 255, ref refresh);
        spr.SetPixel(4, 0, 1, ref refresh);

        Assert.True(refresh);
        Assert.Equal(7, spr.GetPixel(0, 0));
        Assert.Equal(2, spr.GetPixel(3, 0));
        // Own colour 10, shared colour 1 01, transparent 00, shared colour 2 11.
        Assert.Equal(new byte[] { 0xA4, 0xC0, 0x00 }, spr.GenerateLineScreenBytes(0));
        // Row 20 was never drawn, so its three bytes are zero.
        Assert.Equal(new byte[] { 0, 0, 0 }, spr.GenerateLineScreenBytes(20));
        // The Colour block is one byte, the set's ink for the own colour 7.
        Assert.Equal(SpriteSet.Current.Inks[7], spr.GenerateAttributeBlockBytes()["Colour"].Single().Single());
    }
}
