/*
 * Tests the level designer and the level model of a sprite set: creating and editing levels,
 * painting tiles with undo and redo, zooming, bitmap export and the bytes written for assembly.
 * The designer is never handed a set, so each test relies on a freshly constructed set being the
 * one the designer and the new-level form read. Dialogs that a click opens are answered by actions
 * queued with Answer before the click. Non-public handlers are reached through Call. MySettings
 * values are shared by the whole process, so each test sets the ones it depends on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TELBEVAN;
using TELBEVAN.PlatformProviders;
using Xunit;
using static Dialogs;

public class LevelTests
{
    /// <summary>
    /// A CPC set of three 2x1 sprites Tile0..Tile2 in pens 1..3, the first two marked for levels,
    /// and a 3x2 level: Tile0 Tile0 -, Tile2 - -.
    /// </summary>
    static AmstradSpriteSet levelSet()
    {
        var set = new AmstradSpriteSet();
        // SetPixel reports through refresh, and these tests never read it.
        bool refresh = false;
        for (int i = 0; i < 3; i++)
        {
            // Only Tile0 and Tile1 are marked for levels, so Tile2 can sit in the level and still
            // be missing from the designer's gallery.
            var spr = new CPCSprite(2, 1) { Name = "Tile" + i, UseInLevelDesigner = i < 2 };
            // Each tile is filled with its own pen, i + 1, so the export test can tell the tiles
            // apart by their first pixel.
            spr.SetPixel(0, 0, (byte)(i + 1), ref refresh);
            spr.SetPixel(1, 0, (byte)(i + 1), ref refresh);
            set.ImageList.Add(spr);
        }
        // The level is 3 wide and 2 high, with aspect ratio 2 and a blue background; the new-level
        // test reads these back as "3x2 2 Blue".
        var level = new GameLevel("Level1", 3, 2, 2, Color.Blue);
        level.SetTile(0, 0, set.ImageList[0]);
        level.SetTile(1, 0, set.ImageList[0]);
        // SetTile takes column, then row, so this tile is the first cell of the second row, and
        // the level reads "Tile0 Tile0 - Tile2 - -" row by row.
        level.SetTile(0, 1, set.ImageList[2]);
        set.LevelList.Add(level);
        return set;
    }

    /// <summary>
    /// Fills a NewLevelFrm and presses OK. The name is typed with a space, yet callers expect
    /// "Room2" back, so the space is dropped on the way in.
    /// </summary>
    static void FillLevelForm(Form f, int width, int height, decimal aspect, Color bg)
    {
        var frm = (NewLevelFrm)f;
        frm.txtName.Text = "Room 2";
        frm.numWidth.Value = width;
        frm.numHeight.Value = height;
        frm.numAspectRatio.Value = aspect;
        frm.btnBGColour.BackColor = bg;
        frm.btnOK.PerformClick();
    }

    static LevelDesigner openDesigner()
    {
        // Gridlines are switched on before the designer is built so that its table starts with
        // Single cell borders, which the zoom test relies on.
        TELBEVAN.My.MySettings.Default.ShowGridLines = true;
        var frm = new LevelDesigner();
        frm.Show();
        return frm;
    }

    static PictureBox cell(LevelDesigner frm, int x, int y)
    {
        // The tile grid is the first control in MouseWheelPanel1; callers fetch it again after
        // toggling gridlines, because the table is replaced then.
        var tbl = (TableLayoutPanel)frm.MouseWheelPanel1.Controls[0];
        return (PictureBox)tbl.GetControlFromPosition(x, y);
    }

    static void mouseDown(PictureBox box, MouseButtons button)
    {
        // OnMouseDown is protected, so the event is raised through Call; the arguments are the
        // button, one click, position (1, 1) and no wheel delta.
        Call(box, "OnMouseDown", new MouseEventArgs(button, 1, 1, 1, 0));
    }

    static string[] tileNames(GameLevel level)
    {
        // Flattens the rows in order and writes "-" for an empty cell; levelSet's level gives
        // "Tile0 Tile0 - Tile2 - -".
        return level.TileLines.SelectMany(l => l).Select(t => t?.Name ?? "-").ToArray();
    }

    [Fact]
    public void DesignerOpensWithTheLevelsAndTheSpritesMarkedForLevels()
    {
        var set = levelSet();
        // Level2 is added before the designer opens, so the list shows whatever the set holds at
        // that point.
        set.LevelList.Add(new GameLevel("Level2", 4, 4, 1, Color.Black));
        using (var frm = openDesigner())
        {
            Assert.Equal(new[] { "Level1", "Level2" }, frm.lvLevels.lvSprites.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { "Tile0", "Tile1" }, frm.lvSpriteGallery.Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }

    [Fact]
    public void AddLevelStartsFromTheSelectedLevelsSizeWithNoTiles()
    {
        var set = levelSet();
        using (var frm = openDesigner())
        {
            // With Level1 selected, the new-level form is expected to offer its size, aspect ratio
            // and colour under the name "NewLevel".
            frm.lvLevels.lvSprites.Items[0].Selected = true;
            var offered = "";
            Answer(f =>
            {
                var n = (NewLevelFrm)f;
                offered = n.txtName.Text + " " + n.numWidth.Value + "x" + n.numHeight.Value + " " + n.numAspectRatio.Value + " " + n.btnBGColour.BackColor.Name;
                n.btnOK.PerformClick();
            });
            frm.lvLevels.btnNewSprite.PerformClick();

            Assert.Equal("NewLevel 3x2 2 Blue", offered);
            Assert.Equal(new[] { "Level1", "NewLevel" }, frm.lvLevels.lvSprites.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Empty(set.LevelList[1].UsedSprites);
            // Level1 places Tile0 twice and Tile2 once, yet the count is 2, so each sprite is
            // counted once however often it is placed.
            Assert.Equal(2, set.LevelList[0].UsedSprites.Count());

            // Cancelling the form must leave the level list as it was.
            Answer(f => ((NewLevelFrm)f).btnCancel.PerformClick());
            frm.lvLevels.btnNewSprite.PerformClick();
            Assert.Equal(2, set.LevelList.Count);
        }
    }

    [Fact]
    public void NewLevelWithNothingSelectedTakesTheEnteredValues()
    {
        // Called only so that a current set exists; the returned set is not needed.
        levelSet();
        Answer(f => FillLevelForm(f, 5, 4, 0.5m, Color.Red));
        // With no level to start from, every value comes from FillLevelForm.
        var level = NewLevelFrm.ShowForm(null, false);
        Assert.Equal("Room2 5x4 0.5 Red", level.Name + " " + level.Width + "x" + level.Height + " " + level.AspectRatio + " " + level.BGColour.Name);
        Assert.Empty(level.UsedSprites);
    }

    [Theory]
    [InlineData(2, 3, "Tile0 Tile0 Tile2 - - -")]
    public void PropertiesEditTheLevelCroppingOrExtendingItsTiles(int width, int height, string tiles)
    {
        // For the 2x3 case, row "Tile0 Tile0 -" is cropped to "Tile0 Tile0", row "Tile2 - -"
        // becomes "Tile2 -", and a new empty row "- -" is added, giving "Tile0 Tile0 Tile2 - - -".
        var level = levelSet().LevelList[0];
        Answer(f => FillLevelForm(f, width, height, 0.5m, Color.Red));
        Assert.Equal(DialogResult.OK, level.ShowEditForm());
        Assert.Equal("Room2 0.5 Red", level.Name + " " + level.AspectRatio + " " + level.BGColour.Name);
        Assert.Equal(tiles, string.Join(" ", tileNames(level)));

        Answer(f => ((NewLevelFrm)f).btnCancel.PerformClick());
        // Cancel returns DialogResult.Cancel and must keep the width the first edit set.
        Assert.Equal(DialogResult.Cancel, level.ShowEditForm());
        Assert.Equal(width, level.Width);
    }

    [Fact]
    public void DesignerDuplicatesReordersAndDeletesLevels()
    {
        var set = levelSet();
        using (var frm = openDesigner())
        {
            var list = frm.lvLevels;
            list.lvSprites.Items[0].Selected = true;
            // The copy is named with a "_COPY" suffix and gets the same tiles.
            list.btnSpriteCopy.PerformClick();
            Assert.Equal(new[] { "Level1", "Level1_COPY" }, set.LevelList.Select(l => l.Name));
            Assert.Equal(tileNames(set.LevelList[0]), tileNames(set.LevelList[1]));

            // Dragging item 1 to index 0 in the list must reorder LevelList as well.
            list.lvSprites.MoveItems(new ArrayList { list.lvSprites.Items[1] }, 0);
            Assert.Equal(new[] { "Level1_COPY", "Level1" }, set.LevelList.Select(l => l.Name));

            list.lvSprites.Items[0].Selected = true;
            // The delete confirmation is answered Yes by setting its DialogResult.
            Answer(f => f.DialogResult = DialogResult.Yes);
            // After the reorder, item 0 is the copy, so Level1 is what remains.
            list.btnSpriteDelete.PerformClick();
            Assert.Equal(new[] { "Level1" }, set.LevelList.Select(l => l.Name));
            Assert.Equal(new[] { "Level1" }, list.lvSprites.Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }

    [Fact]
    public void LeftButtonPaintsRightButtonErasesAndBothUndo()
    {
        var set = levelSet();
        var level = set.LevelList[0];
        using (var frm = openDesigner())
        {
            frm.lvLevels.lvSprites.Items[0].Selected = true;
            // Gallery item 1 is Tile1, the brush for the left button.
            frm.lvSpriteGallery.Items[1].Selected = true;
            mouseDown(cell(frm, 2, 1), MouseButtons.Left);
            mouseDown(cell(frm, 0, 0), MouseButtons.Right);
            // The left click put Tile1 in the last cell (column 2, row 1), and the right click
            // emptied the first cell.
            Assert.Equal("- Tile0 - Tile2 - Tile1", string.Join(" ", tileNames(level)));
            Assert.Null(cell(frm, 0, 0).Image);
            Assert.Same(set.ImageList[1], cell(frm, 2, 1).Tag);

            // Each click is one undo step, so a single undo restores only the erased cell.
            frm.btnUndo.PerformClick();
            Assert.Equal("Tile0 Tile0 - Tile2 - Tile1", string.Join(" ", tileNames(level)));
            Assert.NotNull(cell(frm, 0, 0).Image);
            // Ctrl+Z on the form is expected to undo like the button, here taking back the paint.
            Call(frm, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Z));
            Assert.Equal("Tile0 Tile0 - Tile2 - -", string.Join(" ", tileNames(level)));
            frm.btnRedo.PerformClick();
            Assert.Same(set.ImageList[1], cell(frm, 2, 1).Tag);
        }
    }

    [Fact]
    public void DesignerZoomsAndTogglesGridlines()
    {
        levelSet();
        using (var frm = openDesigner())
        {
            frm.lvLevels.lvSprites.Items[0].Selected = true;
            var tbl = (TableLayoutPanel)frm.MouseWheelPanel1.Controls[0];
            int height = tbl.Height;
            frm.btnZoomIn.PerformClick();
            // Zoom in scales the table by 1.2 and zoom out by 0.8, each rounded, so they do not
            // cancel: 100 becomes 120, then 96.
            Assert.Equal(Math.Round(height * 1.2), tbl.Height);
            height = tbl.Height;
            frm.btnZoomOut.PerformClick();
            Assert.Equal(Math.Round(height * 0.8), tbl.Height);
            frm.btnZoomToWindow.PerformClick();
            // Zoom to window fits either the width or the height to the panel less 15 pixels, so
            // only one of the two needs to match.
            Assert.True(tbl.Width == frm.MouseWheelPanel1.Width - 15 || tbl.Height == frm.MouseWheelPanel1.Height - 15);

            Assert.Equal(TableLayoutPanelCellBorderStyle.Single, tbl.CellBorderStyle);
            frm.chkGridlines.PerformClick();
            // The table is fetched again because toggling gridlines replaces it.
            tbl = (TableLayoutPanel)frm.MouseWheelPanel1.Controls[0];
            Assert.Equal(TableLayoutPanelCellBorderStyle.None, tbl.CellBorderStyle);
        }
    }

    static ToolStripItem exportCommand(LevelDesigner frm)
    {
        // Single throws unless exactly one item in the custom-commands menu carries this text.
        return frm.lvLevels.menuCustomCommands.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Export to bitmap file");
    }

    [Fact]
    public void ExportToBitmapWritesTheLevelOrSaysItIsEmpty()
    {
        var set = levelSet();
        var file = Path.Combine(Path.GetTempPath(), "level_export.bmp");
        // The file is removed first so that the bitmap read later can only be the one written
        // here.
        File.Delete(file);
        // A level with no tiles, used to get the "Level is empty" message.
        set.LevelList.Add(new GameLevel("Empty", 2, 2, 1, Color.Black));
        string message = null;
        using (var frm = openDesigner())
        {
            frm.lvLevels.lvSprites.Items[0].Selected = true;
            Answer(f =>
            {
                // In the save dialog, the file name box is taken to be the control whose type is
                // exactly ComboBox and which can be typed into; the accept button then confirms
                // it.
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                ((Button)f.AcceptButton).PerformClick();
            });
            exportCommand(frm).PerformClick();

            frm.lvLevels.lvSprites.Items[0].Selected = false;
            frm.lvLevels.lvSprites.Items[1].Selected = true;
            Answer(f =>
            {
                // The message box keeps its text in the private field msgbox_text, read by
                // reflection before it is closed.
                message = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                f.Close();
            });
            exportCommand(frm).PerformClick();
        }

        using (var bmp = new Bitmap(file))
        {
            // Mode 0 pixels are twice as wide, so each 2x1 tile is 4x1.
            Assert.Equal(new Size(12, 2), bmp.Size);
            // Pixel x 4 is the first pixel of column 1 (column 0 covers x 0 to 3), which holds
            // Tile0.
            Assert.Equal(((Bitmap)set.ImageList[0].GetImage(1)).GetPixel(0, 0).ToArgb(), bmp.GetPixel(4, 0).ToArgb());
            // Row 1 starts with Tile2.
            Assert.Equal(((Bitmap)set.ImageList[2].GetImage(1)).GetPixel(0, 0).ToArgb(), bmp.GetPixel(0, 1).ToArgb());
            // Column 2 of row 0 is empty, so it shows the level's blue background.
            Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(8, 0).ToArgb());
        }
        Assert.Equal("Level is empty", message);
    }

    /// <summary>
    /// Keeps the bytes and labels a formatter is given, whatever the language.
    /// </summary>
    class RecordingFormatter : ILanguageFormatter
    {
        public List<byte> Bytes = new List<byte>();
        public List<string> Names = new List<string>();
        /// <summary>
        /// Bytes from every line are appended in order, so a test compares the whole byte stream at
        /// once.
        /// </summary>
        public override void FormatLine(IEnumerable<byte> bytes, int lineNum, StringBuilder sb) { Bytes.AddRange(bytes); }
        public override void FormatName(string spriteName, int numOfBytes, StringBuilder sb, string comment = null) { Names.Add(spriteName + " " + numOfBytes); }
        public override void FormatComment(string aComment, StringBuilder sb) { }
    }

    [Theory]
    [InlineData(false, true, "Level1 6", new byte[] { 0, 0, 255, 2, 255, 255 })]
    [InlineData(true, false, "tileSprites 2,Level1 8", new byte[] { 2, 1, 1, 0, 1, 2, 2, 0 })]
    public void LevelBytesFollowRLEAndTheIndexSetting(bool rle, bool wholeList, string names, byte[] bytes)
    {
        // Whole-list mode writes one byte per cell: the sprite's index in ImageList, 255 for
        // empty, so the rows give 0 0 255 and 2 255 255. With RLE and used sprites, a table
        // numbers Tile0 as 1 and Tile2 as 2, and each run is a count-then-tile pair with 0 for
        // empty: 2,1 1,0 1,2 2,0.
        var set = levelSet();
        set.EncodeLevelsRLE = rle;
        TELBEVAN.My.MySettings.Default.ExportLevelSpritesUsingIndex = wholeList;
        var fmt = new RecordingFormatter();
        var text = fmt.GenerateLevels(set.LevelList);
        Assert.Equal(names, string.Join(",", fmt.Names));
        Assert.Equal(bytes, fmt.Bytes);
        // The "defw" table of used sprites appears only when sprites are not exported by their
        // index in the whole list.
        Assert.Equal(!wholeList, text.Contains("defw Tile0 ; tile 1\r\ndefw Tile2 ; tile 2"));
    }

    [Fact]
    public void RunsLongerThan254TilesAreSplit()
    {
        var set = levelSet();
        set.EncodeLevelsRLE = true;
        TELBEVAN.My.MySettings.Default.ExportLevelSpritesUsingIndex = false;
        // One row of 255 cells, all Tile1, which is tile 1 in the used-sprite table.
        var level = new GameLevel("Wide", 255, 1, 1, Color.Black);
        for (int x = 0; x < 255; x++)
            level.SetTile(x, 0, set.ImageList[1]);
        var fmt = new RecordingFormatter();
        fmt.GenerateLevels(new[] { level });
        // A run can hold at most 254 cells, so 255 cells become a run of 254 and a run of 1.
        Assert.Equal(new byte[] { 254, 1, 1, 1 }, fmt.Bytes);
    }

    [Fact]
    public void ATileBeyondIndex255CannotBeWritten()
    {
        var set = levelSet();
        set.EncodeLevelsRLE = false;
        TELBEVAN.My.MySettings.Default.ExportLevelSpritesUsingIndex = true;
        // With 303 sprites, index 299 does not fit in a byte.
        for (int i = 0; i < 300; i++)
            set.ImageList.Add(new CPCSprite(2, 1));
        set.LevelList[0].SetTile(2, 0, set.ImageList[299]);
        // The index conversion is expected to throw OverflowException rather than write a wrapped
        // value.
        Assert.Throws<OverflowException>(() => new RecordingFormatter().GenerateLevels(set.LevelList));
    }

    [Fact]
    public void UndoAndRedoWalkTheEditsAndANewEditDropsRedo()
    {
        var set = levelSet();
        var level = set.LevelList[0];
        // Undo with no undo point must leave the level as it is.
        level.Undo();
        Assert.Equal("Tile0 Tile0 - Tile2 - -", string.Join(" ", tileNames(level)));
        // Each edit follows its own undo point, and cell (2, 1) alternates Tile0, Tile1 and so on,
        // with edit 0 and edit 100 both Tile0.
        for (int i = 0; i < 101; i++)
        {
            level.CreateUndoPoint();
            level.SetTile(2, 1, set.ImageList[i % 2]);
        }
        for (int i = 0; i < 101; i++)
            level.Undo();
        // Only the last 100 edits are kept, so the first one stays.
        Assert.Same(set.ImageList[0], level.GetTile(2, 1));
        // Redo reapplies edit 1, which put Tile1.
        level.Redo();
        Assert.Same(set.ImageList[1], level.GetTile(2, 1));
        // A new undo point and edit clear the redo history, so the Redo below changes nothing and
        // the cell stays empty.
        level.CreateUndoPoint();
        level.SetTile(2, 1, null);
        level.Redo();
        Assert.Null(level.GetTile(2, 1));
    }

    [Fact]
    public void ResizingForgetsUndoSnapshotsOfTheOldSize()
    {
        var set = levelSet();
        var level = set.LevelList[0];
        level.CreateUndoPoint();
        level.SetTile(2, 1, set.ImageList[1]);
        // The undo point holds a 3x2 snapshot; after resizing, Undo must keep the level 4x3 along
        // with its Tile1 at (2, 1).
        level.Resize(4, 3);
        level.Undo();
        Assert.Equal(4 * 3, tileNames(level).Length);
        Assert.Same(set.ImageList[1], level.GetTile(2, 1));
    }
}
