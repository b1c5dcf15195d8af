using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;

namespace TELBEVAN
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : BaseForm
    {
        private IContainer components;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(Form1));
            ToolStrip1 = new ToolStrip();
            NewToolStripButton = new ToolStripButton();
            toolOpen = new ToolStripButton();
            btnOpenRecent = new ToolStripDropDownButton();
            toolSave = new ToolStripButton();
            btnSaveAs = new ToolStripButton();
            toolGenerateAssembly = new ToolStripButton();
            toolShowGridlines = new ToolStripButton();
            ToolStripSeparator1 = new ToolStripSeparator();
            btnOutputFormat = new ToolStripDropDownButton();
            menuModes = new ToolStripDropDownButton();
            menuPalette = new ToolStripDropDownButton();
            ToolStripButton1 = new ToolStripButton();
            toolImportImage = new ToolStripButton();
            btnAbout = new ToolStripButton();
            btnAnimationPreview = new ToolStripButton();
            ToolStripSeparator3 = new ToolStripSeparator();
            btnLevelDesigner = new ToolStripButton();
            ToolStripDropDownButton2 = new ToolStripDropDownButton();
            menuToolsPlatformSpecific = new ToolStripMenuItem();
            ToolStripSeparator5 = new ToolStripSeparator();
            menuExportPNG = new ToolStripMenuItem();
            ToolStripSeparator4 = new ToolStripSeparator();
            menuOptions = new ToolStripMenuItem();
            ToolTip1 = new ToolTip(components);
            SaveFileDialog1 = new SaveFileDialog();
            OpenFileDialog1 = new OpenFileDialog();
            SplitContainer1 = new SplitContainer();
            SpriteListView1 = new TELBEVANListView();
            SpriteDesigner1 = new SpriteDesigner();
            OpenFileDialogImage = new OpenFileDialog();
            SaveFileDialogPNG = new SaveFileDialog();
            StatusStrip1 = new StatusStrip();
            lblStatusStrip = new ToolStripStatusLabel();
            lblCurrentCoords = new ToolStripStatusLabel();
            btnNewVersionAvail = new ToolStripButton();
            ToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SplitContainer1).BeginInit();
            SplitContainer1.Panel1.SuspendLayout();
            SplitContainer1.Panel2.SuspendLayout();
            SplitContainer1.SuspendLayout();
            StatusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // ToolStrip1
            // 
            ToolStrip1.Items.AddRange(new ToolStripItem[] { NewToolStripButton, toolOpen, btnOpenRecent, toolSave, btnSaveAs, toolGenerateAssembly, toolShowGridlines, ToolStripSeparator1, btnOutputFormat, menuModes, menuPalette, ToolStripButton1, toolImportImage, btnAbout, btnAnimationPreview, ToolStripSeparator3, btnLevelDesigner, ToolStripDropDownButton2, btnNewVersionAvail });
            ToolStrip1.Location = new Point(0, 0);
            ToolStrip1.Name = "ToolStrip1";
            ToolStrip1.Size = new Size(889, 25);
            ToolStrip1.TabIndex = 2;
            ToolStrip1.Text = "About";
            // 
            // NewToolStripButton
            // 
            NewToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            NewToolStripButton.Image = (Image)resources.GetObject("NewToolStripButton.Image");
            NewToolStripButton.ImageTransparentColor = Color.Magenta;
            NewToolStripButton.Name = "NewToolStripButton";
            NewToolStripButton.Size = new Size(23, 22);
            NewToolStripButton.Text = "New SpriteSet";
            // 
            // toolOpen
            // 
            toolOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolOpen.Image = (Image)resources.GetObject("toolOpen.Image");
            toolOpen.ImageTransparentColor = Color.Magenta;
            toolOpen.Name = "toolOpen";
            toolOpen.Size = new Size(23, 22);
            toolOpen.Text = "&Open";
            // 
            // btnOpenRecent
            // 
            btnOpenRecent.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnOpenRecent.Image = (Image)resources.GetObject("btnOpenRecent.Image");
            btnOpenRecent.ImageTransparentColor = Color.Magenta;
            btnOpenRecent.Name = "btnOpenRecent";
            btnOpenRecent.Size = new Size(29, 22);
            btnOpenRecent.Text = "ToolStripDropDownButton1";
            btnOpenRecent.ToolTipText = "Open recent";
            // 
            // toolSave
            // 
            toolSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolSave.Enabled = false;
            toolSave.Image = (Image)resources.GetObject("toolSave.Image");
            toolSave.ImageTransparentColor = Color.Magenta;
            toolSave.Name = "toolSave";
            toolSave.Size = new Size(23, 22);
            toolSave.Text = "&Save";
            // 
            // btnSaveAs
            // 
            btnSaveAs.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnSaveAs.Enabled = false;
            btnSaveAs.Image = (Image)resources.GetObject("btnSaveAs.Image");
            btnSaveAs.ImageTransparentColor = Color.Magenta;
            btnSaveAs.Name = "btnSaveAs";
            btnSaveAs.Size = new Size(23, 22);
            btnSaveAs.Text = "Save As...";
            // 
            // toolGenerateAssembly
            // 
            toolGenerateAssembly.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolGenerateAssembly.Enabled = false;
            toolGenerateAssembly.Image = (Image)resources.GetObject("toolGenerateAssembly.Image");
            toolGenerateAssembly.ImageTransparentColor = Color.Magenta;
            toolGenerateAssembly.Name = "toolGenerateAssembly";
            toolGenerateAssembly.Size = new Size(23, 22);
            toolGenerateAssembly.Text = "Export to output language";
            // 
            // toolShowGridlines
            // 
            toolShowGridlines.Checked = true;
            toolShowGridlines.CheckOnClick = true;
            toolShowGridlines.CheckState = CheckState.Checked;
            toolShowGridlines.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolShowGridlines.Image = (Image)resources.GetObject("toolShowGridlines.Image");
            toolShowGridlines.ImageTransparentColor = Color.Magenta;
            toolShowGridlines.Name = "toolShowGridlines";
            toolShowGridlines.Size = new Size(23, 22);
            toolShowGridlines.Text = "Show Gridlines";
            // 
            // ToolStripSeparator1
            // 
            ToolStripSeparator1.Name = "ToolStripSeparator1";
            ToolStripSeparator1.Size = new Size(6, 25);
            // 
            // btnOutputFormat
            // 
            btnOutputFormat.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnOutputFormat.Image = (Image)resources.GetObject("btnOutputFormat.Image");
            btnOutputFormat.ImageTransparentColor = Color.Magenta;
            btnOutputFormat.Name = "btnOutputFormat";
            btnOutputFormat.Size = new Size(29, 22);
            btnOutputFormat.Text = "ToolStripDropDownButton1";
            btnOutputFormat.ToolTipText = "Output format";
            // 
            // menuModes
            // 
            menuModes.DisplayStyle = ToolStripItemDisplayStyle.Image;
            menuModes.Image = (Image)resources.GetObject("menuModes.Image");
            menuModes.ImageTransparentColor = Color.Magenta;
            menuModes.Name = "menuModes";
            menuModes.Size = new Size(29, 22);
            menuModes.Text = "ToolStripDropDownButton1";
            menuModes.ToolTipText = "Mode";
            // 
            // menuPalette
            // 
            menuPalette.DisplayStyle = ToolStripItemDisplayStyle.Image;
            menuPalette.Image = (Image)resources.GetObject("menuPalette.Image");
            menuPalette.ImageTransparentColor = Color.Magenta;
            menuPalette.Name = "menuPalette";
            menuPalette.Size = new Size(29, 22);
            menuPalette.Text = "Palette";
            // 
            // ToolStripButton1
            // 
            ToolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ToolStripButton1.Image = (Image)resources.GetObject("ToolStripButton1.Image");
            ToolStripButton1.ImageTransparentColor = Color.Magenta;
            ToolStripButton1.Name = "ToolStripButton1";
            ToolStripButton1.Size = new Size(23, 22);
            ToolStripButton1.Text = "Ink Selection";
            ToolStripButton1.Visible = false;
            // 
            // toolImportImage
            // 
            toolImportImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolImportImage.Enabled = false;
            toolImportImage.Image = (Image)resources.GetObject("toolImportImage.Image");
            toolImportImage.ImageTransparentColor = Color.Magenta;
            toolImportImage.Name = "toolImportImage";
            toolImportImage.Size = new Size(23, 22);
            toolImportImage.Text = "Import and convert image to new sprite";
            // 
            // btnAbout
            // 
            btnAbout.Alignment = ToolStripItemAlignment.Right;
            btnAbout.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnAbout.Image = (Image)resources.GetObject("btnAbout.Image");
            btnAbout.ImageTransparentColor = Color.Magenta;
            btnAbout.Name = "btnAbout";
            btnAbout.Size = new Size(23, 22);
            btnAbout.Text = "About...";
            // 
            // btnAnimationPreview
            // 
            btnAnimationPreview.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnAnimationPreview.Enabled = false;
            btnAnimationPreview.Image = (Image)resources.GetObject("btnAnimationPreview.Image");
            btnAnimationPreview.ImageTransparentColor = Color.Magenta;
            btnAnimationPreview.Name = "btnAnimationPreview";
            btnAnimationPreview.Size = new Size(23, 22);
            btnAnimationPreview.Text = "Animation Preview";
            // 
            // ToolStripSeparator3
            // 
            ToolStripSeparator3.Name = "ToolStripSeparator3";
            ToolStripSeparator3.Size = new Size(6, 25);
            // 
            // btnLevelDesigner
            // 
            btnLevelDesigner.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnLevelDesigner.Enabled = false;
            btnLevelDesigner.Image = (Image)resources.GetObject("btnLevelDesigner.Image");
            btnLevelDesigner.ImageTransparentColor = Color.Magenta;
            btnLevelDesigner.Name = "btnLevelDesigner";
            btnLevelDesigner.Size = new Size(23, 22);
            btnLevelDesigner.Text = "Level Designer";
            // 
            // ToolStripDropDownButton2
            // 
            ToolStripDropDownButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ToolStripDropDownButton2.DropDownItems.AddRange(new ToolStripItem[] { menuToolsPlatformSpecific, ToolStripSeparator5, menuExportPNG, ToolStripSeparator4, menuOptions });
            ToolStripDropDownButton2.Image = (Image)resources.GetObject("ToolStripDropDownButton2.Image");
            ToolStripDropDownButton2.ImageTransparentColor = Color.Magenta;
            ToolStripDropDownButton2.Name = "ToolStripDropDownButton2";
            ToolStripDropDownButton2.Size = new Size(29, 22);
            ToolStripDropDownButton2.Text = "Tools/Options";
            // 
            // menuToolsPlatformSpecific
            // 
            menuToolsPlatformSpecific.Enabled = false;
            menuToolsPlatformSpecific.Name = "menuToolsPlatformSpecific";
            menuToolsPlatformSpecific.Size = new Size(446, 22);
            menuToolsPlatformSpecific.Text = "Platform Specific";
            // 
            // ToolStripSeparator5
            // 
            ToolStripSeparator5.Name = "ToolStripSeparator5";
            ToolStripSeparator5.Size = new Size(443, 6);
            // 
            // menuExportPNG
            // 
            menuExportPNG.Image = (Image)resources.GetObject("menuExportPNG.Image");
            menuExportPNG.Name = "menuExportPNG";
            menuExportPNG.Size = new Size(446, 22);
            menuExportPNG.Text = "Export Blank indexed PNG with current Palette (for editing in GIMP etc)";
            // 
            // ToolStripSeparator4
            // 
            ToolStripSeparator4.Name = "ToolStripSeparator4";
            ToolStripSeparator4.Size = new Size(443, 6);
            // 
            // menuOptions
            // 
            menuOptions.Name = "menuOptions";
            menuOptions.Size = new Size(446, 22);
            menuOptions.Text = "Options...";
            // 
            // SaveFileDialog1
            // 
            SaveFileDialog1.DefaultExt = "8bas";
            SaveFileDialog1.Filter = ".8bas|*.8bas";
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.DefaultExt = "8bas";
            OpenFileDialog1.Filter = ".8bas|*.8bas";
            // 
            // SplitContainer1
            // 
            SplitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SplitContainer1.BorderStyle = BorderStyle.FixedSingle;
            SplitContainer1.FixedPanel = FixedPanel.Panel1;
            SplitContainer1.Location = new Point(0, 32);
            SplitContainer1.Name = "SplitContainer1";
            // 
            // SplitContainer1.Panel1
            // 
            SplitContainer1.Panel1.Controls.Add(SpriteListView1);
            SplitContainer1.Panel1MinSize = 50;
            // 
            // SplitContainer1.Panel2
            // 
            SplitContainer1.Panel2.Controls.Add(SpriteDesigner1);
            SplitContainer1.Panel2MinSize = 100;
            SplitContainer1.Size = new Size(889, 625);
            SplitContainer1.SplitterDistance = 298;
            SplitContainer1.TabIndex = 19;
            // 
            // SpriteListView1
            // 
            SpriteListView1.Dock = DockStyle.Fill;
            SpriteListView1.Location = new Point(0, 0);
            SpriteListView1.Name = "SpriteListView1";
            SpriteListView1.Size = new Size(296, 623);
            SpriteListView1.TabIndex = 0;
            // 
            // SpriteDesigner1
            // 
            SpriteDesigner1.BackgroundImageLayout = ImageLayout.None;
            SpriteDesigner1.Dock = DockStyle.Fill;
            SpriteDesigner1.Enabled = false;
            SpriteDesigner1.Location = new Point(0, 0);
            SpriteDesigner1.Name = "SpriteDesigner1";
            SpriteDesigner1.SelectedSprites = null;
            SpriteDesigner1.Size = new Size(585, 623);
            SpriteDesigner1.TabIndex = 0;
            // 
            // OpenFileDialogImage
            // 
            OpenFileDialogImage.Filter = "All Image Files|*.jpg;*.png;*.bmp;*.gif|All Files|*.*";
            // 
            // SaveFileDialogPNG
            // 
            SaveFileDialogPNG.DefaultExt = "png";
            SaveFileDialogPNG.Filter = "PNG|*.png|All files|*.*";
            // 
            // StatusStrip1
            // 
            StatusStrip1.Items.AddRange(new ToolStripItem[] { lblStatusStrip, lblCurrentCoords });
            StatusStrip1.Location = new Point(0, 660);
            StatusStrip1.Name = "StatusStrip1";
            StatusStrip1.Size = new Size(889, 22);
            StatusStrip1.TabIndex = 20;
            StatusStrip1.Text = "StatusStrip1";
            // 
            // lblStatusStrip
            // 
            lblStatusStrip.Image = (Image)resources.GetObject("lblStatusStrip.Image");
            lblStatusStrip.Name = "lblStatusStrip";
            lblStatusStrip.Size = new Size(627, 17);
            lblStatusStrip.Text = "Left-click to draw foreground, Right-click for background, Middle-click to fill. Hold Control for line, Shift for ellipse";
            lblStatusStrip.Visible = false;
            // 
            // lblCurrentCoords
            // 
            lblCurrentCoords.Image = (Image)resources.GetObject("lblCurrentCoords.Image");
            lblCurrentCoords.Name = "lblCurrentCoords";
            lblCurrentCoords.Size = new Size(136, 17);
            lblCurrentCoords.Text = "ToolStripStatusLabel1";
            lblCurrentCoords.Visible = false;
            // 
            // btnNewVersionAvail
            // 
            btnNewVersionAvail.Alignment = ToolStripItemAlignment.Right;
            btnNewVersionAvail.BackColor = Color.FromArgb(255, 255, 128);
            btnNewVersionAvail.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnNewVersionAvail.Image = (Image)resources.GetObject("btnNewVersionAvail.Image");
            btnNewVersionAvail.ImageTransparentColor = Color.Magenta;
            btnNewVersionAvail.Name = "btnNewVersionAvail";
            btnNewVersionAvail.Size = new Size(170, 22);
            btnNewVersionAvail.Text = "A NEW VERSION IS AVAILABLE";
            btnNewVersionAvail.Visible = false;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(889, 682);
            Controls.Add(StatusStrip1);
            Controls.Add(SplitContainer1);
            Controls.Add(ToolStrip1);
            KeyPreview = true;
            MinimizeBox = true;
            Name = "Form1";
            ShowInTaskbar = true;
            Text = "Retro Game Studio";
            ToolStrip1.ResumeLayout(false);
            ToolStrip1.PerformLayout();
            SplitContainer1.Panel1.ResumeLayout(false);
            SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SplitContainer1).EndInit();
            SplitContainer1.ResumeLayout(false);
            StatusStrip1.ResumeLayout(false);
            StatusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private ToolStrip _ToolStrip1;

        internal virtual ToolStrip ToolStrip1
        {
            get
            {
                return _ToolStrip1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStrip1 = value;
            }
        }

        private ToolStripButton _NewToolStripButton;

        internal virtual ToolStripButton NewToolStripButton
        {
            get
            {
                return _NewToolStripButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = NewToolStripButton_Click;
                if (_NewToolStripButton is not null)
                {
                    _NewToolStripButton.Click -= eventHandler;
                }

                _NewToolStripButton = value;
                if (_NewToolStripButton is not null)
                {
                    _NewToolStripButton.Click += eventHandler;
                }
            }
        }

        private ToolStripButton _toolOpen;

        internal virtual ToolStripButton toolOpen
        {
            get
            {
                return _toolOpen;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = toolOpen_Click;
                if (_toolOpen is not null)
                {
                    _toolOpen.Click -= eventHandler;
                }

                _toolOpen = value;
                if (_toolOpen is not null)
                {
                    _toolOpen.Click += eventHandler;
                }
            }
        }

        private ToolStripButton _toolSave;

        internal virtual ToolStripButton toolSave
        {
            get
            {
                return _toolSave;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = toolSave_Click;
                if (_toolSave is not null)
                {
                    _toolSave.Click -= eventHandler;
                }

                _toolSave = value;
                if (_toolSave is not null)
                {
                    _toolSave.Click += eventHandler;
                }
            }
        }

        private ToolStripSeparator _ToolStripSeparator1;

        internal virtual ToolStripSeparator ToolStripSeparator1
        {
            get
            {
                return _ToolStripSeparator1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator1 = value;
            }
        }

        private ToolStripButton _ToolStripButton1;

        internal virtual ToolStripButton ToolStripButton1
        {
            get
            {
                return _ToolStripButton1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripButton1 = value;
            }
        }

        private ToolStripButton _toolImportImage;

        internal virtual ToolStripButton toolImportImage
        {
            get
            {
                return _toolImportImage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = toolImportImage_Click;
                if (_toolImportImage is not null)
                {
                    _toolImportImage.Click -= eventHandler;
                }

                _toolImportImage = value;
                if (_toolImportImage is not null)
                {
                    _toolImportImage.Click += eventHandler;
                }
            }
        }

        private ToolTip _ToolTip1;

        internal virtual ToolTip ToolTip1
        {
            get
            {
                return _ToolTip1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolTip1 = value;
            }
        }

        private ToolStripButton _toolGenerateAssembly;

        internal virtual ToolStripButton toolGenerateAssembly
        {
            get
            {
                return _toolGenerateAssembly;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = toolGenerateAssembly_Click;
                if (_toolGenerateAssembly is not null)
                {
                    _toolGenerateAssembly.Click -= eventHandler;
                }

                _toolGenerateAssembly = value;
                if (_toolGenerateAssembly is not null)
                {
                    _toolGenerateAssembly.Click += eventHandler;
                }
            }
        }

        private SaveFileDialog _SaveFileDialog1;

        internal virtual SaveFileDialog SaveFileDialog1
        {
            get
            {
                return _SaveFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SaveFileDialog1 = value;
            }
        }

        private OpenFileDialog _OpenFileDialog1;

        internal virtual OpenFileDialog OpenFileDialog1
        {
            get
            {
                return _OpenFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _OpenFileDialog1 = value;
            }
        }

        private SplitContainer _SplitContainer1;

        internal virtual SplitContainer SplitContainer1
        {
            get
            {
                return _SplitContainer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer1 = value;
            }
        }

        private OpenFileDialog _OpenFileDialogImage;

        internal virtual OpenFileDialog OpenFileDialogImage
        {
            get
            {
                return _OpenFileDialogImage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _OpenFileDialogImage = value;
            }
        }

        private ToolStripButton _btnAbout;

        internal virtual ToolStripButton btnAbout
        {
            get
            {
                return _btnAbout;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnAbout_Click;
                if (_btnAbout is not null)
                {
                    _btnAbout.Click -= eventHandler;
                }

                _btnAbout = value;
                if (_btnAbout is not null)
                {
                    _btnAbout.Click += eventHandler;
                }
            }
        }

        private ToolStripDropDownButton _menuModes;

        internal virtual ToolStripDropDownButton menuModes
        {
            get
            {
                return _menuModes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _menuModes = value;
            }
        }

        private SaveFileDialog _SaveFileDialogPNG;

        internal virtual SaveFileDialog SaveFileDialogPNG
        {
            get
            {
                return _SaveFileDialogPNG;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SaveFileDialogPNG = value;
            }
        }

        private ToolStripButton _btnLevelDesigner;

        internal virtual ToolStripButton btnLevelDesigner
        {
            get
            {
                return _btnLevelDesigner;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnLevelDesigner_Click;
                if (_btnLevelDesigner is not null)
                {
                    _btnLevelDesigner.Click -= eventHandler;
                }

                _btnLevelDesigner = value;
                if (_btnLevelDesigner is not null)
                {
                    _btnLevelDesigner.Click += eventHandler;
                }
            }
        }

        private ToolStripDropDownButton _ToolStripDropDownButton2;

        internal virtual ToolStripDropDownButton ToolStripDropDownButton2
        {
            get
            {
                return _ToolStripDropDownButton2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripDropDownButton2 = value;
            }
        }

        private ToolStripButton _btnAnimationPreview;

        internal virtual ToolStripButton btnAnimationPreview
        {
            get
            {
                return _btnAnimationPreview;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnAnimationPreview_Click;
                if (_btnAnimationPreview is not null)
                {
                    _btnAnimationPreview.Click -= eventHandler;
                }

                _btnAnimationPreview = value;
                if (_btnAnimationPreview is not null)
                {
                    _btnAnimationPreview.Click += eventHandler;
                }
            }
        }

        private ToolStripButton _btnSaveAs;

        internal virtual ToolStripButton btnSaveAs
        {
            get
            {
                return _btnSaveAs;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = toolSaveAs_Click;
                if (_btnSaveAs is not null)
                {
                    _btnSaveAs.Click -= eventHandler;
                }

                _btnSaveAs = value;
                if (_btnSaveAs is not null)
                {
                    _btnSaveAs.Click += eventHandler;
                }
            }
        }

        private ToolStripMenuItem _menuExportPNG;

        internal virtual ToolStripMenuItem menuExportPNG
        {
            get
            {
                return _menuExportPNG;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = menuExportBlankGIF_Click;
                if (_menuExportPNG is not null)
                {
                    _menuExportPNG.Click -= eventHandler;
                }

                _menuExportPNG = value;
                if (_menuExportPNG is not null)
                {
                    _menuExportPNG.Click += eventHandler;
                }
            }
        }

        private ToolStripButton _toolShowGridlines;

        internal virtual ToolStripButton toolShowGridlines
        {
            get
            {
                return _toolShowGridlines;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _toolShowGridlines = value;
            }
        }

        private ToolStripSeparator _ToolStripSeparator3;

        internal virtual ToolStripSeparator ToolStripSeparator3
        {
            get
            {
                return _ToolStripSeparator3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator3 = value;
            }
        }

        private ToolStripDropDownButton _menuPalette;

        internal virtual ToolStripDropDownButton menuPalette
        {
            get
            {
                return _menuPalette;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _menuPalette = value;
            }
        }

        private ToolStripSeparator _ToolStripSeparator4;

        internal virtual ToolStripSeparator ToolStripSeparator4
        {
            get
            {
                return _ToolStripSeparator4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator4 = value;
            }
        }

        private ToolStripMenuItem _menuOptions;

        internal virtual ToolStripMenuItem menuOptions
        {
            get
            {
                return _menuOptions;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = menuOptions_Click;
                if (_menuOptions is not null)
                {
                    _menuOptions.Click -= eventHandler;
                }

                _menuOptions = value;
                if (_menuOptions is not null)
                {
                    _menuOptions.Click += eventHandler;
                }
            }
        }

        private StatusStrip _StatusStrip1;

        internal virtual StatusStrip StatusStrip1
        {
            get
            {
                return _StatusStrip1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _StatusStrip1 = value;
            }
        }

        private ToolStripStatusLabel _lblStatusStrip;

        internal virtual ToolStripStatusLabel lblStatusStrip
        {
            get
            {
                return _lblStatusStrip;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblStatusStrip = value;
            }
        }

        private ToolStripStatusLabel _lblCurrentCoords;

        internal virtual ToolStripStatusLabel lblCurrentCoords
        {
            get
            {
                return _lblCurrentCoords;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblCurrentCoords = value;
            }
        }

        private TELBEVANListView _SpriteListView1;

        internal virtual TELBEVANListView SpriteListView1
        {
            get
            {
                return _SpriteListView1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                TELBEVANListView.SpriteListChangedEventHandler spriteListChangedEventHandler = spriteListUpdated;
                TELBEVANListView.SpritesSelectedEventHandler spritesSelectedEventHandler = SpriteListView1_SpriteSelected;
                var s = _SpriteListView1;
                if (s is not null)
                {
                    s.SpriteListChanged -= spriteListChangedEventHandler;
                    s.SpritesSelected -= spritesSelectedEventHandler;
                }

                _SpriteListView1 = value;
                s = _SpriteListView1;
                if (s is not null)
                {
                    s.SpriteListChanged += spriteListChangedEventHandler;
                    s.SpritesSelected += spritesSelectedEventHandler;
                }
            }
        }

        private SpriteDesigner _SpriteDesigner1;

        internal virtual SpriteDesigner SpriteDesigner1
        {
            get
            {
                return _SpriteDesigner1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                SpriteDesigner.StatusMessageEventHandler statusMessageEventHandler = SpriteDesigner1_StatusMessage;
                SpriteDesigner.MouseEnteredEditorEventHandler mouseEnteredEditorEventHandler = SpriteEditor1_MouseEnter;
                SpriteDesigner.MouseExitedEditorEventHandler mouseExitedEditorEventHandler = SpriteEditor1_MouseLeave;
                SpriteDesigner.CoordsChangedEventHandler coordsChangedEventHandler = SpriteEditor1_CoordsChanged;
                var s = _SpriteDesigner1;
                if (s is not null)
                {
                    s.StatusMessage -= statusMessageEventHandler;
                    s.MouseEnteredEditor -= mouseEnteredEditorEventHandler;
                    s.MouseExitedEditor -= mouseExitedEditorEventHandler;
                    s.CoordsChanged -= coordsChangedEventHandler;
                }

                _SpriteDesigner1 = value;
                s = _SpriteDesigner1;
                if (s is not null)
                {
                    s.StatusMessage += statusMessageEventHandler;
                    s.MouseEnteredEditor += mouseEnteredEditorEventHandler;
                    s.MouseExitedEditor += mouseExitedEditorEventHandler;
                    s.CoordsChanged += coordsChangedEventHandler;
                }
            }
        }

        private ToolStripMenuItem _menuToolsPlatformSpecific;

        internal virtual ToolStripMenuItem menuToolsPlatformSpecific
        {
            get
            {
                return _menuToolsPlatformSpecific;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _menuToolsPlatformSpecific = value;
            }
        }

        private ToolStripSeparator _ToolStripSeparator5;

        internal virtual ToolStripSeparator ToolStripSeparator5
        {
            get
            {
                return _ToolStripSeparator5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator5 = value;
            }
        }

        private ToolStripDropDownButton _btnOpenRecent;

        internal virtual ToolStripDropDownButton btnOpenRecent
        {
            get
            {
                return _btnOpenRecent;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _btnOpenRecent = value;
            }
        }

        private ToolStripDropDownButton _btnOutputFormat;

        internal virtual ToolStripDropDownButton btnOutputFormat
        {
            get
            {
                return _btnOutputFormat;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _btnOutputFormat = value;
            }
        }

        private ToolStripButton _btnNewVersionAvail;

        internal virtual ToolStripButton btnNewVersionAvail
        {
            get
            {
                return _btnNewVersionAvail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnNewVersionAvail_Click;
                if (_btnNewVersionAvail is not null)
                {
                    _btnNewVersionAvail.Click -= eventHandler;
                }

                _btnNewVersionAvail = value;
                if (_btnNewVersionAvail is not null)
                {
                    _btnNewVersionAvail.Click += eventHandler;
                }
            }
        }
    }
}
