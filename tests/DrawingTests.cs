/*
 * Tests the sprite designer, its editors and the platform sprite classes by driving their private
 * members. Get reads properties or fields by reflection, Raise invokes an editor's event
 * delegates, Press clicks tool-strip items, and Call and Answer from Dialogs run handlers and
 * answer modal dialogs. Designer shows a SpriteDesigner in its own host form and hands it the
 * sprites. Rows and Draw turn sprites into and out of '/'-joined strings of hex pens, which most
 * assertions compare. Each test constructs a sprite set before creating sprites, and every Answer
 * is queued before the call that opens its dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TELBEVAN;
using TELBEVAN.PlatformProviders;
using Xunit;
using static Dialogs;

/// <summary>
/// xUnit makes a new instance for each test and calls Dispose after it, so hosts holds only the
/// forms of the test that just ran.
/// </summary>
public class DrawingTests : IDisposable
{
    private readonly List<Form> hosts = new List<Form>();

    // A designer left open would be disabled, and so redrawn, by a later test's dialog.
    public void Dispose() => hosts.ForEach(h => h.Close());

    /// <summary>
    /// Reads a property or field by name, private ones included, starting at the object's runtime
    /// type and climbing through its base types. Each level is searched with DeclaredOnly, and a
    /// property wins over a field of the same name at that level. Private members declared on a
    /// base class are not returned when reflecting on the derived type, which is why the loop
    /// climbs the hierarchy instead of asking once.
    /// </summary>
    static object Get(object o, string name)
    {
        for (var t = o.GetType(); t != null; t = t.BaseType)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            var p = t.GetProperty(name, all);
            if (p != null)
                return p.GetValue(o);
            var f = t.GetField(name, all);
            if (f != null)
                return f.GetValue(o);
        }
        // No level declared the name, so the test fails here rather than going on with a null.
        throw new MissingMemberException(name);
    }

    // The editor's events, raised as its mouse handlers raise them.
    static void Raise(SpriteEditor ed, string evt, params object[] args) => ((Delegate)Get(ed, evt + "Event")).DynamicInvoke(args);

    /// <summary>
    /// The item is looked up as a member of the owner, usually a designer field, and PerformClick
    /// raises its Click as a press of the button would.
    /// </summary>
    static void Press(object owner, string item) => ((ToolStripItem)Get(owner, item)).PerformClick();

    /// <summary>A designer in a window, editing the sprites as Form1 hands them over from the list.</summary>
    SpriteDesigner Designer(params SpriteBase[] sprites)
    {
        // The sprites join the current set's image list before the designer exists, and
        // SelectedSprites is assigned only after the host is shown.
        SpriteSet.Current.ImageList.AddRange(sprites);
        var host = new Form { Size = new Size(900, 700) };
        hosts.Add(host);
        var des = new SpriteDesigner { Dock = DockStyle.Fill };
        host.Controls.Add(des);
        host.Show();
        des.SelectedSprites = sprites;
        return des;
    }

    static SpriteEditor Editor(SpriteDesigner des) => ((IEnumerable<SpriteEditor>)Get(des, "_spriteEditors")).First();

    /// <summary>
    /// The designer's private pen and paper selections, read as ints.
    /// </summary>
    static int Pen(SpriteDesigner des) => (int)Get(des, "_selectedPen");
    static int Paper(SpriteDesigner des) => (int)Get(des, "_selectedPaper");

    /// <summary>
    /// Writes one hex digit per pixel, with rows joined by '/': a 2 by 2 sprite with pens 1, 2 over
    /// 3, 0 gives "12/30", and pen 10 shows as A. Any pen above 15 takes two digits and would shift
    /// the columns of its row.
    /// </summary>
    static string Rows(SpriteBase s) =>
        string.Join("/", Enumerable.Range(0, s.Height).Select(y => string.Concat(Enumerable.Range(0, s.Width).Select(x => s.GetPixel(x, y).ToString("X")))));

    /// <summary>
    /// Does the reverse of Rows: each character is parsed as one hex digit and set at its column
    /// and row, and '.' leaves that pixel as it is. Pixels beyond the given rows and columns are
    /// not touched, so "....A" sets only (4, 0) to 10. The ref flag that SetPixel takes is
    /// discarded.
    /// </summary>
    static SpriteBase Draw(SpriteBase s, params string[] rows)
    {
        for (int y = 0; y < rows.Length; y++)
            for (int x = 0; x < rows[y].Length; x++)
            {
                if (rows[y][x] == '.')
                    continue;
                bool r = false;
                s.SetPixel(x, y, Convert.ToByte(rows[y][x].ToString(), 16), ref r);
            }
        return s;
    }

    /// <summary>The distinct pens of each attribute cell.</summary>
    static IEnumerable<byte[]> Cells(SpriteBase s, int w, int h) =>
        from cy in Enumerable.Range(0, s.Height / h)
        from cx in Enumerable.Range(0, s.Width / w)
        select s[new Point(cx * w, cy * h)].Select(px => px.Ink).Where(p => p != 255).Distinct().ToArray();

    /// <summary>
    /// Checks every 8 by 8 cell for at most two distinct inks, either all below 8 or all 8 and up,
    /// with 8 also allowed in the first group and 0 in the second. Pixels of pen 255 are left out
    /// by Cells.
    /// </summary>
    static bool SpectrumRulesHold(SpriteBase s) =>
        Cells(s, 8, 8).All(c => c.Length <= 2 && (c.All(p => p < 8 || p == 8) || c.All(p => p >= 8 || p == 0)));

    [Fact]
    public void PensDrawFillPickSwapAndReplaceOnTheSprite()
    {
        new SpectrumSpriteSet();
        var spr = new SpectrumSprite(16, 8);
        var des = Designer(spr);
        var ed = Editor(des);
        // The ink buttons are the strip's items tagged with this designer, taken in strip order.
        var inks = ((ToolStrip)Get(des, "ToolStrip1")).Items.Cast<ToolStripItem>().Where(i => i.Tag == des).ToList();
        // A left press on an ink chooses the pen and a right press chooses the paper, giving pen 2
        // and paper 1, as the two draws below bear out.
        Call(inks[2], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Call(inks[1], "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));

        // The last argument picks the button: true draws with the pen and false with the paper.
        Raise(ed, "PixelDrawn", spr, 1, 1, true);
        Raise(ed, "PixelDrawn", spr, 2, 1, false);
        Assert.Equal(2, spr.GetPixel(1, 1));
        Assert.Equal(1, spr.GetPixel(2, 1));

        // A third ink in the cell repainted its paper, so the middle button's fill stays in the right cell.
        Raise(ed, "PixelFill", spr, 12, 4);
        Assert.Equal("1111111122222222/1211111122222222", string.Join("/", Rows(spr).Split('/').Take(2)));

        // Picking reads a pixel into the pen (true) or the paper (false): (2, 1) holds 1 and (1,
        // 1) holds 2.
        Raise(ed, "ColourPicked", spr, 2, 1, true);
        Raise(ed, "ColourPicked", spr, 1, 1, false);
        Assert.Equal((1, 2), (Pen(des), Paper(des)));
        Press(des, "btnInkSwap");
        Assert.Equal((2, 1), (Pen(des), Paper(des)));
        Press(des, "btnReplacePixels");                        // background 1 becomes foreground 2
        Assert.All(spr[null], px => Assert.Equal(2, px.Ink));
    }

    [Fact]
    public void SelectedBlockIsCopiedPastedAndUndone()
    {
        new AmstradSpriteSet { Mode = EMode.Mode1 };
        var spr = Draw(new CPCSprite(8, 8), "12", "30");
        var des = Designer(spr);
        var ed = Editor(des);
        // The paste asserted below lays down the whole block 1, 2 over 3, 0, so this selection
        // copies the four top-left pixels. Copying also switches on the paste tool.
        ed.SelectCopyPixels(new Rectangle(0, 0, 1, 1));
        Assert.True(((ToolStripMenuItem)Get(des, "btnToolPaste")).Checked);

        // The paste lands where the pointer is: the middle of pixel (5, 6).
        Cursor.Position = ed.PointToScreen(new Point(ed.Width * 11 / 16, ed.Height * 13 / 16));
        // The event's own position is (0, 0), so the paste point comes from the cursor set above.
        // 11/16 of the width is 5.5 pixel widths out of 8, the middle of column 5, and 13/16 of
        // the height lands in row 6 the same way.
        Call(ed, "SpriteEditor_MouseDown", ed, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Assert.Equal(new byte[] { 1, 2, 3, 0 }, new[] { spr.GetPixel(5, 6), spr.GetPixel(6, 6), spr.GetPixel(5, 7), spr.GetPixel(6, 7) });

        // Kept so that redo can be checked to restore exactly the pasted pixels.
        var pasted = Rows(spr);
        des.Undo();                                            // Ctrl+Z
        Assert.Equal(0, spr.GetPixel(5, 6));
        Press(des, "btnredo2");
        Assert.Equal(pasted, Rows(spr));

        des.SelectCopyAllPixels();                             // Ctrl+A and Ctrl+C
        // The copy puts the pixels on the clipboard as JSON of a two-dimensional byte array, whose
        // second dimension is 8 for this 8 by 8 sprite.
        Assert.Equal(8, Newtonsoft.Json.JsonConvert.DeserializeObject<byte[,]>(Clipboard.GetText()).GetLength(1));
    }

    [Fact]
    public void FlipPanClearRotateAndBatchRotate()
    {
        new SpectrumSpriteSet();
        var spr = Draw(new SpectrumSprite(8, 8), "22200000", "20000000");
        var des = Designer(spr);
        // Each transform below is undone before the next, so every one starts from these rows.
        var start = Rows(spr);

        // Flipping horizontally turns row 0 "22200000" into "00000222", flipping vertically moves
        // that row to row 7, and scrolling down moves row 1 to row 2.
        Press(des, "btnFlipHoriz2");
        Assert.Equal("00000222", Rows(spr).Split('/')[0]);
        Press(des, "btnUndo2");
        Press(des, "btnFlipVert2");
        Assert.Equal("22200000", Rows(spr).Split('/')[7]);
        Press(des, "btnUndo2");
        Press(des, "btnScrollDown2");
        Assert.Equal("20000000", Rows(spr).Split('/')[2]);
        Press(des, "btnUndo2");
        Assert.Equal(start, Rows(spr));

        // Queued before Press, which opens the rotate dialog modally and returns only after the
        // answer has closed it.
        Answer(f => { ((dialogRotate)f).nudAngle.Value = 90; ((dialogRotate)f).btnOK.PerformClick(); });
        Press(des, "btnRotate");
        // Row r of the result is old column r read from bottom to top. Column 0 holds 2, 2 and six
        // 0s, so row 0 ends in "22".
        Assert.Equal("00000022/00000002/00000002", string.Join("/", Rows(spr).Split('/').Take(3)));
        Press(des, "btnUndo2");                                // one step
        Assert.Equal(start, Rows(spr));

        Answer(f => { var d = (dialogBulkRotate)f; d.nudCopies.Value = 3; d.nudStep.Value = 90; d.btnOK.PerformClick(); });
        // Three copies at 90° steps are added after the original, each named with its angle, while
        // the original keeps its rows.
        Assert.True(spr.CustomCommands["Batch Rotate"]());
        Assert.Equal(new[] { spr.Name, spr.Name + "_R90", spr.Name + "_R180", spr.Name + "_R270" }, SpriteSet.Current.ImageList.Select(s => s.Name));
        // In the 180° copy, row 0 "22200000" is reversed and moved to row 7.
        Assert.Equal("00000222", Rows(SpriteSet.Current.ImageList[2]).Split('/')[7]);
        Assert.Equal(start, Rows(spr));

        Press(des, "btnClear2");
        // Clearing sets every pixel to the current paper.
        Assert.All(spr[null], px => Assert.Equal(Paper(des), px.Ink));
    }

    [Fact]
    public void ZoomColumnsGridlinesAndTraceImage()
    {
        new AmstradSpriteSet();
        var sprites = Enumerable.Range(0, 3).Select(i => (SpriteBase)Draw(new CPCSprite(8, 8), i.ToString())).ToArray();
        var des = Designer(sprites);
        var tbl = (TableLayoutPanel)Get(des, "tblSpriteEditor");

        // The table's height grows and shrinks with the zoom, so it serves as the measure for the
        // zoom steps below.
        int h = tbl.Height;
        using (var main = new Form1())                         // Ctrl + goes through the main window's keys
        {
            var mainDes = main.SpriteDesigner1;
            var mainTbl = (TableLayoutPanel)Get(mainDes, "tblSpriteEditor");
            int mh = mainTbl.Height;
            // Ctrl with Oemplus is the zoom-in key, handled by Form1's own key handler and
            // reaching its designer.
            Call(main, "Form1_KeyDown", main, new KeyEventArgs(Keys.Control | Keys.Oemplus));
            Assert.True(mainTbl.Height > mh);
        }
        des.Zoom(false);                                       // Ctrl+wheel down
        Assert.True(tbl.Height < h);
        Press(des, "btnZoomToWindow");
        Assert.Equal(DockStyle.Fill, tbl.Dock);

        var columns = (ToolStripDropDownButton)Get(des, "menuColumnNumber");
        // The second entry of the columns menu lays the three editors out in two columns, which
        // needs two rows.
        columns.DropDownItems[1].PerformClick();
        Assert.Equal((2, 2), (tbl.ColumnCount, tbl.RowCount));

        des.ShowGridlines = false;
        Assert.False(Editor(des).ShowGridLines);

        des.SpriteListChanged();
        var menu = (ToolStripDropDownButton)Get(des, "menuBackgroundImgSelect");
        // Waits up to 200 rounds of message pumping and 10 ms sleeps, about two seconds, for seven
        // entries: four other entries followed by one per sprite, as the Skip(4) below relies on.
        for (int i = 0; i < 200 && menu.DropDownItems.Count < 7; i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
        // Two editors refresh their entries one right after the other: both entries come back.
        var eds = ((IEnumerable<SpriteEditor>)Get(des, "_spriteEditors")).ToList();
        Raise(eds[0], "RefreshPreview");
        Raise(eds[1], "RefreshPreview");
        // Makes the same wait as above, with the sleep in the loop's step.
        for (int i = 0; i < 200 && menu.DropDownItems.Count < 7; i++, System.Threading.Thread.Sleep(10))
            Application.DoEvents();
        Assert.Equal(sprites, menu.DropDownItems.Cast<ToolStripItem>().Skip(4).Select(item => item.Tag));
        // Choosing an entry sets the third sprite as the table's background image.
        menu.DropDownItems.Cast<ToolStripItem>().First(item => item.Tag == sprites[2]).PerformClick();
        Assert.NotNull(tbl.BackgroundImage);
        var mode = Editor(des).TransparencyMode;
        Press(des, "btnToggleOnionComposite");
        Assert.NotEqual(mode, Editor(des).TransparencyMode);
    }

    [Theory]
    [InlineData(typeof(AmstradSpriteSet))]
    [InlineData(typeof(C64SpriteSet))]
    public void StandardPaletteReordersTheInks(Type setType)
    {
        // Each set type is built by reflection, and both run the same palette dialog.
        var set = (SpriteSet)Activator.CreateInstance(setType);
        var spr = new CPCSprite(4, 4);
        var before = set.Inks.ToArray();
        // The answer selects the second ink row, moves it with '+' through the list's key handler,
        // and then confirms.
        Answer(f =>
        {
            var lv = (ListView)Get(f, "lvInks");
            lv.Items[1].Selected = true;
            Call(f, "lvInks_KeyPress", lv, new KeyPressEventArgs('+'));   // ink 1 moves down a row
            ((Button)Get(f, "btnOK")).PerformClick();
        });
        Assert.True(set.PaletteConfigCommands()["Standard Palette"]());
        // Ink 1 moved below ink 2, so the first three inks read before[0], before[2], before[1].
        Assert.Equal(new[] { before[0], before[2], before[1] }, set.Inks.Take(3));
        // On the Amstrad, a sprite's pen 1 colour follows the new ink 1, which is the palette
        // entry at index before[2].
        if (set is AmstradSpriteSet)
            Assert.Equal(set.Palette.ElementAt(before[2]), spr.PenColours[1].Colour);
    }

    [Fact]
    public void CpcPlusPaletteCancelPutsTheOldInksBack()
    {
        var set = new AmstradSpriteSet();
        var before = set.PlusInks.ToArray();
        Answer(f =>
        {
            // The ink is changed while the dialog is open so that cancelling has something to
            // undo.
            set.PlusInks[3] = 0x123;                           // as the colour dialog would
            ((Button)Get(f, "btnCancel")).PerformClick();
        });
        // Cancel makes the command return false, and the ink list again equals the one read
        // before.
        Assert.False(set.PaletteConfigCommands()["CPC+ Palette"]());
        Assert.Equal(before, set.PlusInks);
    }

    [Fact]
    public void FillSpreadsOnlyAcrossEdgesOfOneColour()
    {
        new AmstradSpriteSet();
        var spr = Draw(new CPCSprite(4, 4), "0100", "1010", "0100", "0001");
        // The fill keeps to the 4-neighbours of the start colour. (1, 1) is a 0 closed in by 1s on
        // all four sides, so only it becomes 3.
        spr.FillFromPixel(1, 1, 3);
        Assert.Equal("0100/1310/0100/0001", Rows(spr));
        spr.FillFromPixel(0, 3, 2);                            // round the ring, not through the corner
        // From (0, 3) the 0s run along row 3 to (2, 3), then up columns 2 and 3 to the top right.
        // (0, 0) is cut off by the 1s at (1, 0) and (0, 1), and (3, 3) is a 1.
        Assert.Equal("0122/1312/2122/2221", Rows(spr));
    }

    [Fact]
    public void SpectrumCellKeepsTwoInksOfOneBrightness()
    {
        new SpectrumSpriteSet();
        var spr = Draw(new SpectrumSprite(16, 8), "1");        // ink 1 on paper 0
        Draw(spr, ".3");                                       // a third ink repaints the paper
        Assert.True(SpectrumRulesHold(spr));
        // After "1" and ".3", the cell holds inks 1 and 3, with paper 3 everywhere else, as (7, 7)
        // shows.
        Assert.Equal((1, 3, 3), (spr.GetPixel(0, 0), spr.GetPixel(1, 0), spr.GetPixel(7, 7)));
        Draw(spr, "....A");                                    // a bright ink brightens the cell
        Assert.True(SpectrumRulesHold(spr));
        Assert.True(spr[new Point(0, 0)].All(px => px.Ink == 0 || px.Ink >= 8));
        Assert.Equal(0, spr.GetPixel(8, 0));                   // the next cell is untouched
    }

    [Fact]
    public void C64BitmapCellKeepsFourPens()
    {
        new C64SpriteSet();
        var spr = Draw(new C64BitmapMC(8, 8), "2345", "6");    // on pen 0: five pens, then six
        // Each 4 by 8 cell may hold at most four pens once pen 2 is counted in, whether or not it
        // is drawn there.
        Assert.All(Cells(spr, 4, 8), c => Assert.True(c.Union(new byte[] { 2 }).Count() <= 4));
        Assert.Equal((6, 5), (spr.GetPixel(0, 1), spr.GetPixel(3, 0)));   // the newest pens stay
        Assert.Equal(0, spr.GetPixel(4, 0));                   // the next cell is untouched
    }

    [Fact]
    public void FlipsMirrorCellsOfDifferentInksExactly()
    {
        new SpectrumSpriteSet();
        // Cell 0 holds ink 1 at its left edge and cell 1 holds ink 3 at its right edge, so a flip
        // has to move whole cells together with their inks.
        var spr = Draw(new SpectrumSprite(16, 8), "1100000000000033");
        var start = Rows(spr);
        spr.FlipHorizontal();
        Assert.Equal("3300000000000011", Rows(spr).Split('/')[0]);
        spr.FlipVertical();
        Assert.Equal("3300000000000011", Rows(spr).Split('/')[7]);
        spr.FlipVertical();
        spr.FlipHorizontal();
        Assert.Equal(start, Rows(spr));
    }

    [Theory]
    [InlineData("Right", "00123")]
    [InlineData("Left", "12333")]
    public void PansMoveOnePixelAndKeepTheCellRules(string direction, string firstRow)
    {
        new AmstradSpriteSet { Mode = EMode.Mode1 };
        var cpc = Draw(new CPCSprite(5, 1), "01233");
        // A pan shifts by one pixel, and the vacated end keeps its old pen. Right turns "01233"
        // into "00123" and left turns it into "12333", so nothing wraps round.
        Call(cpc, "Scroll" + direction);
        Assert.Equal(firstRow, Rows(cpc));

        new SpectrumSpriteSet();
        // The 1 at x = 7 and the 2 at x = 8 sit on the cell boundary, so either pan carries a pen
        // into the neighbouring cell.
        var spec = Draw(new SpectrumSprite(16, 8), "0000000122222222");
        Call(spec, "Scroll" + direction);
        Assert.True(SpectrumRulesHold(spec));
    }
}
