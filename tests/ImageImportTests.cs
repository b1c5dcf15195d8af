/*
 * Checks that pictures are converted to the expected sprite pens. Most tests build a picture of
 * vertical colour bands with Bands, construct ImageImportFrm with it, the current set and the
 * target sprite, and read the sprite back with BandPens or Row. The constructor alone writes the
 * sprite, and later changes to the form's track bars, check boxes and crop drags rewrite it. One
 * test drives the whole import from Form1, with dialog answers queued through Answer and a picture
 * served on the clipboard by xclip. The last test calls ImageImportParameters.ApplyToBitmap
 * directly on a flat grey picture to check ordered dithering.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TELBEVAN;
using TELBEVAN.PlatformProviders;
using Xunit;
using static Dialogs;

public class ImageImportTests
{
    /// <summary>A picture of vertical bands of equal width, one colour each.</summary>
    static Bitmap Bands(int width, int height, params Color[] cols)
    {
        // The band of column x is x * n / width by integer division: 16 columns in 4 colours give
        // columns 0–3, 4–7, 8–11 and 12–15.
        var bmp = new Bitmap(width, height);
        for (int x = 0; x < width; x++)
            for (int y = 0; y < height; y++)
                bmp.SetPixel(x, y, cols[x * cols.Length / width]);
        return bmp;
    }

    /// <summary>The pen at the middle of each band of the given row.</summary>
    static byte[] BandPens(SpriteBase spr, int bands, int y = 0) =>
        Enumerable.Range(0, bands).Select(b => spr.GetPixel((2 * b + 1) * spr.Width / (2 * bands), y)).ToArray();

    static byte[] Row(SpriteBase spr, int y) => Enumerable.Range(0, spr.Width).Select(x => spr.GetPixel(x, y)).ToArray();

    static readonly Color Grey102 = Color.FromArgb(102, 102, 102);
    static readonly Color Blue205 = Color.FromArgb(0, 0, 205), Red205 = Color.FromArgb(205, 0, 0);

    [Theory]
    [InlineData("CPC sprite", new byte[] { 0, 2, 6, 13 })]
    [InlineData("CPC+ sprite", new byte[] { 1, 2, 3, 15 })]
    [InlineData("Spectrum sprite", new byte[] { 10, 15, 1, 2 })]
    [InlineData("C64 bitmap", new byte[] { 0, 1, 2, 7 })]
    public void PictureOfKnownColoursGivesTheirPens(string kind, byte[] pens)
    {
        SpriteBase spr;
        Color[] cols;
        switch (kind)
        {
            case "CPC sprite":
                new AmstradSpriteSet();
                spr = new CPCSprite(16, 4);
                cols = new[] { Color.Black, Color.Blue, Color.Red, Grey102 };
                break;
            case "CPC+ sprite":
                new AmstradSpriteSet();
                spr = new CPCPlusSprite();
                cols = new[] { Color.Black, Color.FromArgb(68, 68, 68), Color.Red, Color.White };
                break;
            case "Spectrum sprite":
                new SpectrumSpriteSet();
                spr = new SpectrumSprite(16, 8);
                cols = new[] { Color.Red, Color.White, Blue205, Red205 };
                break;
            default:
                new C64SpriteSet();
                spr = new C64BitmapMC(8, 8);
                cols = new[] { Color.Black, Color.White, Color.FromArgb(136, 57, 50), Color.FromArgb(191, 206, 114) };
                break;
        }
        // Read before the import so the last assertion can show that the import leaves the set's
        // inks as they were.
        var inks = SpriteSet.Current.Inks.ToArray();

        // Building the form is enough to convert the picture into the sprite, so the form is
        // disposed at once.
        new ImageImportFrm(Bands(spr.Width, spr.Height, cols), SpriteSet.Current, spr).Dispose();

        // Both the top and the bottom row are checked, so each band has to come out the same from
        // top to bottom.
        Assert.Equal(pens, BandPens(spr, 4));
        Assert.Equal(pens, BandPens(spr, 4, spr.Height - 1));
        Assert.Equal(inks, SpriteSet.Current.Inks);
    }

    [Fact]
    public void SpectrumCellKeepsTheTwoCommonestColoursOfOneBrightness()
    {
        new SpectrumSpriteSet();
        var spr = new SpectrumSprite(8, 8);
        // Four columns of bright red, three of white, one of normal blue: blue is of the other
        // brightness and the least common, so it takes the nearer of red and white.
        var pic = Bands(8, 8, Color.Red, Color.Red, Color.Red, Color.Red, Color.White, Color.White, Color.White, Blue205);

        new ImageImportFrm(pic, SpriteSet.Current, spr).Dispose();

        Assert.Equal(new byte[] { 10, 10, 10, 10, 15, 15, 15, 10 }, Row(spr, 0));
    }

    [Fact]
    public void C64BlockKeepsPenTwoAndThreeCommonestColours()
    {
        new C64SpriteSet();
        var spr = new C64BitmapMC(4, 8);
        // Green, blue and cyan fill a column each; the last column is white above black. Pen 2
        // (brown) always stays in the block, so white goes to cyan and black to brown.
        var pic = Bands(4, 8, Color.FromArgb(85, 160, 73), Color.FromArgb(64, 49, 141), Color.FromArgb(103, 182, 189), Color.White);
        // Only rows 4 to 7 of the last column turn black, so that column holds two colours.
        for (int y = 4; y < 8; y++)
            pic.SetPixel(3, y, Color.Black);

        new ImageImportFrm(pic, SpriteSet.Current, spr).Dispose();

        // Row 0 ends in pen 3 where white was and row 7 in pen 2 where black was, while the other
        // columns match in both rows.
        Assert.Equal(new byte[] { 5, 6, 3, 3 }, Row(spr, 0));
        Assert.Equal(new byte[] { 5, 6, 3, 2 }, Row(spr, 7));
    }

    [Fact]
    public void CropFollowsTheDraggedRectangleAndClearCropRestoresThePicture()
    {
        new AmstradSpriteSet();
        var spr = new CPCSprite(8, 8);
        using var frm = new ImageImportFrm(Bands(16, 16, Color.Black, Color.Red), SpriteSet.Current, spr);
        // Before any crop, the black band covers columns 0–3 as pen 0 and the red band covers
        // columns 4–7 as pen 6.
        Assert.Equal(new byte[] { 0, 0, 0, 0, 6, 6, 6, 6 }, Row(spr, 0));

        // Drag over the left half of the preview: only black is left, stretched over the sprite.
        var box = frm.PictureBox1;
        // The box's mouse methods are protected, so Call invokes them by reflection. The move
        // carries the left button, which makes it a drag from the top-left corner to half the
        // width at the full height.
        Call(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Call(box, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, box.Width / 2, box.Height, 0));
        Call(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, box.Width / 2, box.Height, 0));
        Assert.True(frm.btnRemoveCrop.Enabled);
        Assert.All(Row(spr, 4), p => Assert.Equal(0, p));

        // The button's OnClick is called directly, as a click would.
        Call(frm.btnRemoveCrop, "OnClick", EventArgs.Empty);
        Assert.Equal(new byte[] { 0, 0, 0, 0, 6, 6, 6, 6 }, Row(spr, 4));
    }

    [Fact]
    public void ACropNeedsADragAndABoxWithNoPictureKeepsItsPixels()
    {
        new AmstradSpriteSet();
        var spr = new CPCSprite(8, 8);
        using var frm = new ImageImportFrm(Bands(16, 16, Color.Black, Color.Red), SpriteSet.Current, spr);
        var box = frm.PictureBox1;
        // A click, a move with no button held, then a click: nothing is cropped.
        Call(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Call(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        // The move reports MouseButtons.None, so it does not extend a selection, and the second
        // press and release happen at one point.
        Call(box, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, box.Width / 2, box.Height, 0));
        Call(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, box.Width / 2, box.Height, 0));
        Call(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, box.Width / 2, box.Height, 0));
        // No crop was made, so the remove button stays disabled and row 4 still shows the
        // uncropped black and red.
        Assert.False(frm.btnRemoveCrop.Enabled);
        Assert.Equal(new byte[] { 0, 0, 0, 0, 6, 6, 6, 6 }, Row(spr, 4));

        var empty = new PictureBoxCroppable { SizeMode = PictureBoxSizeMode.StretchImage, Size = new Size(100, 100) };
        var crops = new List<Rectangle>();
        empty.Cropped += crops.Add;
        Call(empty, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        Call(empty, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 40, 0));
        Call(empty, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 30, 40, 0));
        // With no image, the rectangle reported is the drag in control coordinates: from (10, 10)
        // to (30, 40) gives width 20 and height 30, raised once.
        Assert.Equal(new[] { new Rectangle(10, 10, 20, 30) }, crops);
    }

    [Theory]
    [InlineData("brightness", 255, 15)]
    [InlineData("contrast", -127, 7)]
    public void BrightnessAndContrastChangeThePens(string track, int value, byte pen)
    {
        new SpectrumSpriteSet();
        var spr = new SpectrumSprite(8, 8);
        using var frm = new ImageImportFrm(Bands(8, 8, Color.Black, Color.White), SpriteSet.Current, spr);

        (track == "brightness" ? frm.trackBrightness : frm.trackContrast).Value = value;

        // Setting a track bar's Value is enough to redraw the sprite. At these values every pixel
        // of row 0, black and white bands alike, takes one pen.
        Assert.All(Row(spr, 0), p => Assert.Equal(pen, p));
    }

    [Fact]
    public void DitherSettingsReachTheSprite()
    {
        new AmstradSpriteSet();
        var spr = new CPCSprite(8, 8);
        using var frm = new ImageImportFrm(Bands(8, 8, Color.FromArgb(40, 40, 40)), SpriteSet.Current, spr);
        // Counts the distinct pens across all eight rows.
        Func<int> pensUsed = () => Enumerable.Range(0, 8).SelectMany(y => Row(spr, y)).Distinct().Count();

        // With dither size 0 the flat grey maps to a single pen, while size 3 with weight 5
        // spreads it over more than one.
        frm.trackDitherSize.Value = 0;
        Assert.Equal(1, pensUsed());
        frm.trackDitherSize.Value = 3;
        frm.trackDitherWeight.Value = 5;
        Assert.True(pensUsed() > 1);

        frm.trackDitherSize.Value = 0;
        // Colour dithering disables the size track bar and still uses several pens while the size
        // stays 0.
        frm.radColourDithering.Checked = true;
        Assert.False(frm.trackDitherSize.Enabled);
        Assert.True(pensUsed() > 1);
    }

    // White is the commonest colour, then yellow, then red. On the CPC they take inks 0, 1 and 2
    // (palette 26, 24 and 6); on the C64 white takes ink 2, the background of every block
    // (palette 1), yellow ink 1 (7) and red ink 0 (2).
    [Theory]
    [InlineData("CPC sprite", new byte[] { 26, 24, 6 }, new byte[] { 0, 0, 0, 0, 1, 1, 1, 2 })]
    [InlineData("C64 bitmap", new byte[] { 2, 7, 1 }, new byte[] { 2, 2, 2, 2, 1, 1, 1, 0 })]
    public void LettingThePictureChangeTheInksIsUndoneByCancel(string kind, byte[] newInks, byte[] row)
    {
        SpriteSet set = kind == "CPC sprite" ? new AmstradSpriteSet() : new C64SpriteSet();
        SpriteBase spr = kind == "CPC sprite" ? new CPCSprite(8, 8) : new C64BitmapMC(8, 8);
        Color yellow = kind == "CPC sprite" ? Color.Yellow : Color.FromArgb(191, 206, 114);
        Color red = kind == "CPC sprite" ? Color.Red : Color.FromArgb(136, 57, 50);
        // Copied before the form is built, to compare with after the cancel.
        var inks = set.Inks.ToArray();
        using var frm = new ImageImportFrm(Bands(8, 8, Color.White, Color.White, Color.White, Color.White, yellow, yellow, yellow, red), SpriteSet.Current, spr);

        // Checking the box alone re-runs the import, with the picture choosing the first three
        // inks.
        frm.chkOptimizePalette.Checked = true;
        Assert.Equal(newInks, set.Inks.Take(3));
        Assert.Equal(row, Row(spr, 0));

        // Cancel puts back the inks that were read before the form was built.
        Call(frm.btnCancel, "OnClick", EventArgs.Empty);
        Assert.Equal(inks, set.Inks);
    }

    [Theory]
    [InlineData(DialogResult.Yes)]
    [InlineData(DialogResult.No)]
    [InlineData(DialogResult.Cancel)]
    public void ImportTakesTheClipboardPictureOnYesAFileOnNoAndStopsOnCancel(DialogResult choice)
    {
        // A fresh temp folder gets two pictures with their bands swapped, so the resulting pens
        // show which picture was imported.
        var dir = Path.Combine(Path.GetTempPath(), "import_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var clipped = Path.Combine(dir, "clipped.png");
        var file = Path.Combine(dir, "file.png");
        Bands(16, 16, Color.Red, Color.Blue).Save(clipped, ImageFormat.Png);
        Bands(16, 16, Color.Blue, Color.Red).Save(file, ImageFormat.Png);
        // xclip serves the clipboard selection only while it runs, so it is left running during
        // the import and killed in the finally block. The sleep gives it time to take the
        // selection first.
        var xclip = Process.Start(new ProcessStartInfo("xclip", "-quiet -selection clipboard -t image/png -i " + clipped) { UseShellExecute = false });
        Thread.Sleep(500);
        var set = new AmstradSpriteSet();
        try
        {
            using var frm = new Form1();
            // As Form1_Load hands the set's sprites to the list.
            frm.SpriteListView1.Initialize(() => set.ImageList, () => null, _ => { });
            // Presses the button labelled OK, found among all of a dialog's controls.
            Action<Form> ok = f => AllControls(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            // The first dialog takes the choice, and No then needs the file dialog. Yes and No go
            // on to confirm two more dialogs, while Cancel stops after the first.
            var answers = new List<Action<Form>> { f => f.DialogResult = choice };
            if (choice == DialogResult.No)
                answers.Add(ChooseFile(file));
            if (choice != DialogResult.Cancel)
                answers.AddRange(new[] { ok, ok });
            Answer(answers.ToArray());
            // The handler runs the whole import, and its modal dialogs are answered from the queue
            // above.
            Call(frm, "toolImportImage_Click", frm, EventArgs.Empty);
        }
        finally
        {
            xclip.Kill();
        }

        // Red is ink 6 and blue ink 2 of a new CPC set.
        if (choice == DialogResult.Cancel)
            Assert.Empty(set.ImageList);
        else
            Assert.Equal(choice == DialogResult.Yes ? new byte[] { 6, 2 } : new byte[] { 2, 6 }, BandPens(set.ImageList.Single(), 2));
    }

    [Theory]
    // Grey 120 turns white once the matrix entry times the weight reaches 8.
    [InlineData(0, 5, "BB/BB")]
    [InlineData(1, 2, "BB/WB")]
    [InlineData(2, 1, "BBB/BBW/BWB")]
    [InlineData(3, 1, "BWBW/WBWB/BWBW/WWWB")]
    public void OrderedDitherUsesTheMatrixOfItsSizeTimesTheWeight(int size, int weight, string tile)
    {
        var p = new ImageImportParameters { DitherType = ImageImportParameters.EDitherType.Ordered, DitherSize = size, DitherWeight = weight };
        // The tile's side n is the length of its first row, or of the whole string when it has
        // only one row.
        int n = tile.IndexOf('/') < 0 ? tile.Length : tile.IndexOf('/');
        var rows = tile.Split('/');
        // The expected picture repeats the tile over a 6n by 6n square, taking row y and column x
        // modulo n.
        var expected = string.Join("/", Enumerable.Range(0, 6 * n).Select(y =>
            new string(Enumerable.Range(0, 6 * n).Select(x => rows[y % n][x % n]).ToArray())));

        // A flat grey 120 picture is reduced to black and white with the ordered matrix.
        var bmp = p.ApplyToBitmap(Bands(6 * n, 6 * n, Color.FromArgb(120, 120, 120)), new[] { Color.Black, Color.White });
        // A pixel counts as white only when its red channel is 255.
        Assert.Equal(expected, string.Join("/", Enumerable.Range(0, 6 * n).Select(y =>
            new string(Enumerable.Range(0, 6 * n).Select(x => bmp.GetPixel(x, y).R == 255 ? 'W' : 'B').ToArray()))));
    }
}
