namespace TELBEVAN
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class SoundFrm : TELBEVAN.BaseForm
	{

		#region Windows Form Designer generated code 

		private System.ComponentModel.IContainer components;

		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(SoundFrm));
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.tabMusic = new System.Windows.Forms.TabPage();
			this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
			this.btnExportWav = new System.Windows.Forms.Button();
			this.btnAddNewSound = new System.Windows.Forms.Button();
			this.btnDeleteSound = new System.Windows.Forms.Button();
			this.btnRenameSound = new System.Windows.Forms.Button();
			this.btnCopySound = new System.Windows.Forms.Button();
			this.lvMusic = new System.Windows.Forms.ListView();
			this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.numBaseOctave = new System.Windows.Forms.NumericUpDown();
			this.Label11 = new System.Windows.Forms.Label();
			this.numDefaultDuration = new System.Windows.Forms.NumericUpDown();
			this.Label10 = new System.Windows.Forms.Label();
			this.numDefaultVolume = new System.Windows.Forms.NumericUpDown();
			this.Label9 = new System.Windows.Forms.Label();
			this.numDefaultNoise = new System.Windows.Forms.NumericUpDown();
			this.Label8 = new System.Windows.Forms.Label();
			this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolPlay = new System.Windows.Forms.ToolStripButton();
			this.toolStop = new System.Windows.Forms.ToolStripButton();
			this.ToolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolRecord0 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolRecord1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolRecord2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolHelp = new System.Windows.Forms.ToolStripButton();
			this.toolAddLine = new System.Windows.Forms.ToolStripButton();
			this.toolEditMode = new System.Windows.Forms.ToolStripButton();
			this.Label5 = new System.Windows.Forms.Label();
			this.numAdvanceBy = new System.Windows.Forms.NumericUpDown();
			this.DataGridView1 = new System.Windows.Forms.DataGridView();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewImageColumn();
			this.cxTracker = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.CutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.InsertRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.InsertCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Label7 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.btnAssembly = new System.Windows.Forms.Button();
			this.numTempo = new System.Windows.Forms.NumericUpDown();
			this.TabSFX = new System.Windows.Forms.TabPage();
			this.Label12 = new System.Windows.Forms.Label();
			this.numHardPeriod = new System.Windows.Forms.NumericUpDown();
			this.cbxHardEnvs = new System.Windows.Forms.ComboBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.numVolume = new System.Windows.Forms.NumericUpDown();
			this.Button1 = new System.Windows.Forms.Button();
			this.Label4 = new System.Windows.Forms.Label();
			this.numNoise = new System.Windows.Forms.NumericUpDown();
			this.Label3 = new System.Windows.Forms.Label();
			this.numDuration = new System.Windows.Forms.NumericUpDown();
			this.Label2 = new System.Windows.Forms.Label();
			this.numTone = new System.Windows.Forms.NumericUpDown();
			this.btnPlayVoice = new System.Windows.Forms.Button();
			this.bwMusicPlayer = new System.ComponentModel.BackgroundWorker();
			this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusSFXWarning = new System.Windows.Forms.ToolStripStatusLabel();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.TabControl1.SuspendLayout();
			this.tabMusic.SuspendLayout();
			this.SplitContainer1.Panel1.SuspendLayout();
			this.SplitContainer1.Panel2.SuspendLayout();
			this.SplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numBaseOctave).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numDefaultDuration).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numDefaultVolume).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numDefaultNoise).BeginInit();
			this.ToolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numAdvanceBy).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DataGridView1).BeginInit();
			this.cxTracker.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numTempo).BeginInit();
			this.TabSFX.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numHardPeriod).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numVolume).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numNoise).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numDuration).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numTone).BeginInit();
			this.StatusStrip1.SuspendLayout();
			this.SuspendLayout();
			//
			//TabControl1
			//
			this.TabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.TabControl1.Controls.Add(this.tabMusic);
			this.TabControl1.Controls.Add(this.TabSFX);
			this.TabControl1.Location = new System.Drawing.Point(12, 12);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(1005, 711);
			this.TabControl1.TabIndex = 0;
			//
			//tabMusic
			//
			this.tabMusic.Controls.Add(this.SplitContainer1);
			this.tabMusic.Location = new System.Drawing.Point(4, 22);
			this.tabMusic.Name = "tabMusic";
			this.tabMusic.Size = new System.Drawing.Size(997, 685);
			this.tabMusic.TabIndex = 3;
			this.tabMusic.Text = "Music";
			this.tabMusic.UseVisualStyleBackColor = true;
			//
			//SplitContainer1
			//
			this.SplitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.SplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.SplitContainer1.Location = new System.Drawing.Point(3, 3);
			this.SplitContainer1.Name = "SplitContainer1";
			//
			//SplitContainer1.Panel1
			//
			this.SplitContainer1.Panel1.Controls.Add(this.btnExportWav);
			this.SplitContainer1.Panel1.Controls.Add(this.btnAddNewSound);
			this.SplitContainer1.Panel1.Controls.Add(this.btnDeleteSound);
			this.SplitContainer1.Panel1.Controls.Add(this.btnRenameSound);
			this.SplitContainer1.Panel1.Controls.Add(this.btnCopySound);
			this.SplitContainer1.Panel1.Controls.Add(this.lvMusic);
			//
			//SplitContainer1.Panel2
			//
			this.SplitContainer1.Panel2.Controls.Add(this.numBaseOctave);
			this.SplitContainer1.Panel2.Controls.Add(this.Label11);
			this.SplitContainer1.Panel2.Controls.Add(this.numDefaultDuration);
			this.SplitContainer1.Panel2.Controls.Add(this.Label10);
			this.SplitContainer1.Panel2.Controls.Add(this.numDefaultVolume);
			this.SplitContainer1.Panel2.Controls.Add(this.Label9);
			this.SplitContainer1.Panel2.Controls.Add(this.numDefaultNoise);
			this.SplitContainer1.Panel2.Controls.Add(this.Label8);
			this.SplitContainer1.Panel2.Controls.Add(this.ToolStrip1);
			this.SplitContainer1.Panel2.Controls.Add(this.Label5);
			this.SplitContainer1.Panel2.Controls.Add(this.numAdvanceBy);
			this.SplitContainer1.Panel2.Controls.Add(this.DataGridView1);
			this.SplitContainer1.Panel2.Controls.Add(this.Label7);
			this.SplitContainer1.Panel2.Controls.Add(this.Label6);
			this.SplitContainer1.Panel2.Controls.Add(this.btnAssembly);
			this.SplitContainer1.Panel2.Controls.Add(this.numTempo);
			this.SplitContainer1.Size = new System.Drawing.Size(991, 679);
			this.SplitContainer1.SplitterDistance = 226;
			this.SplitContainer1.TabIndex = 23;
			//
			//btnExportWav
			//
			this.btnExportWav.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnExportWav.Image = (System.Drawing.Image)resources.GetObject("btnExportWav.Image");
			this.btnExportWav.Location = new System.Drawing.Point(169, 641);
			this.btnExportWav.Name = "btnExportWav";
			this.btnExportWav.Size = new System.Drawing.Size(33, 29);
			this.btnExportWav.TabIndex = 16;
			this.ToolTip1.SetToolTip(this.btnExportWav, "Export WAV file");
			this.btnExportWav.UseVisualStyleBackColor = true;
			//
			//btnAddNewSound
			//
			this.btnAddNewSound.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnAddNewSound.Image = (System.Drawing.Image)resources.GetObject("btnAddNewSound.Image");
			this.btnAddNewSound.Location = new System.Drawing.Point(13, 641);
			this.btnAddNewSound.Name = "btnAddNewSound";
			this.btnAddNewSound.Size = new System.Drawing.Size(33, 29);
			this.btnAddNewSound.TabIndex = 12;
			this.btnAddNewSound.UseVisualStyleBackColor = true;
			//
			//btnDeleteSound
			//
			this.btnDeleteSound.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnDeleteSound.Image = (System.Drawing.Image)resources.GetObject("btnDeleteSound.Image");
			this.btnDeleteSound.Location = new System.Drawing.Point(52, 641);
			this.btnDeleteSound.Name = "btnDeleteSound";
			this.btnDeleteSound.Size = new System.Drawing.Size(33, 29);
			this.btnDeleteSound.TabIndex = 13;
			this.btnDeleteSound.UseVisualStyleBackColor = true;
			//
			//btnRenameSound
			//
			this.btnRenameSound.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnRenameSound.Image = (System.Drawing.Image)resources.GetObject("btnRenameSound.Image");
			this.btnRenameSound.Location = new System.Drawing.Point(91, 641);
			this.btnRenameSound.Name = "btnRenameSound";
			this.btnRenameSound.Size = new System.Drawing.Size(33, 29);
			this.btnRenameSound.TabIndex = 14;
			this.btnRenameSound.UseVisualStyleBackColor = true;
			//
			//btnCopySound
			//
			this.btnCopySound.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnCopySound.Image = (System.Drawing.Image)resources.GetObject("btnCopySound.Image");
			this.btnCopySound.Location = new System.Drawing.Point(130, 641);
			this.btnCopySound.Name = "btnCopySound";
			this.btnCopySound.Size = new System.Drawing.Size(33, 29);
			this.btnCopySound.TabIndex = 15;
			this.btnCopySound.UseVisualStyleBackColor = true;
			//
			//lvMusic
			//
			this.lvMusic.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lvMusic.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ColumnHeader1,
			this.ColumnHeader2
		});
			this.lvMusic.HideSelection = false;
			this.lvMusic.Location = new System.Drawing.Point(3, 3);
			this.lvMusic.Name = "lvMusic";
			this.lvMusic.Size = new System.Drawing.Size(220, 632);
			this.lvMusic.TabIndex = 0;
			this.lvMusic.UseCompatibleStateImageBehavior = false;
			this.lvMusic.View = System.Windows.Forms.View.Details;
			//
			//ColumnHeader1
			//
			this.ColumnHeader1.Text = "Name";
			this.ColumnHeader1.Width = 167;
			//
			//ColumnHeader2
			//
			this.ColumnHeader2.Text = "Type";
			//
			//numBaseOctave
			//
			this.numBaseOctave.Location = new System.Drawing.Point(540, 28);
			this.numBaseOctave.Maximum = new decimal(new int[] {
			2,
			0,
			0,
			0
		});
			this.numBaseOctave.Name = "numBaseOctave";
			this.numBaseOctave.Size = new System.Drawing.Size(64, 20);
			this.numBaseOctave.TabIndex = 31;
			//
			//Label11
			//
			this.Label11.AutoSize = true;
			this.Label11.Location = new System.Drawing.Point(467, 30);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(69, 13);
			this.Label11.TabIndex = 30;
			this.Label11.Text = "Base Octave";
			//
			//numDefaultDuration
			//
			this.numDefaultDuration.Location = new System.Drawing.Point(379, 59);
			this.numDefaultDuration.Maximum = new decimal(new int[] {
			20,
			0,
			0,
			0
		});
			this.numDefaultDuration.Name = "numDefaultDuration";
			this.numDefaultDuration.Size = new System.Drawing.Size(64, 20);
			this.numDefaultDuration.TabIndex = 29;
			this.numDefaultDuration.Value = new decimal(new int[] {
			1,
			0,
			0,
			0
		});
			//
			//Label10
			//
			this.Label10.AutoSize = true;
			this.Label10.Location = new System.Drawing.Point(306, 61);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(70, 13);
			this.Label10.TabIndex = 28;
			this.Label10.Text = "Def. Duration";
			//
			//numDefaultVolume
			//
			this.numDefaultVolume.Location = new System.Drawing.Point(379, 28);
			this.numDefaultVolume.Maximum = new decimal(new int[] {
			15,
			0,
			0,
			0
		});
			this.numDefaultVolume.Name = "numDefaultVolume";
			this.numDefaultVolume.Size = new System.Drawing.Size(64, 20);
			this.numDefaultVolume.TabIndex = 27;
			this.numDefaultVolume.Value = new decimal(new int[] {
			12,
			0,
			0,
			0
		});
			//
			//Label9
			//
			this.Label9.AutoSize = true;
			this.Label9.Location = new System.Drawing.Point(306, 30);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(65, 13);
			this.Label9.TabIndex = 26;
			this.Label9.Text = "Def. Volume";
			//
			//numDefaultNoise
			//
			this.numDefaultNoise.Location = new System.Drawing.Point(219, 59);
			this.numDefaultNoise.Maximum = new decimal(new int[] {
			31,
			0,
			0,
			0
		});
			this.numDefaultNoise.Name = "numDefaultNoise";
			this.numDefaultNoise.Size = new System.Drawing.Size(64, 20);
			this.numDefaultNoise.TabIndex = 25;
			//
			//Label8
			//
			this.Label8.AutoSize = true;
			this.Label8.Location = new System.Drawing.Point(146, 61);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(57, 13);
			this.Label8.TabIndex = 24;
			this.Label8.Text = "Def. Noise";
			//
			//ToolStrip1
			//
			this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolPlay,
			this.toolStop,
			this.ToolStripDropDownButton1,
			this.toolHelp,
			this.toolAddLine,
			this.toolEditMode
		});
			this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
			this.ToolStrip1.Name = "ToolStrip1";
			this.ToolStrip1.Size = new System.Drawing.Size(761, 25);
			this.ToolStrip1.TabIndex = 23;
			this.ToolStrip1.Text = "ToolStrip1";
			//
			//toolPlay
			//
			this.toolPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolPlay.Image = (System.Drawing.Image)resources.GetObject("toolPlay.Image");
			this.toolPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolPlay.Name = "toolPlay";
			this.toolPlay.Size = new System.Drawing.Size(23, 22);
			this.toolPlay.Text = "Play";
			//
			//toolStop
			//
			this.toolStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStop.Image = (System.Drawing.Image)resources.GetObject("toolStop.Image");
			this.toolStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStop.Name = "toolStop";
			this.toolStop.Size = new System.Drawing.Size(23, 22);
			this.toolStop.Text = "Stop";
			//
			//ToolStripDropDownButton1
			//
			this.ToolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolRecord0,
			this.toolRecord1,
			this.toolRecord2
		});
			this.ToolStripDropDownButton1.Image = (System.Drawing.Image)resources.GetObject("ToolStripDropDownButton1.Image");
			this.ToolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripDropDownButton1.Name = "ToolStripDropDownButton1";
			this.ToolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
			this.ToolStripDropDownButton1.Text = "ToolStripDropDownButton1";
			//
			//toolRecord0
			//
			this.toolRecord0.Name = "toolRecord0";
			this.toolRecord0.Size = new System.Drawing.Size(133, 22);
			this.toolRecord0.Text = "Channel 0";
			//
			//toolRecord1
			//
			this.toolRecord1.Name = "toolRecord1";
			this.toolRecord1.Size = new System.Drawing.Size(133, 22);
			this.toolRecord1.Text = "Channel 1";
			//
			//toolRecord2
			//
			this.toolRecord2.Name = "toolRecord2";
			this.toolRecord2.Size = new System.Drawing.Size(133, 22);
			this.toolRecord2.Text = "Channel 2";
			//
			//toolHelp
			//
			this.toolHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolHelp.Image = (System.Drawing.Image)resources.GetObject("toolHelp.Image");
			this.toolHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolHelp.Name = "toolHelp";
			this.toolHelp.Size = new System.Drawing.Size(23, 22);
			this.toolHelp.Text = "Help";
			//
			//toolAddLine
			//
			this.toolAddLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolAddLine.Image = (System.Drawing.Image)resources.GetObject("toolAddLine.Image");
			this.toolAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolAddLine.Name = "toolAddLine";
			this.toolAddLine.Size = new System.Drawing.Size(23, 22);
			this.toolAddLine.Text = "Add Line";
			//
			//toolEditMode
			//
			this.toolEditMode.Checked = true;
			this.toolEditMode.CheckOnClick = true;
			this.toolEditMode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolEditMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolEditMode.Image = (System.Drawing.Image)resources.GetObject("toolEditMode.Image");
			this.toolEditMode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolEditMode.Name = "toolEditMode";
			this.toolEditMode.Size = new System.Drawing.Size(23, 22);
			this.toolEditMode.Text = "Edit Mode";
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(3, 30);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(40, 13);
			this.Label5.TabIndex = 1;
			this.Label5.Text = "Tempo";
			//
			//numAdvanceBy
			//
			this.numAdvanceBy.Location = new System.Drawing.Point(76, 59);
			this.numAdvanceBy.Maximum = new decimal(new int[] {
			15,
			0,
			0,
			0
		});
			this.numAdvanceBy.Name = "numAdvanceBy";
			this.numAdvanceBy.Size = new System.Drawing.Size(64, 20);
			this.numAdvanceBy.TabIndex = 21;
			this.numAdvanceBy.Value = new decimal(new int[] {
			2,
			0,
			0,
			0
		});
			//
			//DataGridView1
			//
			this.DataGridView1.AllowUserToAddRows = false;
			this.DataGridView1.AllowUserToResizeRows = false;
			this.DataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column3,
			this.Column4,
			this.Column5,
			this.Column6,
			this.Column1,
			this.Column2
		});
			this.DataGridView1.ContextMenuStrip = this.cxTracker;
			this.DataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridView1.Location = new System.Drawing.Point(6, 108);
			this.DataGridView1.Name = "DataGridView1";
			DataGridViewCellStyle16.Font = new System.Drawing.Font("Courier New", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.DataGridView1.RowsDefaultCellStyle = DataGridViewCellStyle16;
			this.DataGridView1.Size = new System.Drawing.Size(752, 568);
			this.DataGridView1.TabIndex = 11;
			//
			//Column3
			//
			this.Column3.DataPropertyName = "LineNumber";
			this.Column3.HeaderText = "Line";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			//
			//Column4
			//
			this.Column4.DataPropertyName = "Channel0";
			this.Column4.HeaderText = "Ch 0";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			this.Column4.Width = 150;
			//
			//Column5
			//
			this.Column5.DataPropertyName = "Channel1";
			this.Column5.HeaderText = "Ch 1";
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			this.Column5.Width = 150;
			//
			//Column6
			//
			this.Column6.DataPropertyName = "Channel2";
			this.Column6.HeaderText = "Ch 2";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			this.Column6.Width = 150;
			//
			//Column1
			//
			this.Column1.HeaderText = "MyBtn";
			this.Column1.Name = "Column1";
			this.Column1.Text = "Push Me";
			this.Column1.Width = 20;
			//
			//Column2
			//
			this.Column2.HeaderText = "Column2";
			this.Column2.Image = (System.Drawing.Image)resources.GetObject("Column2.Image");
			this.Column2.Name = "Column2";
			//
			//cxTracker
			//
			this.cxTracker.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolStripMenuItem1,
			this.ToolStripSeparator2,
			this.CutToolStripMenuItem,
			this.CopyToolStripMenuItem,
			this.PasteToolStripMenuItem,
			this.DeleteRowToolStripMenuItem,
			this.InsertRowToolStripMenuItem,
			this.ToolStripSeparator1,
			this.InsertCellToolStripMenuItem,
			this.DeleteCellToolStripMenuItem
		});
			this.cxTracker.Name = "cxTracker";
			this.cxTracker.Size = new System.Drawing.Size(141, 192);
			//
			//ToolStripMenuItem1
			//
			this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
			this.ToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
			this.ToolStripMenuItem1.Text = "Play Row";
			//
			//ToolStripSeparator2
			//
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new System.Drawing.Size(137, 6);
			//
			//CutToolStripMenuItem
			//
			this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
			this.CutToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.CutToolStripMenuItem.Text = "Cut";
			//
			//CopyToolStripMenuItem
			//
			this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
			this.CopyToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.CopyToolStripMenuItem.Text = "Copy";
			//
			//PasteToolStripMenuItem
			//
			this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
			this.PasteToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.PasteToolStripMenuItem.Text = "Paste";
			//
			//DeleteRowToolStripMenuItem
			//
			this.DeleteRowToolStripMenuItem.Name = "DeleteRowToolStripMenuItem";
			this.DeleteRowToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.DeleteRowToolStripMenuItem.Text = "Delete Row";
			//
			//InsertRowToolStripMenuItem
			//
			this.InsertRowToolStripMenuItem.Name = "InsertRowToolStripMenuItem";
			this.InsertRowToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.InsertRowToolStripMenuItem.Text = "Insert Row";
			//
			//ToolStripSeparator1
			//
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new System.Drawing.Size(137, 6);
			//
			//InsertCellToolStripMenuItem
			//
			this.InsertCellToolStripMenuItem.Name = "InsertCellToolStripMenuItem";
			this.InsertCellToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.InsertCellToolStripMenuItem.Text = "Insert Cell";
			//
			//DeleteCellToolStripMenuItem
			//
			this.DeleteCellToolStripMenuItem.Name = "DeleteCellToolStripMenuItem";
			this.DeleteCellToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.DeleteCellToolStripMenuItem.Text = "Delete Cell";
			//
			//Label7
			//
			this.Label7.AutoSize = true;
			this.Label7.Location = new System.Drawing.Point(3, 61);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(67, 13);
			this.Label7.TabIndex = 20;
			this.Label7.Text = "Advance by:";
			//
			//Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(146, 30);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(137, 13);
			this.Label6.TabIndex = 12;
			this.Label6.Text = "1/100s of a second per line";
			//
			//btnAssembly
			//
			this.btnAssembly.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnAssembly.Location = new System.Drawing.Point(683, 28);
			this.btnAssembly.Name = "btnAssembly";
			this.btnAssembly.Size = new System.Drawing.Size(75, 23);
			this.btnAssembly.TabIndex = 18;
			this.btnAssembly.Text = "Assembly";
			this.btnAssembly.UseVisualStyleBackColor = true;
			//
			//numTempo
			//
			this.numTempo.Location = new System.Drawing.Point(76, 28);
			this.numTempo.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0
		});
			this.numTempo.Name = "numTempo";
			this.numTempo.Size = new System.Drawing.Size(64, 20);
			this.numTempo.TabIndex = 17;
			this.numTempo.Value = new decimal(new int[] {
			10,
			0,
			0,
			0
		});
			//
			//TabSFX
			//
			this.TabSFX.Controls.Add(this.Label12);
			this.TabSFX.Controls.Add(this.numHardPeriod);
			this.TabSFX.Controls.Add(this.cbxHardEnvs);
			this.TabSFX.Controls.Add(this.Label1);
			this.TabSFX.Controls.Add(this.numVolume);
			this.TabSFX.Controls.Add(this.Button1);
			this.TabSFX.Controls.Add(this.Label4);
			this.TabSFX.Controls.Add(this.numNoise);
			this.TabSFX.Controls.Add(this.Label3);
			this.TabSFX.Controls.Add(this.numDuration);
			this.TabSFX.Controls.Add(this.Label2);
			this.TabSFX.Controls.Add(this.numTone);
			this.TabSFX.Controls.Add(this.btnPlayVoice);
			this.TabSFX.Location = new System.Drawing.Point(4, 22);
			this.TabSFX.Name = "TabSFX";
			this.TabSFX.Size = new System.Drawing.Size(997, 685);
			this.TabSFX.TabIndex = 2;
			this.TabSFX.Text = "Envelopes";
			this.TabSFX.UseVisualStyleBackColor = true;
			//
			//Label12
			//
			this.Label12.AutoSize = true;
			this.Label12.Location = new System.Drawing.Point(153, 144);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(82, 13);
			this.Label12.TabIndex = 12;
			this.Label12.Text = "HardEnv Period";
			//
			//numHardPeriod
			//
			this.numHardPeriod.Location = new System.Drawing.Point(259, 142);
			this.numHardPeriod.Maximum = new decimal(new int[] {
			6000,
			0,
			0,
			0
		});
			this.numHardPeriod.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0
		});
			this.numHardPeriod.Name = "numHardPeriod";
			this.numHardPeriod.Size = new System.Drawing.Size(68, 20);
			this.numHardPeriod.TabIndex = 11;
			this.numHardPeriod.Value = new decimal(new int[] {
			15,
			0,
			0,
			0
		});
			//
			//cbxHardEnvs
			//
			this.cbxHardEnvs.DisplayMember = "Key";
			this.cbxHardEnvs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxHardEnvs.FormattingEnabled = true;
			this.cbxHardEnvs.Location = new System.Drawing.Point(156, 109);
			this.cbxHardEnvs.Name = "cbxHardEnvs";
			this.cbxHardEnvs.Size = new System.Drawing.Size(330, 21);
			this.cbxHardEnvs.TabIndex = 10;
			this.cbxHardEnvs.ValueMember = "Value";
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(3, 112);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(42, 13);
			this.Label1.TabIndex = 9;
			this.Label1.Text = "Volume";
			//
			//numVolume
			//
			this.numVolume.Location = new System.Drawing.Point(69, 110);
			this.numVolume.Maximum = new decimal(new int[] {
			15,
			0,
			0,
			0
		});
			this.numVolume.Name = "numVolume";
			this.numVolume.Size = new System.Drawing.Size(68, 20);
			this.numVolume.TabIndex = 8;
			this.numVolume.Value = new decimal(new int[] {
			15,
			0,
			0,
			0
		});
			//
			//Button1
			//
			this.Button1.Location = new System.Drawing.Point(9, 232);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(199, 23);
			this.Button1.TabIndex = 7;
			this.Button1.Text = "Array Allocation Test";
			this.Button1.UseVisualStyleBackColor = true;
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(3, 79);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(34, 13);
			this.Label4.TabIndex = 6;
			this.Label4.Text = "Noise";
			//
			//numNoise
			//
			this.numNoise.Location = new System.Drawing.Point(69, 77);
			this.numNoise.Maximum = new decimal(new int[] {
			31,
			0,
			0,
			0
		});
			this.numNoise.Name = "numNoise";
			this.numNoise.Size = new System.Drawing.Size(68, 20);
			this.numNoise.TabIndex = 5;
			this.numNoise.Value = new decimal(new int[] {
			10,
			0,
			0,
			0
		});
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(3, 47);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(47, 13);
			this.Label3.TabIndex = 4;
			this.Label3.Text = "Duration";
			//
			//numDuration
			//
			this.numDuration.Location = new System.Drawing.Point(69, 45);
			this.numDuration.Maximum = new decimal(new int[] {
			4095,
			0,
			0,
			0
		});
			this.numDuration.Name = "numDuration";
			this.numDuration.Size = new System.Drawing.Size(68, 20);
			this.numDuration.TabIndex = 3;
			this.numDuration.Value = new decimal(new int[] {
			200,
			0,
			0,
			0
		});
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(3, 18);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(32, 13);
			this.Label2.TabIndex = 2;
			this.Label2.Text = "Tone";
			//
			//numTone
			//
			this.numTone.Location = new System.Drawing.Point(69, 16);
			this.numTone.Maximum = new decimal(new int[] {
			4095,
			0,
			0,
			0
		});
			this.numTone.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0
		});
			this.numTone.Name = "numTone";
			this.numTone.Size = new System.Drawing.Size(68, 20);
			this.numTone.TabIndex = 1;
			this.numTone.Value = new decimal(new int[] {
			200,
			0,
			0,
			0
		});
			//
			//btnPlayVoice
			//
			this.btnPlayVoice.Location = new System.Drawing.Point(6, 193);
			this.btnPlayVoice.Name = "btnPlayVoice";
			this.btnPlayVoice.Size = new System.Drawing.Size(75, 23);
			this.btnPlayVoice.TabIndex = 0;
			this.btnPlayVoice.Text = "Play";
			this.btnPlayVoice.UseVisualStyleBackColor = true;
			//
			//bwMusicPlayer
			//
			this.bwMusicPlayer.WorkerSupportsCancellation = true;
			//
			//StatusStrip1
			//
			this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusSFXWarning
		});
			this.StatusStrip1.Location = new System.Drawing.Point(0, 726);
			this.StatusStrip1.Name = "StatusStrip1";
			this.StatusStrip1.Size = new System.Drawing.Size(1029, 22);
			this.StatusStrip1.TabIndex = 1;
			this.StatusStrip1.Text = "StatusStrip1";
			//
			//statusSFXWarning
			//
			this.statusSFXWarning.Image = (System.Drawing.Image)resources.GetObject("statusSFXWarning.Image");
			this.statusSFXWarning.Name = "statusSFXWarning";
			this.statusSFXWarning.Size = new System.Drawing.Size(83, 17);
			this.statusSFXWarning.Text = "SFX too long";
			this.statusSFXWarning.Visible = false;
			//
			//SaveFileDialog1
			//
			this.SaveFileDialog1.DefaultExt = "wav";
			//
			//SoundFrm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1029, 748);
			this.Controls.Add(this.StatusStrip1);
			this.Controls.Add(this.TabControl1);
			this.KeyPreview = true;
			this.Name = "SoundFrm";
			this.Text = "Sound Editor";
			this.TabControl1.ResumeLayout(false);
			this.tabMusic.ResumeLayout(false);
			this.SplitContainer1.Panel1.ResumeLayout(false);
			this.SplitContainer1.Panel2.ResumeLayout(false);
			this.SplitContainer1.Panel2.PerformLayout();
			this.SplitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.numBaseOctave).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numDefaultDuration).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numDefaultVolume).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numDefaultNoise).EndInit();
			this.ToolStrip1.ResumeLayout(false);
			this.ToolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numAdvanceBy).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DataGridView1).EndInit();
			this.cxTracker.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.numTempo).EndInit();
			this.TabSFX.ResumeLayout(false);
			this.TabSFX.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numHardPeriod).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numVolume).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numNoise).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numDuration).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numTone).EndInit();
			this.StatusStrip1.ResumeLayout(false);
			this.StatusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.TabControl _TabControl1;

		internal virtual System.Windows.Forms.TabControl TabControl1
		{
			get { return _TabControl1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TabControl1 = value; }
		}
		private System.Windows.Forms.TabPage _TabSFX;

		internal virtual System.Windows.Forms.TabPage TabSFX
		{
			get { return _TabSFX; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TabSFX = value; }
		}
		private System.Windows.Forms.TabPage _tabMusic;

		internal virtual System.Windows.Forms.TabPage tabMusic
		{
			get { return _tabMusic; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _tabMusic = value; }
		}
		private System.Windows.Forms.Button _btnPlayVoice;

		internal virtual System.Windows.Forms.Button btnPlayVoice
		{
			get { return _btnPlayVoice; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = Button1_Click;
				if (_btnPlayVoice != null)
				{
					_btnPlayVoice.Click -= value_Click;
				}
				_btnPlayVoice = value;
				if (_btnPlayVoice != null)
				{
					_btnPlayVoice.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.Label _Label3;

		internal virtual System.Windows.Forms.Label Label3
		{
			get { return _Label3; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}
		private System.Windows.Forms.NumericUpDown _numDuration;

		internal virtual System.Windows.Forms.NumericUpDown numDuration
		{
			get { return _numDuration; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _numDuration = value; }
		}
		private System.Windows.Forms.Label _Label2;

		internal virtual System.Windows.Forms.Label Label2
		{
			get { return _Label2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}
		private System.Windows.Forms.NumericUpDown _numTone;

		internal virtual System.Windows.Forms.NumericUpDown numTone
		{
			get { return _numTone; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _numTone = value; }
		}
		private System.Windows.Forms.Label _Label4;

		internal virtual System.Windows.Forms.Label Label4
		{
			get { return _Label4; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label4 = value; }
		}
		private System.Windows.Forms.NumericUpDown _numNoise;

		internal virtual System.Windows.Forms.NumericUpDown numNoise
		{
			get { return _numNoise; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _numNoise = value; }
		}
		private System.Windows.Forms.Button _Button1;

		internal virtual System.Windows.Forms.Button Button1
		{
			get { return _Button1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = Button1_Click_1;
				if (_Button1 != null)
				{
					_Button1.Click -= value_Click;
				}
				_Button1 = value;
				if (_Button1 != null)
				{
					_Button1.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.Label _Label5;

		internal virtual System.Windows.Forms.Label Label5
		{
			get { return _Label5; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label5 = value; }
		}
		private System.Windows.Forms.Label _Label1;

		internal virtual System.Windows.Forms.Label Label1
		{
			get { return _Label1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		private System.Windows.Forms.NumericUpDown _numVolume;

		internal virtual System.Windows.Forms.NumericUpDown numVolume
		{
			get { return _numVolume; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _numVolume = value; }
		}
		private System.Windows.Forms.DataGridView _DataGridView1;

		internal virtual System.Windows.Forms.DataGridView DataGridView1
		{
			get { return _DataGridView1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.Windows.Forms.DataGridViewCellEventHandler value_CellClick = DataGridView1_CellClick;
				System.Windows.Forms.DataGridViewCellMouseEventHandler value_CellMouseDown = DataGridView1_CellMouseDown;
				System.Windows.Forms.KeyEventHandler value_KeyDown = DataGridView1_KeyDown;
				System.Windows.Forms.DataGridViewCellEventHandler value_RowEnter = DataGridView1_RowEnter;
				if (_DataGridView1 != null)
				{
					_DataGridView1.CellClick -= value_CellClick;
					_DataGridView1.CellMouseDown -= value_CellMouseDown;
					_DataGridView1.KeyDown -= value_KeyDown;
					_DataGridView1.RowEnter -= value_RowEnter;
				}
				_DataGridView1 = value;
				if (_DataGridView1 != null)
				{
					_DataGridView1.CellClick += value_CellClick;
					_DataGridView1.CellMouseDown += value_CellMouseDown;
					_DataGridView1.KeyDown += value_KeyDown;
					_DataGridView1.RowEnter += value_RowEnter;
				}
			}
		}
		private System.Windows.Forms.Label _Label6;

		internal virtual System.Windows.Forms.Label Label6
		{
			get { return _Label6; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label6 = value; }
		}
		private System.Windows.Forms.NumericUpDown _numTempo;

		internal virtual System.Windows.Forms.NumericUpDown numTempo
		{
			get { return _numTempo; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_ValueChanged = NumericUpDown1_ValueChanged;
				if (_numTempo != null)
				{
					_numTempo.ValueChanged -= value_ValueChanged;
				}
				_numTempo = value;
				if (_numTempo != null)
				{
					_numTempo.ValueChanged += value_ValueChanged;
				}
			}
		}
		private System.Windows.Forms.ContextMenuStrip _cxTracker;

		internal virtual System.Windows.Forms.ContextMenuStrip cxTracker
		{
			get { return _cxTracker; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _cxTracker = value; }
		}
		private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem1;

		internal virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem1
		{
			get { return _ToolStripMenuItem1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ToolStripMenuItem1 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator2;

		internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator2
		{
			get { return _ToolStripSeparator2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator2 = value; }
		}
		private System.Windows.Forms.ToolStripMenuItem _CutToolStripMenuItem;

		internal virtual System.Windows.Forms.ToolStripMenuItem CutToolStripMenuItem
		{
			get { return _CutToolStripMenuItem; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _CutToolStripMenuItem = value; }
		}
		private System.Windows.Forms.ToolStripMenuItem _CopyToolStripMenuItem;

		internal virtual System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem
		{
			get { return _CopyToolStripMenuItem; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _CopyToolStripMenuItem = value; }
		}
		private System.Windows.Forms.ToolStripMenuItem _PasteToolStripMenuItem;

		internal virtual System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem
		{
			get { return _PasteToolStripMenuItem; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _PasteToolStripMenuItem = value; }
		}
		private System.Windows.Forms.ToolStripMenuItem _DeleteRowToolStripMenuItem;

		internal virtual System.Windows.Forms.ToolStripMenuItem DeleteRowToolStripMenuItem
		{
			get { return _DeleteRowToolStripMenuItem; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = DeleteRowToolStripMenuItem_Click;
				if (_DeleteRowToolStripMenuItem != null)
				{
					_DeleteRowToolStripMenuItem.Click -= value_Click;
				}
				_DeleteRowToolStripMenuItem = value;
				if (_DeleteRowToolStripMenuItem != null)
				{
					_DeleteRowToolStripMenuItem.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator1;

		internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator1
		{
			get { return _ToolStripSeparator1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator1 = value; }
		}
		private System.ComponentModel.BackgroundWorker _bwMusicPlayer;

		internal virtual System.ComponentModel.BackgroundWorker bwMusicPlayer
		{
			get { return _bwMusicPlayer; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _bwMusicPlayer = value; }
		}
		private System.Windows.Forms.Button _btnAssembly;

		internal virtual System.Windows.Forms.Button btnAssembly
		{
			get { return _btnAssembly; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = btnAssembly_Click;
				if (_btnAssembly != null)
				{
					_btnAssembly.Click -= value_Click;
				}
				_btnAssembly = value;
				if (_btnAssembly != null)
				{
					_btnAssembly.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.Label _Label7;

		internal virtual System.Windows.Forms.Label Label7
		{
			get { return _Label7; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label7 = value; }
		}
		private System.Windows.Forms.NumericUpDown _numAdvanceBy;

		internal virtual System.Windows.Forms.NumericUpDown numAdvanceBy
		{
			get { return _numAdvanceBy; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _numAdvanceBy = value; }
		}
		private System.Windows.Forms.SplitContainer _SplitContainer1;

		internal virtual System.Windows.Forms.SplitContainer SplitContainer1
		{
			get { return _SplitContainer1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _SplitContainer1 = value; }
		}
		private System.Windows.Forms.ListView _lvMusic;

		internal virtual System.Windows.Forms.ListView lvMusic
		{
			get { return _lvMusic; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_SelectedIndexChanged = lvMusic_SelectedIndexChanged;
				if (_lvMusic != null)
				{
					_lvMusic.SelectedIndexChanged -= value_SelectedIndexChanged;
				}
				_lvMusic = value;
				if (_lvMusic != null)
				{
					_lvMusic.SelectedIndexChanged += value_SelectedIndexChanged;
				}
			}
		}
		private System.Windows.Forms.ColumnHeader _ColumnHeader1;

		internal virtual System.Windows.Forms.ColumnHeader ColumnHeader1
		{
			get { return _ColumnHeader1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ColumnHeader1 = value; }
		}
		private System.Windows.Forms.ToolStrip _ToolStrip1;

		internal virtual System.Windows.Forms.ToolStrip ToolStrip1
		{
			get { return _ToolStrip1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ToolStrip1 = value; }
		}
		private System.Windows.Forms.ToolStripButton _toolPlay;

		internal virtual System.Windows.Forms.ToolStripButton toolPlay
		{
			get { return _toolPlay; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = btnPlay_Click;
				if (_toolPlay != null)
				{
					_toolPlay.Click -= value_Click;
				}
				_toolPlay = value;
				if (_toolPlay != null)
				{
					_toolPlay.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton _toolStop;

		internal virtual System.Windows.Forms.ToolStripButton toolStop
		{
			get { return _toolStop; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = toolStop_Click;
				if (_toolStop != null)
				{
					_toolStop.Click -= value_Click;
				}
				_toolStop = value;
				if (_toolStop != null)
				{
					_toolStop.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripDropDownButton _ToolStripDropDownButton1;

		internal virtual System.Windows.Forms.ToolStripDropDownButton ToolStripDropDownButton1
		{
			get { return _ToolStripDropDownButton1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ToolStripDropDownButton1 = value; }
		}
		private System.Windows.Forms.ToolStripMenuItem _toolRecord0;

		internal virtual System.Windows.Forms.ToolStripMenuItem toolRecord0
		{
			get { return _toolRecord0; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = btnRecord0_Click;
				if (_toolRecord0 != null)
				{
					_toolRecord0.Click -= value_Click;
				}
				_toolRecord0 = value;
				if (_toolRecord0 != null)
				{
					_toolRecord0.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _toolRecord1;

		internal virtual System.Windows.Forms.ToolStripMenuItem toolRecord1
		{
			get { return _toolRecord1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = btnRecord1_Click;
				if (_toolRecord1 != null)
				{
					_toolRecord1.Click -= value_Click;
				}
				_toolRecord1 = value;
				if (_toolRecord1 != null)
				{
					_toolRecord1.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _toolRecord2;

		internal virtual System.Windows.Forms.ToolStripMenuItem toolRecord2
		{
			get { return _toolRecord2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = btnRecord2_Click;
				if (_toolRecord2 != null)
				{
					_toolRecord2.Click -= value_Click;
				}
				_toolRecord2 = value;
				if (_toolRecord2 != null)
				{
					_toolRecord2.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton _toolHelp;

		internal virtual System.Windows.Forms.ToolStripButton toolHelp
		{
			get { return _toolHelp; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = btnShowKeyboard_Click;
				if (_toolHelp != null)
				{
					_toolHelp.Click -= value_Click;
				}
				_toolHelp = value;
				if (_toolHelp != null)
				{
					_toolHelp.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.NumericUpDown _numDefaultNoise;

		internal virtual System.Windows.Forms.NumericUpDown numDefaultNoise
		{
			get { return _numDefaultNoise; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _numDefaultNoise = value; }
		}
		private System.Windows.Forms.Label _Label8;

		internal virtual System.Windows.Forms.Label Label8
		{
			get { return _Label8; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label8 = value; }
		}
		private System.Windows.Forms.NumericUpDown _numDefaultDuration;

		internal virtual System.Windows.Forms.NumericUpDown numDefaultDuration
		{
			get { return _numDefaultDuration; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _numDefaultDuration = value; }
		}
		private System.Windows.Forms.Label _Label10;

		internal virtual System.Windows.Forms.Label Label10
		{
			get { return _Label10; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label10 = value; }
		}
		private System.Windows.Forms.NumericUpDown _numDefaultVolume;

		internal virtual System.Windows.Forms.NumericUpDown numDefaultVolume
		{
			get { return _numDefaultVolume; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _numDefaultVolume = value; }
		}
		private System.Windows.Forms.Label _Label9;

		internal virtual System.Windows.Forms.Label Label9
		{
			get { return _Label9; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label9 = value; }
		}
		private System.Windows.Forms.ToolStripButton _toolAddLine;

		internal virtual System.Windows.Forms.ToolStripButton toolAddLine
		{
			get { return _toolAddLine; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = btnAddLine_Click;
				if (_toolAddLine != null)
				{
					_toolAddLine.Click -= value_Click;
				}
				_toolAddLine = value;
				if (_toolAddLine != null)
				{
					_toolAddLine.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.Button _btnAddNewSound;

		internal virtual System.Windows.Forms.Button btnAddNewSound
		{
			get { return _btnAddNewSound; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = btnAddNewSound_Click;
				if (_btnAddNewSound != null)
				{
					_btnAddNewSound.Click -= value_Click;
				}
				_btnAddNewSound = value;
				if (_btnAddNewSound != null)
				{
					_btnAddNewSound.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.Button _btnDeleteSound;

		internal virtual System.Windows.Forms.Button btnDeleteSound
		{
			get { return _btnDeleteSound; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _btnDeleteSound = value; }
		}
		private System.Windows.Forms.Button _btnRenameSound;

		internal virtual System.Windows.Forms.Button btnRenameSound
		{
			get { return _btnRenameSound; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = btnRenameSound_Click;
				if (_btnRenameSound != null)
				{
					_btnRenameSound.Click -= value_Click;
				}
				_btnRenameSound = value;
				if (_btnRenameSound != null)
				{
					_btnRenameSound.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.Button _btnCopySound;

		internal virtual System.Windows.Forms.Button btnCopySound
		{
			get { return _btnCopySound; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _btnCopySound = value; }
		}
		private System.Windows.Forms.StatusStrip _StatusStrip1;

		internal virtual System.Windows.Forms.StatusStrip StatusStrip1
		{
			get { return _StatusStrip1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _StatusStrip1 = value; }
		}
		private System.Windows.Forms.ToolStripStatusLabel _statusSFXWarning;

		internal virtual System.Windows.Forms.ToolStripStatusLabel statusSFXWarning
		{
			get { return _statusSFXWarning; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _statusSFXWarning = value; }
		}
		private System.Windows.Forms.ToolStripButton _toolEditMode;

		internal virtual System.Windows.Forms.ToolStripButton toolEditMode
		{
			get { return _toolEditMode; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _toolEditMode = value; }
		}
		private System.Windows.Forms.DataGridViewTextBoxColumn _Column3;

		internal virtual System.Windows.Forms.DataGridViewTextBoxColumn Column3
		{
			get { return _Column3; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Column3 = value; }
		}
		private System.Windows.Forms.DataGridViewTextBoxColumn _Column4;

		internal virtual System.Windows.Forms.DataGridViewTextBoxColumn Column4
		{
			get { return _Column4; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Column4 = value; }
		}
		private System.Windows.Forms.DataGridViewTextBoxColumn _Column5;

		internal virtual System.Windows.Forms.DataGridViewTextBoxColumn Column5
		{
			get { return _Column5; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Column5 = value; }
		}
		private System.Windows.Forms.DataGridViewTextBoxColumn _Column6;

		internal virtual System.Windows.Forms.DataGridViewTextBoxColumn Column6
		{
			get { return _Column6; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Column6 = value; }
		}
		private System.Windows.Forms.DataGridViewButtonColumn _Column1;

		internal virtual System.Windows.Forms.DataGridViewButtonColumn Column1
		{
			get { return _Column1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Column1 = value; }
		}
		private System.Windows.Forms.DataGridViewImageColumn _Column2;

		internal virtual System.Windows.Forms.DataGridViewImageColumn Column2
		{
			get { return _Column2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Column2 = value; }
		}
		private System.Windows.Forms.ColumnHeader _ColumnHeader2;

		internal virtual System.Windows.Forms.ColumnHeader ColumnHeader2
		{
			get { return _ColumnHeader2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ColumnHeader2 = value; }
		}
		private System.Windows.Forms.NumericUpDown _numBaseOctave;

		internal virtual System.Windows.Forms.NumericUpDown numBaseOctave
		{
			get { return _numBaseOctave; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _numBaseOctave = value; }
		}
		private System.Windows.Forms.Label _Label11;

		internal virtual System.Windows.Forms.Label Label11
		{
			get { return _Label11; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label11 = value; }
		}
		private System.Windows.Forms.ToolStripMenuItem _InsertRowToolStripMenuItem;

		internal virtual System.Windows.Forms.ToolStripMenuItem InsertRowToolStripMenuItem
		{
			get { return _InsertRowToolStripMenuItem; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = InsertRowToolStripMenuItem_Click;
				if (_InsertRowToolStripMenuItem != null)
				{
					_InsertRowToolStripMenuItem.Click -= value_Click;
				}
				_InsertRowToolStripMenuItem = value;
				if (_InsertRowToolStripMenuItem != null)
				{
					_InsertRowToolStripMenuItem.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _InsertCellToolStripMenuItem;

		internal virtual System.Windows.Forms.ToolStripMenuItem InsertCellToolStripMenuItem
		{
			get { return _InsertCellToolStripMenuItem; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = InsertCellToolStripMenuItem_Click;
				if (_InsertCellToolStripMenuItem != null)
				{
					_InsertCellToolStripMenuItem.Click -= value_Click;
				}
				_InsertCellToolStripMenuItem = value;
				if (_InsertCellToolStripMenuItem != null)
				{
					_InsertCellToolStripMenuItem.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _DeleteCellToolStripMenuItem;

		internal virtual System.Windows.Forms.ToolStripMenuItem DeleteCellToolStripMenuItem
		{
			get { return _DeleteCellToolStripMenuItem; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DeleteCellToolStripMenuItem = value; }
		}
		private System.Windows.Forms.Button _btnExportWav;

		internal virtual System.Windows.Forms.Button btnExportWav
		{
			get { return _btnExportWav; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value_Click = btnExportWav_Click;
				if (_btnExportWav != null)
				{
					_btnExportWav.Click -= value_Click;
				}
				_btnExportWav = value;
				if (_btnExportWav != null)
				{
					_btnExportWav.Click += value_Click;
				}
			}
		}
		private System.Windows.Forms.ToolTip _ToolTip1;

		internal virtual System.Windows.Forms.ToolTip ToolTip1
		{
			get { return _ToolTip1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ToolTip1 = value; }
		}
		private System.Windows.Forms.SaveFileDialog _SaveFileDialog1;

		internal virtual System.Windows.Forms.SaveFileDialog SaveFileDialog1
		{
			get { return _SaveFileDialog1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _SaveFileDialog1 = value; }
		}
		private System.Windows.Forms.ComboBox _cbxHardEnvs;

		internal virtual System.Windows.Forms.ComboBox cbxHardEnvs
		{
			get { return _cbxHardEnvs; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _cbxHardEnvs = value; }
		}
		private System.Windows.Forms.Label _Label12;

		internal virtual System.Windows.Forms.Label Label12
		{
			get { return _Label12; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label12 = value; }
		}
		private System.Windows.Forms.NumericUpDown _numHardPeriod;

		internal virtual System.Windows.Forms.NumericUpDown numHardPeriod
		{
			get { return _numHardPeriod; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _numHardPeriod = value; }
		}
		#endregion
	}

}
