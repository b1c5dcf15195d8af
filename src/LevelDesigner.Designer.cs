using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using TELBEVAN;
namespace TELBEVAN
{
	public partial class LevelDesigner : BaseForm
	{
		private IContainer components;

		protected override void Dispose(bool disposing) {
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		private void InitializeComponent() {
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LevelDesigner));
			this.SplitContainer1 = new SplitContainer();
			this.lvLevels = new TELBEVANListView();
			this.SplitContainer2 = new SplitContainer();
			this.lvSpriteGallery = new ListView();
			this.ImageList1 = new ImageList(this.components);
			this.MouseWheelPanel1 = new MouseWheelPanel();
			this.ToolStrip1 = new ToolStrip();
			this.btnZoomToWindow = new ToolStripButton();
			this.btnZoomIn = new ToolStripButton();
			this.btnZoomOut = new ToolStripButton();
			this.ToolStripSeparator1 = new ToolStripSeparator();
			this.btnUndo = new ToolStripButton();
			this.btnRedo = new ToolStripButton();
			this.chkGridlines = new ToolStripButton();
			this.ColumnHeader1 = new ColumnHeader();
			this.ColumnHeader2 = new ColumnHeader();
			this.ToolTip1 = new ToolTip(this.components);
			((ISupportInitialize)this.SplitContainer1).BeginInit();
			this.SplitContainer1.Panel1.SuspendLayout();
			this.SplitContainer1.Panel2.SuspendLayout();
			this.SplitContainer1.SuspendLayout();
			((ISupportInitialize)this.SplitContainer2).BeginInit();
			this.SplitContainer2.Panel1.SuspendLayout();
			this.SplitContainer2.Panel2.SuspendLayout();
			this.SplitContainer2.SuspendLayout();
			this.ToolStrip1.SuspendLayout();
			this.SuspendLayout();
			//
			// SplitContainer1
			//
			this.SplitContainer1.BorderStyle = BorderStyle.FixedSingle;
			this.SplitContainer1.Dock = DockStyle.Fill;
			this.SplitContainer1.FixedPanel = FixedPanel.Panel1;
			this.SplitContainer1.Location = new Point(0, 0);
			this.SplitContainer1.Name = "SplitContainer1";
			this.SplitContainer1.Panel1.Controls.Add(this.lvLevels);
			this.SplitContainer1.Panel2.Controls.Add(this.SplitContainer2);
			this.SplitContainer1.Size = new Size(752, 562);
			this.SplitContainer1.SplitterDistance = 240;
			this.SplitContainer1.TabIndex = 0;
			//
			// lvLevels
			//
			this.lvLevels.AllowDrop = true;
			this.lvLevels.Dock = DockStyle.Fill;
			this.lvLevels.Location = new Point(0, 0);
			this.lvLevels.Name = "lvLevels";
			this.lvLevels.Size = new Size(238, 560);
			this.lvLevels.TabIndex = 0;
			this.lvLevels.SpritesSelected += new TELBEVANListView.SpritesSelectedEventHandler(this.lvLevels_SpritesSelected);
			//
			// SplitContainer2
			//
			this.SplitContainer2.BorderStyle = BorderStyle.FixedSingle;
			this.SplitContainer2.Dock = DockStyle.Fill;
			this.SplitContainer2.FixedPanel = FixedPanel.Panel1;
			this.SplitContainer2.Location = new Point(0, 0);
			this.SplitContainer2.Name = "SplitContainer2";
			this.SplitContainer2.Orientation = Orientation.Horizontal;
			this.SplitContainer2.Panel1.Controls.Add(this.lvSpriteGallery);
			this.SplitContainer2.Panel2.Controls.Add(this.MouseWheelPanel1);
			this.SplitContainer2.Panel2.Controls.Add(this.ToolStrip1);
			this.SplitContainer2.Size = new Size(508, 562);
			this.SplitContainer2.SplitterDistance = 164;
			this.SplitContainer2.TabIndex = 0;
			//
			// lvSpriteGallery
			//
			this.lvSpriteGallery.Dock = DockStyle.Fill;
			this.lvSpriteGallery.HideSelection = false;
			this.lvSpriteGallery.LargeImageList = this.ImageList1;
			this.lvSpriteGallery.Location = new Point(0, 0);
			this.lvSpriteGallery.MultiSelect = false;
			this.lvSpriteGallery.Name = "lvSpriteGallery";
			this.lvSpriteGallery.Size = new Size(506, 162);
			this.lvSpriteGallery.TabIndex = 0;
			this.lvSpriteGallery.UseCompatibleStateImageBehavior = false;
			this.lvSpriteGallery.SelectedIndexChanged += new EventHandler(this.lvSpriteGallery_SelectedIndexChanged);
			//
			// ImageList1
			//
			this.ImageList1.ColorDepth = ColorDepth.Depth8Bit;
			this.ImageList1.ImageSize = new Size(32, 32);
			this.ImageList1.TransparentColor = Color.Transparent;
			//
			// MouseWheelPanel1
			//
			this.MouseWheelPanel1.AutoScroll = true;
			this.MouseWheelPanel1.Dock = DockStyle.Fill;
			this.MouseWheelPanel1.Location = new Point(0, 25);
			this.MouseWheelPanel1.Name = "MouseWheelPanel1";
			this.MouseWheelPanel1.Size = new Size(506, 367);
			this.MouseWheelPanel1.TabIndex = 1;
			this.MouseWheelPanel1.ControlZoom += new MouseWheelPanel.ControlZoomEventHandler(this.MouseWheelPanel1_ControlZoom);
			//
			// ToolStrip1
			//
			this.ToolStrip1.Items.AddRange(new ToolStripItem[] {
				this.btnZoomToWindow,
				this.btnZoomIn,
				this.btnZoomOut,
				this.ToolStripSeparator1,
				this.btnUndo,
				this.btnRedo,
				this.chkGridlines});
			this.ToolStrip1.Location = new Point(0, 0);
			this.ToolStrip1.Name = "ToolStrip1";
			this.ToolStrip1.Size = new Size(506, 25);
			this.ToolStrip1.TabIndex = 2;
			this.ToolStrip1.Text = "ToolStrip1";
			//
			// btnZoomToWindow
			//
			this.btnZoomToWindow.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnZoomToWindow.Image = (Image)resources.GetObject("btnZoomToWindow.Image");
			this.btnZoomToWindow.ImageTransparentColor = Color.Magenta;
			this.btnZoomToWindow.Name = "btnZoomToWindow";
			this.btnZoomToWindow.Size = new Size(23, 22);
			this.btnZoomToWindow.Text = "Fit to window";
			this.btnZoomToWindow.Click += new EventHandler(this.btnZoomToWindow_Click);
			//
			// btnZoomIn
			//
			this.btnZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnZoomIn.Image = (Image)resources.GetObject("btnZoomIn.Image");
			this.btnZoomIn.ImageTransparentColor = Color.Magenta;
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.Size = new Size(23, 22);
			this.btnZoomIn.Text = "Zoom In (Ctrl + Mousewheel)";
			this.btnZoomIn.Click += new EventHandler(this.btnZoom_Click);
			//
			// btnZoomOut
			//
			this.btnZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnZoomOut.Image = (Image)resources.GetObject("btnZoomOut.Image");
			this.btnZoomOut.ImageTransparentColor = Color.Magenta;
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Size = new Size(23, 22);
			this.btnZoomOut.Text = "Zoom Out (Ctrl + Mousewheel)";
			this.btnZoomOut.Click += new EventHandler(this.btnZoom_Click);
			//
			// ToolStripSeparator1
			//
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new Size(6, 25);
			//
			// btnUndo
			//
			this.btnUndo.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnUndo.Image = (Image)resources.GetObject("btnUndo.Image");
			this.btnUndo.ImageTransparentColor = Color.Magenta;
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new Size(23, 22);
			this.btnUndo.Text = "Undo";
			this.btnUndo.Click += new EventHandler(this.btnUndo_Click);
			//
			// btnRedo
			//
			this.btnRedo.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnRedo.Image = (Image)resources.GetObject("btnRedo.Image");
			this.btnRedo.ImageTransparentColor = Color.Magenta;
			this.btnRedo.Name = "btnRedo";
			this.btnRedo.Size = new Size(23, 22);
			this.btnRedo.Text = "Redo";
			this.btnRedo.Click += new EventHandler(this.btnUndo_Click);
			//
			// chkGridlines
			//
			this.chkGridlines.CheckedChanged += new EventHandler(this.chkGridlines_CheckedChanged);
			this.chkGridlines.Checked = true;
			this.chkGridlines.CheckOnClick = true;
			this.chkGridlines.CheckState = CheckState.Checked;
			this.chkGridlines.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.chkGridlines.Image = (Image)resources.GetObject("chkGridlines.Image");
			this.chkGridlines.ImageTransparentColor = Color.Magenta;
			this.chkGridlines.Name = "chkGridlines";
			this.chkGridlines.Size = new Size(23, 22);
			this.chkGridlines.Text = "ToolStripButton1";
			this.chkGridlines.ToolTipText = "Gridlines";
			//
			// ColumnHeader1
			//
			this.ColumnHeader1.Text = "Level";
			this.ColumnHeader1.Width = 128;
			//
			// ColumnHeader2
			//
			this.ColumnHeader2.Text = "Dimensions";
			this.ColumnHeader2.Width = 95;
			//
			// LevelDesigner
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(752, 562);
			this.Controls.Add(this.SplitContainer1);
			this.DoubleBuffered = true;
			this.KeyPreview = true;
			this.Name = "LevelDesigner";
			this.Text = "Level Designer";
			this.SplitContainer1.Panel1.ResumeLayout(false);
			this.SplitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.SplitContainer1).EndInit();
			this.SplitContainer1.ResumeLayout(false);
			this.SplitContainer2.Panel1.ResumeLayout(false);
			this.SplitContainer2.Panel2.ResumeLayout(false);
			this.SplitContainer2.Panel2.PerformLayout();
			((ISupportInitialize)this.SplitContainer2).EndInit();
			this.SplitContainer2.ResumeLayout(false);
			this.ToolStrip1.ResumeLayout(false);
			this.ToolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}
		
		internal virtual SplitContainer SplitContainer1 { get; set; }

		internal virtual ListView lvSpriteGallery { get; set; }

		internal virtual TELBEVANListView lvLevels { get; set; }

		internal virtual ColumnHeader ColumnHeader1 { get; set; }

		internal virtual ColumnHeader ColumnHeader2 { get; set; }

		internal virtual SplitContainer SplitContainer2 { get; set; }

		internal virtual ImageList ImageList1 { get; set; }

		internal virtual ToolTip ToolTip1 { get; set; }

		internal virtual MouseWheelPanel MouseWheelPanel1 { get; set; }

		internal virtual ToolStrip ToolStrip1 { get; set; }

		internal virtual ToolStripButton btnZoomToWindow { get; set; }
		internal virtual ToolStripButton btnZoomIn { get; set; }

		internal virtual ToolStripButton btnZoomOut { get; set; }
		
		internal virtual ToolStripSeparator ToolStripSeparator1 { get; set; }
		internal virtual ToolStripButton btnUndo { get; set; }
		
		internal virtual ToolStripButton btnRedo { get; set; }
		
		internal virtual ToolStripButton chkGridlines { get; set; }

		private TableLayoutPanel tblLevel {
			get {
				return MouseWheelPanel1.Controls.Cast<Control>().FirstOrDefault() as TableLayoutPanel;
			}
		}

		private bool showGridlines {
			get {
				return chkGridlines.Checked;
			}
		}

		private SpriteBase _selectedTile;
		private GameLevel _selectedLevel;
		
		private Dictionary<GameLevel, int> _levelHeightDict = new Dictionary<GameLevel, int>();

		private Image imageForSprite(SpriteBase aSprite) {
			if (_spriteImageCache == null) {
				_spriteImageCache = new Dictionary<SpriteBase, Bitmap>();
			}
			if (!_spriteImageCache.ContainsKey(aSprite)) {
				_spriteImageCache[aSprite] = (Bitmap)aSprite.GetImage(3);
			}
			return _spriteImageCache[aSprite];
		}
		
		public LevelDesigner() : base() {
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();

			//Control Setup
			chkGridlines.Checked = My.MySettings.Default.ShowGridLines;
			
			//http://stackoverflow.com/a/10301262
			lvSpriteGallery.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(lvSpriteGallery, true, null);

			//Pass data to controls
			buildSpriteGallery();
			rebuildLevelTable();
			this.KeyDown += this.Form_KeyDown;

			//Setup ListView
			lvLevels.Initialize(() => {
				//Get
				return SpriteSet.Current.LevelList;
			}, () => {
				//Create
				GameLevel result = null;
				if (_selectedLevel != null) {
					//Copy starting dimensions & tileset from the selected level
					result = (GameLevel)_selectedLevel.MakeCopy(false);
					result.Clear();
					result.Name = "New Level";
				}
				result = NewLevelFrm.ShowForm(result, false);
				if (result != null) {
					try {
						SpriteSet.Current.LevelList.Add(result);
						_selectedLevel = result;
					} catch (Exception ex) {
						vb.MsgBox("An error occurred creating the new level : " + ex.ToString(), MsgBoxStyle.OkOnly, null);
					}
				}
				return result;
			}, (newOrder) => {
				//Reorder
				SpriteSet.Current.LevelList.Clear();
				SpriteSet.Current.LevelList.AddRange(newOrder.OfType<GameLevel>());
			});
			lvLevels.lvSprites.MultiSelect = false;
			buildLevelList();
		}

		private void buildLevelList() {
			lvLevels.populateList(null);
		}
		
		private void buildSpriteGallery() {
			lvSpriteGallery.Items.Clear();
			ImageList1.Images.Clear();
			var nonAnimatables = SpriteSet.Current.ImageList.Where(spr => spr.UseInLevelDesigner).Select((aSprite) => aSprite);
			SpriteBase firstSprite = nonAnimatables.FirstOrDefault();
			foreach (SpriteBase aSprite in nonAnimatables) {
				Image teaserImage = imageForSprite(aSprite);
				ImageList1.Images.Add(teaserImage);
				ListViewItem listItem = lvSpriteGallery.Items.Add(aSprite.Name);
				listItem.ImageIndex = ImageList1.Images.Count - 1;
				listItem.Tag = aSprite;
				if (aSprite == firstSprite) {
					listItem.Selected = true;
					_selectedTile = aSprite;
				}
			}
		}
		
		WeakReference lastTag = null;
		private void rebuildLevelTable() {
			Cursor.Current = Cursors.WaitCursor;
			if (_selectedLevel != null) {
				if (MouseWheelPanel1.Controls.Count > 0) {
					MouseWheelPanel1.Controls[0].Dispose();
				}
				MouseWheelPanel1.Controls.Clear();
				TableLayoutPanelDB tbl = new TableLayoutPanelDB();
				tbl.Visible = false;
				if (_levelHeightDict.ContainsKey(_selectedLevel)) {
					tbl.Height = _levelHeightDict[_selectedLevel];
				} else {
					tbl.Height = MouseWheelPanel1.Height - 15;
					_levelHeightDict[_selectedLevel] = tbl.Height;
				}
				tbl.BorderStyle = BorderStyle.FixedSingle;
				tbl.Resize += new EventHandler(tblLevel_Resize);
				MouseWheelPanel1.Controls.Add(tbl);
				tblLevel.SuspendLayout();
				tblLevel.CellBorderStyle = showGridlines ? TableLayoutPanelCellBorderStyle.Single : TableLayoutPanelCellBorderStyle.None;
				tblLevel.ColumnCount = _selectedLevel.Width + 1;
				tblLevel.RowCount = _selectedLevel.Height + 1;
				tblLevel.Width = (int)Math.Round(tblLevel.Height * _selectedLevel.AspectRatio * ((double)_selectedLevel.Width / (double)_selectedLevel.Height));
				
				tblLevel_Resize(tblLevel, null);
				for (int i = 0; i <= _selectedLevel.Width - 1;i++) {
					for (int j = 0; j <= _selectedLevel.Height - 1;j++) {
						var pbox = new {
							X = i,
							Y = j,
							PictureBoxDB = new PictureBox(),
						};
						if (lastTag == null) {
							lastTag = new WeakReference(pbox.PictureBoxDB);
						}
						pbox.PictureBoxDB.MouseEnter += (sender, e) => {
							string coords = pbox.X.ToString() + ", " + pbox.Y.ToString();
							if (pbox.PictureBoxDB.Tag != null) {
								coords += "\r\n" + ((SpriteBase)pbox.PictureBoxDB.Tag).Name;
							}
							ToolTip1.SetToolTip(pbox.PictureBoxDB, coords);
						};
						pbox.PictureBoxDB.SizeMode = PictureBoxSizeMode.StretchImage;
						pbox.PictureBoxDB.Dock = DockStyle.Fill;
						pbox.PictureBoxDB.BackColor = _selectedLevel.BGColour;
						pbox.PictureBoxDB.Margin = new Padding(0);
						tblLevel.Controls.Add(pbox.PictureBoxDB);
						tblLevel.SetColumn(pbox.PictureBoxDB, i);
						tblLevel.SetRow(pbox.PictureBoxDB, j);
						 
						pbox.PictureBoxDB.MouseMove += this.cellMouseMove;
						pbox.PictureBoxDB.MouseDown += (sender, e) => { 
							//Store for undo
							_selectedLevel.CreateUndoPoint();
							this.cellMouseMove(sender, e);
						};
						
						SpriteBase aSprite = _selectedLevel.GetTile(i, j);
						if (aSprite != null) {
							pbox.PictureBoxDB.Image = imageForSprite(aSprite);
							pbox.PictureBoxDB.Tag = aSprite;
						} else {
							pbox.PictureBoxDB.Image = null;
							pbox.PictureBoxDB.Tag = null;
						}
					}
				}
				tblLevel.ResumeLayout();
				tbl.Visible = true;
			}
			if (lastTag != null) {
				System.GC.Collect();
			}
			Cursor.Current = Cursors.Default;
		}

		private void tblLevel_Resize(object sender, EventArgs e) {
			if (_selectedLevel != null) {
				tblLevel.SuspendLayout();
				int gridlinesOffset = showGridlines ? -1 : 0;
				tblLevel.ColumnStyles.Clear();
				for (int j = 1; j <= _selectedLevel.Width; j++) {
					//Set column widths
					tblLevel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, gridlinesOffset + (int)Math.Floor(tblLevel.Width / (double)_selectedLevel.Width)));
				}
				tblLevel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

				//Doesn't bother to form square boxes
				tblLevel.RowStyles.Clear();
				for (int i = 1; i <= _selectedLevel.Height; i++) {
					tblLevel.RowStyles.Add(new RowStyle(SizeType.Absolute, gridlinesOffset + (int)Math.Floor(tblLevel.Height / (double)_selectedLevel.Height)));
				}
				tblLevel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
				tblLevel.ResumeLayout();
				_levelHeightDict[_selectedLevel] = tblLevel.Height;
			}
		}
		
		private void MouseWheelPanel1_ControlZoom(int wheelDelta) {
			if (wheelDelta > 0) {
				btnZoom_Click(btnZoomIn, new EventArgs());
			} else {
				btnZoom_Click(btnZoomOut, new EventArgs());
			}
		}

		private void btnZoom_Click(object sender, EventArgs e) {
			if (_selectedLevel != null) {
				float scale;
				if (ReferenceEquals(sender, btnZoomIn)) {
					scale = 1.2f;
				} else {
					scale = 0.8f;
				}
				tblLevel.SuspendLayout();
				tblLevel.Height = (int)Math.Round(tblLevel.Height * scale);
				tblLevel.Width = (int)Math.Round(tblLevel.Width * scale);
				tblLevel.ResumeLayout();
			}
		}

		private void btnZoomToWindow_Click(object sender, EventArgs e) {
			if (_selectedLevel != null) {
				int width = MouseWheelPanel1.Width - 15;
				int height = MouseWheelPanel1.Height - 15;
				double scale = width / (double)tblLevel.Width;
				if (scale * tblLevel.Height > height) {
					scale = height / (double)tblLevel.Height;
				}
				tblLevel.SuspendLayout();
				tblLevel.Height = (int)Math.Round(tblLevel.Height * scale);
				tblLevel.Width = (int)Math.Round(tblLevel.Width * scale);
				tblLevel.ResumeLayout();
			}
		}

		
		PictureBox focusedBox = null;
		void cellMouseMove(object sender, MouseEventArgs e) {
			PictureBox pBox = (PictureBox)sender;

			if (focusedBox != pBox) {
				if (focusedBox != null) {
					focusedBox.BorderStyle = BorderStyle.None;
				}
				pBox.BorderStyle = BorderStyle.FixedSingle;
				focusedBox = pBox;
			}
			
			if (_selectedLevel != null) {
				TableLayoutPanelCellPosition cell = tblLevel.GetPositionFromControl(pBox);
				if (e.Button == MouseButtons.Left && _selectedTile != null) {
					pBox.Image = imageForSprite(_selectedTile);
					pBox.Tag = _selectedTile;
					_selectedLevel.SetTile(cell.Column, cell.Row, _selectedTile);
					pBox.Capture = false;
				} else if (e.Button == MouseButtons.Right) {
					_selectedLevel.SetTile(cell.Column, cell.Row, null);
					pBox.Image = null;
					pBox.Tag = null;
					pBox.Capture = false;
				}
			}
		}
		
		private void lvSpriteGallery_SelectedIndexChanged(object sender, EventArgs e) {
			if (lvSpriteGallery.SelectedItems.Count == 1) {
				_selectedTile = (SpriteBase)lvSpriteGallery.SelectedItems[0].Tag;
			}
		}
		
		private void lvLevels_SpritesSelected(IEnumerable<BaseTELBEVANObject> sprites) {
			if (sprites.Count() == 1) {
				_selectedLevel = (GameLevel)sprites.First();
				rebuildLevelTable();
			}
		}
		
		private void Form_KeyDown(object sender, KeyEventArgs e) {
			if (e.Control && e.KeyCode == Keys.Z) {
				btnUndo.PerformClick();
			}
		}
		
		private void btnUndo_Click(object sender, EventArgs e) {
			if (_selectedLevel != null) {
				if (ReferenceEquals(sender, btnUndo)) {
					_selectedLevel.Undo();
				} else {
					_selectedLevel.Redo();
				}
				rebuildLevelTable();
			}
		}
		
		private void chkGridlines_CheckedChanged(object sender, EventArgs e) {
			if (tblLevel != null) {
				rebuildLevelTable();
			}
		}
		
	}
}
