using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using static TELBEVAN.My.MyProject;
using static TELBEVAN.My.MyProject.MyForms;
using Microsoft.VisualBasic.CompilerServices;
using vb = Microsoft.VisualBasic.Interaction;
using System.Runtime.CompilerServices;

namespace TELBEVAN
{
    public partial class SpriteDesigner : UserControl
    {
        public event CoordsChangedEventHandler CoordsChanged;
        public event MouseEnteredEditorEventHandler MouseEnteredEditor;
        public event MouseExitedEditorEventHandler MouseExitedEditor;
        public event StatusMessageEventHandler StatusMessage;

        private SpriteBase _selectedSprite;

        public SpriteDesigner()
        {
            Load += SpriteDesigner_Load;
            ForeColorChanged += SpriteDesigner_ForeColorChanged;
            KeyDown += SpriteDesigner_KeyDown;

            _sprites = null;
            _selectedPen = 1;
            _selectedPaper = 0;
            _spriteEditors = null;
            _numColumns = 1;
            _backgroundImgSprite = null;
            InitializeComponent();
        }

        private void SpriteDesigner_Load(object sender, EventArgs e)
        {
            // column number stuff
            var columnButtons = new List<ToolStripButton>();
            for (int i = 1; i <= 10; i++)
            {
                var columnButton = new ToolStripButton(i.ToString());
                columnButtons.Add(columnButton);
                columnButton.CheckOnClick = true;
                if (i == _numColumns)
                    columnButton.Checked = true;
                menuColumnNumber.DropDownItems.Add(columnButton);

                int columns = i;
                columnButton.Click += (s, _e) =>
                 {
                     columnButtons.ForEach(static b => b.Checked = false);
                     columnButton.Checked = true;
                     _numColumns = columns;
                     populateTables();
                 };
            }

            // initialise table
            tblSpritePreview.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            cbxBrushWidth.SelectedIndex = 0;
        }

        public IEnumerable<SpriteBase> SelectedSprites
        {
            get
            {
                return _sprites;
            }

            set
            {
                _sprites = value;
                StatusMessage?.Invoke("");

                if (value != null && value.Count() > 0)
                {
                    var matching = value.Where(spr => spr.PenColours.SequenceEqual(value.First().PenColours)).ToList();
                    if (matching.Count != value.Count())
                    {
                        _sprites = matching;
                        StatusMessage?.Invoke("Only sprites with identical palettes can be edited simultaenously.");
                    }

                    Enabled = true;
                    populateTables();
                }
                else
                {
                    // The old sprites are let go before the designer is disabled: under Mono that
                    // repaints the designer and its editors at once, and the sprites may belong
                    // to a set that is no longer current.
                    _selectedSprite = null;
                    populateTables();
                    Enabled = false;
                }
            }
        }

        public void SpriteListChanged()
        {
            buildBackgroundSpriteMenu();
        }

        private void populateTables()
        {
            // NOTE: this must be called in the right order, since there's a return to editor when
            // populateTable is called with editableNotPreview = true.
            tblSpriteEditor.SuspendLayout();
            tblSpritePreview.SuspendLayout();

            populateTable(tblSpriteEditor, _sprites, true);
            populateTable(tblSpritePreview, _sprites, false);

            tblSpritePreview.ResumeLayout();

            // set aspect ratio here so the number of columns don't get weird:
            SplitContainer2.SplitterDistance = Math.Max(SplitContainer2.Height - tblSpritePreview.Height - 20, 20);
            if (!btnZoomToWindow.Checked)
                setAspectRatioEditorWidth(tblSpriteEditor.Height);
            tblSpriteEditor.ResumeLayout();
        }

        private void populateTable(TableLayoutPanel tbl, IEnumerable<SpriteBase> value, bool editableNotPreview)
        {

            // Disposed, not only taken out: under Mono a removed editor can still paint its sprite.
            tbl.Controls.Cast<Control>().ToList().ForEach(ed => ed.Dispose());
            tbl.Controls.Clear();

            if (value is object && value.Any())
            {
                tbl.ColumnCount = Math.Min(_numColumns, value.Count());
                while (tbl.ColumnStyles.Count < tbl.ColumnCount)
                    tbl.ColumnStyles.Add(new ColumnStyle());
                foreach (ColumnStyle cs in tbl.ColumnStyles.Cast<ColumnStyle>())
                {
                    cs.SizeType = SizeType.Percent;
                    cs.Width = 100.0f / tbl.ColumnCount;
                }
                tbl.RowCount = (int)Math.Round(Math.Ceiling(value.Count() / (double)_numColumns));
                while (tbl.RowStyles.Count < tbl.RowCount)
                    tbl.RowStyles.Add(new RowStyle());
                foreach (RowStyle rs in tbl.RowStyles.Cast<RowStyle>())
                {
                    rs.SizeType = SizeType.Percent;
                    rs.Height = 100.0f / tbl.RowCount;
                }

                int RowCtr = 0;
                int ColCtr = 0;

                var eds = new List<SpriteEditor>();

                foreach (var sprite in value)
                {
                    var ed = new SpriteEditor();
                    ed.TransparencyMode = btnToggleOnionComposite.Checked ? ETransparencyMode.OnionSkin : ETransparencyMode.Composition;
                    ed.Margin = new Padding(0);
                    ed.SelectedSprite = sprite;
                    ed.Dock = DockStyle.Fill;
                    ed.Zoom = false;

                    tbl.Controls.Add(ed, ColCtr, RowCtr);

                    if (!editableNotPreview)
                    {
                        ed.Dock = DockStyle.None;
                        ed.Width = ed.DrawnSize.Width + 2;
                        ed.Height = ed.DrawnSize.Height + 2;
                        tbl.ColumnStyles[ColCtr].SizeType = SizeType.AutoSize;
                        tbl.RowStyles[RowCtr].SizeType = SizeType.AutoSize;
                    }

                    eds.Add(ed);

                    ColCtr += 1;
                    if (ColCtr == tbl.ColumnCount)
                    {
                        ColCtr = 0;
                        RowCtr += 1;
                    }

                    if (editableNotPreview)
                    {
                        ed.Cursor = Cursors.Cross;
                        ed.Zoom = true;
                        ed.ColourPicked += (spr, pixelX, pixelY, isForeground) =>
                        {
                            byte c = spr.GetPixel(pixelX, pixelY);
                            if (isForeground)
                                _selectedPen = c;
                            else
                                _selectedPaper = c;

                            // we assume they want to draw; set the draw mode to paintbrush if it's not already
                            btnToolPaintbrush.PerformClick();

                            populateInkButtons();
                        };

                        ed.PixelDrawn += (spr, pixelX, pixelY, isForeground) =>
                        {
                            bool changed = false;
                            spr.SetPixel(pixelX, pixelY, (byte)(isForeground ? _selectedPen : _selectedPaper), ref changed);
                            if (changed)
                            {
                                ed.Refresh();
                                refreshPreview();
                            }
                        };

                        ed.PixelFill += (spr, pixelX, pixelY) =>
                        {
                            spr.FillFromPixel(pixelX, pixelY, (byte)_selectedPen);
                        };

                        ed.CoordsChanged += (coords) =>
                        {
                            CoordsChanged?.Invoke(coords, ed.SelectedSprite.GetPixel(coords.X, coords.Y));
                        };

                        var spr1 = sprite;
                        ed.RefreshPreview += () =>
                        {
                            refreshPreview();
                            buildBackgroundSpriteMenu(spr1);
                        };

                        ed.MouseEnter += (a, b) => MouseEnteredEditor?.Invoke();
                        ed.MouseLeave += (a, b) => MouseExitedEditor?.Invoke();

                        ed.MouseDown += (a, b) => _selectedSprite = ed.SelectedSprite;

                        ed.ShowGridLines = My.MySettingsProperty.Settings.ShowGridLines;
                    }
                }

                if (editableNotPreview)
                {
                    _spriteEditors = eds;
                }

                _selectedSprite = value.First();

                if (editableNotPreview)
                    populateInkButtons();
            }
        }

        /// <summary>
        /// Allows us to refresh the preview easily, in case it is tied to more than one image.
        /// </summary>
        private void refreshPreview()
        {
            tblSpritePreview.Refresh();
        }

        public bool ShowGridlines
        {
            set
            {
                if (_spriteEditors is object)
                {
                    foreach (var ed in _spriteEditors)
                        ed.ShowGridLines = value;
                }
            }
        }

        public override void Refresh()
        {
            populateInkButtons();
            RefreshJustEditors();
            base.Refresh();
        }

        public void RefreshJustEditors()
        {
            tblSpriteEditor.Refresh();
            tblSpritePreview.Refresh();
        }

        public void Undo()
        {
            btnUndo2.PerformClick();
        }

        private void btnInkSwap_Click(object sender, EventArgs e)
        {
            int tmp = _selectedPen;
            _selectedPen = _selectedPaper;
            _selectedPaper = tmp;

            populateInkButtons();
        }

        private void btnInkSwap_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                cxReplaceColours.Show(MousePosition);
            }
        }

        private void populateInkButtons()
        {
            foreach (ToolStripItem item in ToolStrip1.Items.OfType<ToolStripItem>().ToList())
            {
                // remove ink buttons that I added
                if (item.Tag == this)
                    ToolStrip1.Items.Remove(item);
            }

            if (_selectedSprite is object)
            {
                // change ink swap button colour
                var penCols = _selectedSprite.PenColours;
                void SetBrushesAndInkButton()
                {
                    if (!penCols.ContainsKey((byte)_selectedPen) || !penCols.ContainsKey((byte)_selectedPaper))
                    {
                        // fix up of selected ink
                        _selectedPen = 1;
                        _selectedPaper = 0;
                    }

                    // show swap image in button
                    var bmp = new Bitmap(16, 16, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    using (var g = Graphics.FromImage(bmp))
                    {
                        g.FillRectangle(new SolidBrush(Color.FromArgb(unchecked((int)0xFFFFFFFE))), 0, 0, 16, 16);
                        int i = 5;
                        foreach (var cd in new[] { penCols[(byte)_selectedPaper], penCols[(byte)_selectedPen] })
                        {
                            Brush fillBrush = new SolidBrush(cd.Colour);

                            if (cd.Colour == Color.Transparent)
                                fillBrush = new HatchBrush(HatchStyle.SmallCheckerBoard, My.MySettingsProperty.Settings.TransparentColour, Color.White);

                            g.FillRectangle(fillBrush, i, i, 10, 10);
                            g.DrawRectangle(Pens.Black, i, i, 10, 10);
                            i -= 5;
                        }
                    }

                    // apply the brushes to the sprite editors
                    _spriteEditors.ForEach(spr => spr.ForeColor = penCols[(byte)_selectedPen].Colour);

                    // apply the image to the swap button
                    btnInkSwap.ImageTransparentColor = Color.FromArgb(unchecked((int)0xFFFFFFFE));
                    btnInkSwap.Image = bmp;
                }

                // load the brushes into the buttons
                foreach (var ink in penCols.Reverse())
                {
                    var btn = new ToolStripButton();
                    btn.Tag = this;
                    btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    btn.Text = ink.Value.Description;
                    btn.Image = make16x16SolidImage(ink.Value.Colour);
                    btn.ImageTransparentColor = Color.Empty;

                    byte index = ink.Key;

                    btn.MouseDown += (s, e) =>
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            _selectedPen = index;
                        }
                        else if (e.Button == MouseButtons.Right)
                        {
                            _selectedPaper = index;
                        }

                        SetBrushesAndInkButton();
                    };

                    ToolStrip1.Items.Insert(1, btn);
                }

                SetBrushesAndInkButton();
            }
        }

        private void SpriteDesigner_ForeColorChanged(object sender, EventArgs e)
        {
            _spriteEditors.ForEach(ed => ed.ForeColor = this.ForeColor);
        }

        private static Bitmap make16x16SolidImage(Color col)
        {
            var bmp = new Bitmap(16, 16, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(bmp))
            {
                var col2 = col;
                var col3 = col;
                if (col == Color.Transparent)
                {
                    col2 = My.MySettingsProperty.Settings.TransparentColour;
                    col3 = Color.White;
                }
                var brush = new HatchBrush(HatchStyle.LargeCheckerBoard, col2, col3);
                g.FillRectangle(brush, 0, 0, bmp.Width, bmp.Height);
                g.DrawRectangle(Pens.Black, 0, 0, 16, 16);
            }
            return bmp;
        }

        private void btnFlipHoriz_Click(object sender, EventArgs e)
        {
            if (_selectedSprite is object)
            {
                _selectedSprite.FlipHorizontal();
                RefreshJustEditors();
            }
        }

        private void btnFlipVertically_Click(object sender, EventArgs e)
        {
            if (_selectedSprite is object)
            {
                _selectedSprite.FlipVertical();
                RefreshJustEditors();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (_selectedSprite is object)
            {
                _selectedSprite.Clear((byte)_selectedPaper);
                RefreshJustEditors();
            }
        }

        private void btnScrollRight_Click(object sender, EventArgs e)
        {
            if (_selectedSprite is object)
            {
                _selectedSprite.ScrollRight();
                RefreshJustEditors();
            }
        }

        private void btnScrollLeft_Click(object sender, EventArgs e)
        {
            if (_selectedSprite is object)
            {
                _selectedSprite.ScrollLeft();
                RefreshJustEditors();
            }
        }

        private void btnScrollUp_Click(object sender, EventArgs e)
        {
            if (_selectedSprite is object)
            {
                _selectedSprite.ScrollUp();
                RefreshJustEditors();
            }
        }

        private void btnShiftDown_Click(object sender, EventArgs e)
        {
            if (_selectedSprite is object)
            {
                _selectedSprite.ScrollDown();
                RefreshJustEditors();
            }
        }

        private void btnRotate_Click(object sender, EventArgs e)
        {
            var rspr = dialogRotate.ShowDialog(_selectedSprite);
            if (rspr is object)
            {
                // undoable
                _selectedSprite.CreateUndoPoint();
                _selectedSprite.CopyPixelsFrom(rspr);
                Refresh();
            }
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            if (_selectedSprite is object)
            {
                _selectedSprite.Undo();
                RefreshJustEditors();
            }
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            if (_selectedSprite is object)
            {
                _selectedSprite.Redo();
                RefreshJustEditors();
            }
        }

        private void SpriteEditor1_MouseEnter(object sender, EventArgs e)
        {
            MouseEnteredEditor?.Invoke();
        }

        private void SpriteEditor1_MouseLeave(object sender, EventArgs e)
        {
            MouseExitedEditor?.Invoke();
        }

        private void editor_zoom(int wheelDelta)
        {
            Zoom(wheelDelta > 0);
        }

        public void Zoom(bool isZoomIn)
        {
            if (btnZoomToWindow.Checked)
            {
                btnZoomToWindow.Checked = false;
                // use current zoom level instead
            }
            var incDec = isZoomIn ? 1.2f : 0.8f;
            Func<float, double> roundFunc = isZoomIn ? static x => Math.Ceiling(x) : static x => Math.Floor(x);
            tblSpriteEditor.SuspendLayout();
            float height = tblSpriteEditor.Height * incDec;
            tblSpriteEditor.Height = (int)Math.Round(Math.Max(roundFunc(height), 5.0));
            setAspectRatioEditorWidth(tblSpriteEditor.Height);
            tblSpriteEditor.ResumeLayout();
        }

        private void btnZoomToWindow_CheckedChanged(object sender, EventArgs e)
        {
            if (!btnZoomToWindow.Checked)
            {
                var sz = tblSpriteEditor.Size;
                tblSpriteEditor.Dock = DockStyle.None;
                tblSpriteEditor.SuspendLayout();
                tblSpriteEditor.Height = sz.Height;
                setAspectRatioEditorWidth(sz.Height);
                tblSpriteEditor.ResumeLayout();
            }
            else
            {
                tblSpriteEditor.Dock = DockStyle.Fill;
            }
        }

        private void setAspectRatioEditorWidth(int aHeight)
        {
            if (tblSpritePreview.Height > 0)
            {
                double aspect = tblSpritePreview.Width / (double)tblSpritePreview.Height;
                tblSpriteEditor.Width = (int)Math.Round(aHeight * aspect);
            }
        }

        private void btnToggleOnionComposite_Click(object sender, EventArgs e)
        {
            _spriteEditors.ForEach(ed => ed.TransparencyMode = btnToggleOnionComposite.Checked ? ETransparencyMode.OnionSkin : ETransparencyMode.Composition);
            Refresh();
        }

        private void tblSpriteEditor_BackgroundImageChanged(object sender, EventArgs e)
        {
            if (tblSpriteEditor.BackgroundImage is null)
                _spriteEditors.ForEach(ed => ed.BackColor = SystemColors.Control);
            else
                _spriteEditors.ForEach(ed => ed.BackColor = Color.Transparent);
        }

        private void btnSelectImageFile_Click(object sender, EventArgs e)
        {
            if (OpenFileDialogImage.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    var img = new Bitmap(OpenFileDialogImage.FileName);
                    tblSpriteEditor.BackgroundImage = img;
                    btnShowHideBackgroundImage.Checked = true;
                    _backgroundImgSprite = null;
                }
                catch (Exception ex)
                {
                    vb.MsgBox("Error opening image file." + ex.ToString());
                }
            }
        }

        private void btnShowHideBackgroundImage_CheckedChanged(object sender, EventArgs e)
        {
            if (!btnShowHideBackgroundImage.Checked)
            {
                _hiddenBackgroundImage = tblSpriteEditor.BackgroundImage;
                tblSpriteEditor.BackgroundImage = null;
            }
            else
            {
                if (tblSpriteEditor.BackgroundImage is null)
                    tblSpriteEditor.BackgroundImage = _hiddenBackgroundImage;
            }
        }

        private void buildBackgroundSpriteMenu(SpriteBase justThisSprite = null)
        {
            // remove existing menu items, except for the labels and the 'select image file'/toggle buttons...
            int firstMenu = -1;
            // the new token below stops a build still under way, whose items are already removed,
            // so then every sprite is listed anew
            if (_menuBuildPending)
                justThisSprite = null;
            if (justThisSprite is null)
            {
                // remove all up to a certain value
                while (menuBackgroundImgSelect.DropDownItems.Count > 4)
                    menuBackgroundImgSelect.DropDownItems.RemoveAt(4);
            }
            else
            {
                // remove just the sprite in question, and remember its index
                var spritemenu = menuBackgroundImgSelect.DropDownItems.Cast<ToolStripItem>().FirstOrDefault(tsi => tsi.Tag == justThisSprite);
                firstMenu = menuBackgroundImgSelect.DropDownItems.IndexOf(spritemenu);
                if (firstMenu > 0)
                    menuBackgroundImgSelect.DropDownItems.RemoveAt(firstMenu);
            }

            // each call gets a new token, so workers started by earlier calls stop adding items
            _menuBuildToken = new object();
            _menuBuildPending = true;
            var bw = new System.ComponentModel.BackgroundWorker();
            ToolStripButton btn = null;
            object token = _menuBuildToken;
            var btns = new List<ToolStripButton>();

            bw.DoWork += (a, b) =>
             {
                 foreach (SpriteBase spr in justThisSprite is null ? (IEnumerable)SpriteSet.Current.ImageList : new[] { justThisSprite })
                 {
                     if (_menuBuildToken == token && spr.Width < 100)
                     {
                         var img = spr.GetImage(10);
                         var text = spr.Name;
                         var btn1 = new ToolStripButton(text);
                         btn1.Tag = spr;
                         // https://support.microsoft.com/en-us/kb/814355
                         if (!(tblSpriteEditor.BackgroundImage is null) && ReferenceEquals(_backgroundImgSprite, spr))
                         {
                             tblSpriteEditor.Invoke((MethodInvoker)(() =>
                              {
                                  tblSpriteEditor.BackgroundImage = img;
                              }));

                         }
                         var thumb = SpriteBase.CreateThumbnail(img, 16, 16, false);
                         btn1.Image = thumb;
                         btn1.Click += (o, _e) =>
                         {
                             tblSpriteEditor.BackgroundImage = img;
                             _backgroundImgSprite = spr;
                             btnShowHideBackgroundImage.Checked = true;
                             if (btn is object)
                                 btn.Checked = false;
                             btn1.Checked = true;
                             btn = btn1;
                         };

                         btns.Add(btn1);
                     }
                 }
             };

            bw.RunWorkerCompleted += (a, b) =>
             {
                 if (_menuBuildToken == token)
                 {
                     _menuBuildPending = false;
                     foreach (var menuItem in btns)
                     {
                         if (firstMenu > 0)
                             menuBackgroundImgSelect.DropDownItems.Insert(firstMenu, menuItem);
                         else
                             menuBackgroundImgSelect.DropDownItems.Add(menuItem);
                     }
                 }
             };

            bw.RunWorkerAsync();
        }

        private void btnDrawOutlined_Click(object sender, EventArgs e)
        {
            deselectPeers((ToolStripMenuItem)sender);
            btnShapeDrawMode.Image = ((ToolStripMenuItem)sender).Image;
        }

        private void cbxBrushWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            tblSpriteEditor.Focus();
        }

        private void btnReplacePixels_Click(object sender, EventArgs e)
        {
            foreach (var spr in SelectedSprites)
            {
                spr.CreateUndoPoint();
                foreach (var px in spr[null].Where(px => px.Ink == _selectedPaper))
                {
                    bool changed = false;
                    spr.SetPixel(px.Location.X, px.Location.Y, (byte)_selectedPen, ref changed);
                }
            }
            Refresh();
        }

        private void SpriteDesigner_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnToolPaintbrush_Click(object sender, EventArgs e)
        {
            deselectPeers((ToolStripMenuItem)sender);
            btnDrawMode.Image = ((ToolStripMenuItem)sender).Image;
        }

        private void deselectPeers(ToolStripMenuItem btn)
        {
            var ddb = (ToolStripDropDownButton)btn.OwnerItem;
            foreach (var item in ddb.DropDownItems.OfType<ToolStripMenuItem>())
            {
                if (ReferenceEquals(item, btn))
                    continue; // don't deselect calling button
                item.Checked = false;
            }
            if (!btn.Checked)
                btn.Checked = true;
        }

        public void SelectCopyAllPixels()
        {
            if (_spriteEditors is object)
            {
                var ed = _spriteEditors.FirstOrDefault(a => ReferenceEquals(a.SelectedSprite, _selectedSprite));
                if (ed is object)
                    ed.SelectCopyPixels(_selectedSprite.Rect);

            }
        }

        public delegate void CoordsChangedEventHandler(System.Drawing.Point coords, byte pen);

        public delegate void MouseEnteredEditorEventHandler();

        public delegate void MouseExitedEditorEventHandler();

        public delegate void StatusMessageEventHandler(string msg);

        private IEnumerable<SpriteBase> _sprites;
        private int _selectedPen;
        private int _selectedPaper;
        private IEnumerable<SpriteEditor> _spriteEditors;
        private int _numColumns;
        private SpriteBase _backgroundImgSprite;
        private Image _hiddenBackgroundImage;
        private object _menuBuildToken;
        private bool _menuBuildPending;
    }
}
