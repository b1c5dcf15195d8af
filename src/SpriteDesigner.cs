/*
 * Designer half of SpriteDesigner: InitializeComponent builds the toolbar, the split editor and
 * preview panes, the file dialog and the replace-colours context menu, and sets their layout.
 * Controls that need events are exposed through properties whose setters detach the handler from
 * the old control and attach it to the new one, so the assignments in InitializeComponent are what
 * connect each button to its handler in the other partial file. Dispose releases the components
 * container, which owns the tooltip and the context menu. The constructor calls
 * InitializeComponent last, after the ink, column and sprite fields have their start values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class SpriteDesigner : UserControl
    {
        // UserControl overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes the base control dispose its child controls and window
            // handle even if releasing the container throws.
            try
            {
                // Only on explicit disposal, and only when a container was made; ToolTip1 and
                // cxReplaceColours were created with it, so they are released with it.
                if (disposing && components is object)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(SpriteDesigner));
            SplitContainer2 = new SplitContainer();
            panelEditor = new MouseWheelPanel();
            tblSpriteEditor = new TableLayoutPanel();
            Panel1 = new Panel();
            panelPreview = new Panel();
            tblSpritePreview = new TableLayoutPanel();
            panelInks = new Panel();
            ToolStrip1 = new ToolStrip();
            btnInkSwap = new ToolStripButton();
            ToolStripSeparator2 = new ToolStripSeparator();
            btnDrawMode = new ToolStripDropDownButton();
            btnToolPaintbrush = new ToolStripMenuItem();
            btnToolSelectCopy = new ToolStripMenuItem();
            btnToolPaste = new ToolStripMenuItem();
            btnToolColourPicker = new ToolStripMenuItem();
            btnShapeDrawMode = new ToolStripDropDownButton();
            btnDrawOutlined = new ToolStripMenuItem();
            btnDrawSolid = new ToolStripMenuItem();
            ToolStripLabel1 = new ToolStripLabel();
            cbxBrushWidth = new ToolStripComboBox();
            btnUndo2 = new ToolStripButton();
            btnredo2 = new ToolStripButton();
            ToolStripDropDownButton1 = new ToolStripDropDownButton();
            btnScrollLeft2 = new ToolStripMenuItem();
            btnScrollRight2 = new ToolStripMenuItem();
            btnScrollUp2 = new ToolStripMenuItem();
            btnScrollDown2 = new ToolStripMenuItem();
            btnFlipHoriz2 = new ToolStripButton();
            btnFlipVert2 = new ToolStripButton();
            btnRotate = new ToolStripButton();
            btnClear2 = new ToolStripButton();
            menuColumnNumber = new ToolStripDropDownButton();
            btnZoomToWindow = new ToolStripButton();
            ToolStripSeparator1 = new ToolStripSeparator();
            btnShowHideBackgroundImage = new ToolStripButton();
            menuBackgroundImgSelect = new ToolStripDropDownButton();
            btnToggleOnionComposite = new ToolStripMenuItem();
            ToolStripSeparator4 = new ToolStripSeparator();
            btnSelectImageFile = new ToolStripMenuItem();
            ToolStripSeparator3 = new ToolStripSeparator();
            ToolTip1 = new ToolTip(components);
            OpenFileDialogImage = new OpenFileDialog();
            cxReplaceColours = new ContextMenuStrip(components);
            btnReplacePixels = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)SplitContainer2).BeginInit();
            SplitContainer2.Panel1.SuspendLayout();
            SplitContainer2.Panel2.SuspendLayout();
            SplitContainer2.SuspendLayout();
            panelEditor.SuspendLayout();
            tblSpriteEditor.SuspendLayout();
            panelPreview.SuspendLayout();
            panelInks.SuspendLayout();
            ToolStrip1.SuspendLayout();
            cxReplaceColours.SuspendLayout();
            SuspendLayout();
            // 
            // SplitContainer2
            // 
            SplitContainer2.BorderStyle = BorderStyle.FixedSingle;
            SplitContainer2.FixedPanel = FixedPanel.Panel2;
            SplitContainer2.Location = new Point(3, 31);
            SplitContainer2.Name = "SplitContainer2";
            SplitContainer2.Orientation = Orientation.Horizontal;
            // 
            // SplitContainer2.Panel1
            // 
            SplitContainer2.Panel1.Controls.Add(panelEditor);
            SplitContainer2.Panel1MinSize = 60;
            // 
            // SplitContainer2.Panel2
            // 
            SplitContainer2.Panel2.Controls.Add(panelPreview);
            SplitContainer2.Panel2MinSize = 50;
            SplitContainer2.Size = new Size(599, 636);
            SplitContainer2.SplitterDistance = 547;
            SplitContainer2.TabIndex = 20;
            SplitContainer2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            // 
            // panelEditor
            // 
            panelEditor.AutoScroll = true;
            panelEditor.BorderStyle = BorderStyle.FixedSingle;
            panelEditor.Controls.Add(tblSpriteEditor);
            panelEditor.Dock = DockStyle.Fill;
            panelEditor.Location = new Point(0, 0);
            panelEditor.Name = "panelEditor";
            panelEditor.Size = new Size(597, 545);
            panelEditor.TabIndex = 1;
            // 
            // tblSpriteEditor
            // 
            tblSpriteEditor.BackgroundImageLayout = ImageLayout.Stretch;
            tblSpriteEditor.ColumnCount = 2;
            tblSpriteEditor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0f));
            tblSpriteEditor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0f));
            tblSpriteEditor.Controls.Add(Panel1, 1, 0);
            tblSpriteEditor.Dock = DockStyle.Fill;
            tblSpriteEditor.Location = new Point(0, 0);
            tblSpriteEditor.Name = "tblSpriteEditor";
            tblSpriteEditor.RowCount = 3;
            tblSpriteEditor.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            tblSpriteEditor.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            tblSpriteEditor.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            tblSpriteEditor.Size = new Size(595, 543);
            tblSpriteEditor.TabIndex = 0;
            // 
            // Panel1
            // 
            Panel1.Location = new Point(300, 3);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(200, 100);
            Panel1.TabIndex = 0;
            // 
            // panelPreview
            // 
            panelPreview.Controls.Add(tblSpritePreview);
            panelPreview.Dock = DockStyle.Fill;
            panelPreview.Location = new Point(0, 0);
            panelPreview.Name = "panelPreview";
            panelPreview.Size = new Size(597, 83);
            panelPreview.TabIndex = 5;
            // 
            // tblSpritePreview
            // 
            tblSpritePreview.AutoSize = true;
            tblSpritePreview.BackColor = Color.White;
            tblSpritePreview.ColumnCount = 2;
            tblSpritePreview.ColumnStyles.Add(new ColumnStyle());
            tblSpritePreview.ColumnStyles.Add(new ColumnStyle());
            tblSpritePreview.Location = new Point(0, 0);
            tblSpritePreview.Name = "tblSpritePreview";
            tblSpritePreview.RowCount = 2;
            tblSpritePreview.RowStyles.Add(new RowStyle());
            tblSpritePreview.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f));
            tblSpritePreview.Size = new Size(40, 40);
            tblSpritePreview.TabIndex = 0;
            // 
            // panelInks
            // 
            panelInks.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            panelInks.Controls.Add(ToolStrip1);
            panelInks.Location = new Point(5, 3);
            panelInks.Name = "panelInks";
            panelInks.Size = new Size(595, 24);
            panelInks.TabIndex = 21;
            // 
            // ToolStrip1
            // 
            ToolStrip1.Items.AddRange(new ToolStripItem[] { btnInkSwap, ToolStripSeparator2, btnDrawMode, btnShapeDrawMode, ToolStripLabel1, cbxBrushWidth, btnUndo2, btnredo2, ToolStripDropDownButton1, btnFlipHoriz2, btnFlipVert2, btnRotate, btnClear2, menuColumnNumber, btnZoomToWindow, ToolStripSeparator1, btnShowHideBackgroundImage, menuBackgroundImgSelect });
            ToolStrip1.Location = new Point(0, 0);
            ToolStrip1.Name = "ToolStrip1";
            ToolStrip1.Size = new Size(595, 25);
            ToolStrip1.TabIndex = 2;
            ToolStrip1.Text = "ToolStrip1";
            // 
            // btnInkSwap
            // 
            btnInkSwap.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnInkSwap.Image = (Image)resources.GetObject("btnInkSwap.Image");
            btnInkSwap.ImageTransparentColor = Color.Magenta;
            btnInkSwap.Name = "btnInkSwap";
            btnInkSwap.Size = new Size(23, 22);
            btnInkSwap.Text = "Swap foreground/background(right-click for replace)";
            // 
            // ToolStripSeparator2
            // 
            ToolStripSeparator2.Name = "ToolStripSeparator2";
            ToolStripSeparator2.Size = new Size(6, 25);
            // 
            // btnDrawMode
            // 
            btnDrawMode.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnDrawMode.DropDownItems.AddRange(new ToolStripItem[] { btnToolPaintbrush, btnToolSelectCopy, btnToolPaste, btnToolColourPicker });
            btnDrawMode.Image = (Image)resources.GetObject("btnDrawMode.Image");
            btnDrawMode.ImageTransparentColor = Color.Magenta;
            btnDrawMode.Name = "btnDrawMode";
            btnDrawMode.Size = new Size(29, 22);
            btnDrawMode.Text = "ToolStripDropDownButton2";
            btnDrawMode.ToolTipText = "Tool";
            // 
            // btnToolPaintbrush
            // 
            btnToolPaintbrush.Checked = true;
            btnToolPaintbrush.CheckOnClick = true;
            btnToolPaintbrush.CheckState = CheckState.Checked;
            btnToolPaintbrush.Image = (Image)resources.GetObject("btnToolPaintbrush.Image");
            btnToolPaintbrush.Name = "btnToolPaintbrush";
            btnToolPaintbrush.Size = new Size(217, 22);
            btnToolPaintbrush.Text = "Paintbrush";
            // 
            // btnToolSelectCopy
            // 
            btnToolSelectCopy.CheckOnClick = true;
            btnToolSelectCopy.Image = (Image)resources.GetObject("btnToolSelectCopy.Image");
            btnToolSelectCopy.Name = "btnToolSelectCopy";
            btnToolSelectCopy.Size = new Size(217, 22);
            btnToolSelectCopy.Text = "Select/Copy (Ctrl+C for all)";
            // 
            // btnToolPaste
            // 
            btnToolPaste.CheckOnClick = true;
            btnToolPaste.Image = (Image)resources.GetObject("btnToolPaste.Image");
            btnToolPaste.Name = "btnToolPaste";
            btnToolPaste.Size = new Size(217, 22);
            btnToolPaste.Text = "Paste";
            // 
            // btnToolColourPicker
            // 
            btnToolColourPicker.Image = (Image)resources.GetObject("btnToolColourPicker.Image");
            btnToolColourPicker.Name = "btnToolColourPicker";
            btnToolColourPicker.Size = new Size(217, 22);
            btnToolColourPicker.Text = "Colour Picker";
            // 
            // btnShapeDrawMode
            // 
            btnShapeDrawMode.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnShapeDrawMode.DropDownItems.AddRange(new ToolStripItem[] { btnDrawOutlined, btnDrawSolid });
            btnShapeDrawMode.Image = (Image)resources.GetObject("btnShapeDrawMode.Image");
            btnShapeDrawMode.ImageTransparentColor = Color.Magenta;
            btnShapeDrawMode.Name = "btnShapeDrawMode";
            btnShapeDrawMode.Size = new Size(29, 22);
            btnShapeDrawMode.Text = "ToolStripDropDownButton2";
            btnShapeDrawMode.ToolTipText = "Shape draw/fill mode";
            // 
            // btnDrawOutlined
            // 
            btnDrawOutlined.Checked = true;
            btnDrawOutlined.CheckOnClick = true;
            btnDrawOutlined.CheckState = CheckState.Checked;
            btnDrawOutlined.Image = (Image)resources.GetObject("btnDrawOutlined.Image");
            btnDrawOutlined.Name = "btnDrawOutlined";
            btnDrawOutlined.Size = new Size(152, 22);
            btnDrawOutlined.Text = "Outlined";
            // 
            // btnDrawSolid
            // 
            btnDrawSolid.CheckOnClick = true;
            btnDrawSolid.Image = (Image)resources.GetObject("btnDrawSolid.Image");
            btnDrawSolid.Name = "btnDrawSolid";
            btnDrawSolid.Size = new Size(152, 22);
            btnDrawSolid.Text = "Solid";
            // 
            // ToolStripLabel1
            // 
            ToolStripLabel1.Name = "ToolStripLabel1";
            ToolStripLabel1.Size = new Size(37, 22);
            ToolStripLabel1.Text = "Brush";
            // 
            // cbxBrushWidth
            // 
            cbxBrushWidth.AutoSize = false;
            cbxBrushWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxBrushWidth.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "15", "20", "30", "40", "50" });
            cbxBrushWidth.Name = "cbxBrushWidth";
            cbxBrushWidth.Size = new Size(40, 23);
            // 
            // btnUndo2
            // 
            btnUndo2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnUndo2.Image = (Image)resources.GetObject("btnUndo2.Image");
            btnUndo2.ImageTransparentColor = Color.Magenta;
            btnUndo2.Name = "btnUndo2";
            btnUndo2.Size = new Size(23, 22);
            btnUndo2.Text = "Undo (Ctrl+Z)";
            // 
            // btnredo2
            // 
            btnredo2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnredo2.Image = (Image)resources.GetObject("btnredo2.Image");
            btnredo2.ImageTransparentColor = Color.Magenta;
            btnredo2.Name = "btnredo2";
            btnredo2.Size = new Size(23, 22);
            btnredo2.Text = "Redo";
            // 
            // ToolStripDropDownButton1
            // 
            ToolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ToolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] { btnScrollLeft2, btnScrollRight2, btnScrollUp2, btnScrollDown2 });
            ToolStripDropDownButton1.Image = (Image)resources.GetObject("ToolStripDropDownButton1.Image");
            ToolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            ToolStripDropDownButton1.Name = "ToolStripDropDownButton1";
            ToolStripDropDownButton1.Size = new Size(29, 22);
            ToolStripDropDownButton1.Text = "Pan";
            // 
            // btnScrollLeft2
            // 
            btnScrollLeft2.Name = "btnScrollLeft2";
            btnScrollLeft2.Size = new Size(105, 22);
            btnScrollLeft2.Text = "Left";
            // 
            // btnScrollRight2
            // 
            btnScrollRight2.Name = "btnScrollRight2";
            btnScrollRight2.Size = new Size(105, 22);
            btnScrollRight2.Text = "Right";
            // 
            // btnScrollUp2
            // 
            btnScrollUp2.Name = "btnScrollUp2";
            btnScrollUp2.Size = new Size(105, 22);
            btnScrollUp2.Text = "Up";
            // 
            // btnScrollDown2
            // 
            btnScrollDown2.Name = "btnScrollDown2";
            btnScrollDown2.Size = new Size(105, 22);
            btnScrollDown2.Text = "Down";
            // 
            // btnFlipHoriz2
            // 
            btnFlipHoriz2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnFlipHoriz2.Image = (Image)resources.GetObject("btnFlipHoriz2.Image");
            btnFlipHoriz2.ImageTransparentColor = Color.Magenta;
            btnFlipHoriz2.Name = "btnFlipHoriz2";
            btnFlipHoriz2.Size = new Size(23, 22);
            btnFlipHoriz2.Text = "Mirror vertically";
            // 
            // btnFlipVert2
            // 
            btnFlipVert2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnFlipVert2.Image = (Image)resources.GetObject("btnFlipVert2.Image");
            btnFlipVert2.ImageTransparentColor = Color.Magenta;
            btnFlipVert2.Name = "btnFlipVert2";
            btnFlipVert2.Size = new Size(23, 22);
            btnFlipVert2.Text = "Mirror Horizontally";
            // 
            // btnRotate
            // 
            btnRotate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnRotate.Image = (Image)resources.GetObject("btnRotate.Image");
            btnRotate.ImageTransparentColor = Color.Magenta;
            btnRotate.Name = "btnRotate";
            btnRotate.Size = new Size(23, 22);
            btnRotate.Text = "Rotate...";
            // 
            // btnClear2
            // 
            btnClear2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnClear2.Image = (Image)resources.GetObject("btnClear2.Image");
            btnClear2.ImageTransparentColor = Color.Magenta;
            btnClear2.Name = "btnClear2";
            btnClear2.Size = new Size(23, 22);
            btnClear2.Text = "Clear Image";
            // 
            // menuColumnNumber
            // 
            menuColumnNumber.DisplayStyle = ToolStripItemDisplayStyle.Image;
            menuColumnNumber.Image = (Image)resources.GetObject("menuColumnNumber.Image");
            menuColumnNumber.ImageTransparentColor = Color.Magenta;
            menuColumnNumber.Name = "menuColumnNumber";
            menuColumnNumber.Size = new Size(29, 22);
            menuColumnNumber.Text = "Number of columns in multi-sprite editing mode";
            // 
            // btnZoomToWindow
            // 
            btnZoomToWindow.Checked = true;
            btnZoomToWindow.CheckOnClick = true;
            btnZoomToWindow.CheckState = CheckState.Checked;
            btnZoomToWindow.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnZoomToWindow.Image = (Image)resources.GetObject("btnZoomToWindow.Image");
            btnZoomToWindow.ImageTransparentColor = Color.Magenta;
            btnZoomToWindow.Name = "btnZoomToWindow";
            btnZoomToWindow.Size = new Size(23, 22);
            btnZoomToWindow.Text = "Zoom to window";
            // 
            // ToolStripSeparator1
            // 
            ToolStripSeparator1.Name = "ToolStripSeparator1";
            ToolStripSeparator1.Size = new Size(6, 25);
            // 
            // btnShowHideBackgroundImage
            // 
            btnShowHideBackgroundImage.CheckOnClick = true;
            btnShowHideBackgroundImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnShowHideBackgroundImage.Image = (Image)resources.GetObject("btnShowHideBackgroundImage.Image");
            btnShowHideBackgroundImage.ImageTransparentColor = Color.Magenta;
            btnShowHideBackgroundImage.Name = "btnShowHideBackgroundImage";
            btnShowHideBackgroundImage.Size = new Size(23, 22);
            btnShowHideBackgroundImage.Text = "Show/hide background trace image";
            // 
            // menuBackgroundImgSelect
            // 
            menuBackgroundImgSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            menuBackgroundImgSelect.DropDownItems.AddRange(new ToolStripItem[] { btnToggleOnionComposite, ToolStripSeparator4, btnSelectImageFile, ToolStripSeparator3 });
            menuBackgroundImgSelect.Image = (Image)resources.GetObject("menuBackgroundImgSelect.Image");
            menuBackgroundImgSelect.ImageTransparentColor = Color.Magenta;
            menuBackgroundImgSelect.Name = "menuBackgroundImgSelect";
            menuBackgroundImgSelect.Size = new Size(29, 22);
            menuBackgroundImgSelect.Text = "Select background image for trace";
            // 
            // btnToggleOnionComposite
            // 
            btnToggleOnionComposite.CheckOnClick = true;
            btnToggleOnionComposite.Name = "btnToggleOnionComposite";
            btnToggleOnionComposite.Size = new Size(229, 22);
            btnToggleOnionComposite.Text = "Toggle onion skin/composite";
            // 
            // ToolStripSeparator4
            // 
            ToolStripSeparator4.Name = "ToolStripSeparator4";
            ToolStripSeparator4.Size = new Size(226, 6);
            // 
            // btnSelectImageFile
            // 
            btnSelectImageFile.Name = "btnSelectImageFile";
            btnSelectImageFile.Size = new Size(229, 22);
            btnSelectImageFile.Text = "Select Image File...";
            // 
            // ToolStripSeparator3
            // 
            ToolStripSeparator3.Name = "ToolStripSeparator3";
            ToolStripSeparator3.Size = new Size(226, 6);
            // 
            // OpenFileDialogImage
            // 
            OpenFileDialogImage.Filter = "All Image Files|*.jpg;*.png;*.bmp;*.gif|All Files|*.*";
            // 
            // cxReplaceColours
            // 
            cxReplaceColours.Items.AddRange(new ToolStripItem[] { btnReplacePixels });
            cxReplaceColours.Name = "cxReplaceColours";
            cxReplaceColours.Size = new Size(319, 26);
            // 
            // btnReplacePixels
            // 
            btnReplacePixels.Name = "btnReplacePixels";
            btnReplacePixels.Size = new Size(318, 22);
            btnReplacePixels.Text = "Replace background with foreground all pixels";
            // 
            // SpriteDesigner
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.None;
            Controls.Add(panelInks);
            Controls.Add(SplitContainer2);
            Name = "SpriteDesigner";
            Size = new Size(605, 667);
            SplitContainer2.Panel1.ResumeLayout(false);
            SplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SplitContainer2).EndInit();
            SplitContainer2.ResumeLayout(false);
            panelEditor.ResumeLayout(false);
            tblSpriteEditor.ResumeLayout(false);
            panelPreview.ResumeLayout(false);
            panelPreview.PerformLayout();
            panelInks.ResumeLayout(false);
            panelInks.PerformLayout();
            ToolStrip1.ResumeLayout(false);
            ToolStrip1.PerformLayout();
            cxReplaceColours.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Controls with no handlers are plain auto-properties; InitializeComponent fills them and
        /// the other partial file reads them, for example SplitContainer2.SplitterDistance, which
        /// populateTables sets from the preview table's height with a floor of 20.
        /// </summary>
        internal virtual SplitContainer SplitContainer2 { get; set; }

        /// <summary>
        /// The editor pane raises ControlZoom with a wheel delta, routed to editor_zoom: a positive
        /// delta zooms in (height × 1.2, rounded up), anything else zooms out (height × 0.8,
        /// rounded down), so a 500-pixel editor table becomes 400, and no zoom goes below 5 pixels.
        /// </summary>
        internal virtual MouseWheelPanel panelEditor
        {
            get
            {
                return _panelEditor;
            }

            set
            {
                // A new delegate for the same method and target compares equal to the one added
                // before, so the removal below does take off the earlier subscription.
                var value_ControlZoom = new MouseWheelPanel.ControlZoomEventHandler(editor_zoom);
                // Skipped on the first assignment from InitializeComponent, when no panel has been
                // set yet.
                if (_panelEditor is object)
                    _panelEditor.ControlZoom -= value_ControlZoom;
                _panelEditor = value;
                if (_panelEditor is object)
                    _panelEditor.ControlZoom += value_ControlZoom;
            }
        }

        internal virtual Panel panelPreview { get; set; }

        internal virtual Panel panelInks { get; set; }

        internal virtual ToolTip ToolTip1 { get; set; }

        /// <summary>
        /// The editor table holds one SpriteEditor per selected sprite, rebuilt by populateTable;
        /// its handlers are moved over here whenever the property is reassigned.
        /// </summary>
        internal virtual TableLayoutPanel tblSpriteEditor
        {
            get
            {
                return _tblSpriteEditor;
            }

            set
            {
                // Entering or leaving the table raises the designer's MouseEnteredEditor and
                // MouseExitedEditor events; the per-sprite editors raise the same events through
                // their own lambdas.
                var value_MouseEnter = new EventHandler(SpriteEditor1_MouseEnter);
                var value_MouseLeave = new EventHandler(SpriteEditor1_MouseLeave);
                // When a trace image is set, every editor's back colour becomes transparent so the
                // image shows through; when it is cleared they go back to SystemColors.Control.
                var value_BackgroundImageChanged = new EventHandler(tblSpriteEditor_BackgroundImageChanged);
                if (_tblSpriteEditor is object)
                {
                    _tblSpriteEditor.MouseEnter -= value_MouseEnter;
                    _tblSpriteEditor.MouseLeave -= value_MouseLeave;
                    _tblSpriteEditor.BackgroundImageChanged -= value_BackgroundImageChanged;
                }

                _tblSpriteEditor = value;
                if (_tblSpriteEditor is object)
                {
                    _tblSpriteEditor.MouseEnter += value_MouseEnter;
                    _tblSpriteEditor.MouseLeave += value_MouseLeave;
                    _tblSpriteEditor.BackgroundImageChanged += value_BackgroundImageChanged;
                }
            }
        }

        internal virtual Panel Panel1 { get; set; }

        /// <summary>
        /// The preview table auto-sizes to its fixed-size editors, so its width and height give the
        /// aspect ratio that setAspectRatioEditorWidth copies to the editor table; while its height
        /// is zero the editor width is left alone.
        /// </summary>
        internal virtual TableLayoutPanel tblSpritePreview { get; set; }

        /// <summary>
        /// populateInkButtons inserts one button per palette ink at index 1, right after
        /// btnInkSwap, and tags each with this designer so the next call can find and remove them.
        /// </summary>
        internal virtual ToolStrip ToolStrip1 { get; set; }

        /// <summary>
        /// Click swaps pen and paper inks and redraws the ink buttons; a right-button MouseDown
        /// opens cxReplaceColours at the mouse position instead.
        /// </summary>
        internal virtual ToolStripButton btnInkSwap
        {
            get
            {
                return _btnInkSwap;
            }

            set
            {
                var value_Click = new EventHandler(btnInkSwap_Click);
                var value_MouseDown = new MouseEventHandler(btnInkSwap_MouseDown);
                if (_btnInkSwap is object)
                {
                    _btnInkSwap.Click -= value_Click;
                    _btnInkSwap.MouseDown -= value_MouseDown;
                }

                _btnInkSwap = value;
                if (_btnInkSwap is object)
                {
                    _btnInkSwap.Click += value_Click;
                    _btnInkSwap.MouseDown += value_MouseDown;
                }
            }
        }

        /// <summary>
        /// Undo() on the designer calls PerformClick on this button, so both paths run
        /// btnUndo_Click, which undoes only the sprite last pressed in an editor, or the first
        /// sprite after a rebuild.
        /// </summary>
        internal virtual ToolStripButton btnUndo2
        {
            get
            {
                return _btnUndo2;
            }

            set
            {
                var value_Click = new EventHandler(btnUndo_Click);
                if (_btnUndo2 is object)
                    _btnUndo2.Click -= value_Click;
                _btnUndo2 = value;
                if (_btnUndo2 is object)
                    _btnUndo2.Click += value_Click;
            }
        }

        internal virtual ToolStripButton btnredo2
        {
            get
            {
                return _btnredo2;
            }

            set
            {
                var value_Click = new EventHandler(btnRedo_Click);
                if (_btnredo2 is object)
                    _btnredo2.Click -= value_Click;
                _btnredo2 = value;
                if (_btnredo2 is object)
                    _btnredo2.Click += value_Click;
            }
        }

        internal virtual ToolStripDropDownButton ToolStripDropDownButton1 { get; set; }

        /// <summary>
        /// Each pan item acts only on the selected sprite, does nothing when none is selected, and
        /// then repaints both the editor and preview tables.
        /// </summary>
        internal virtual ToolStripMenuItem btnScrollLeft2
        {
            get
            {
                return _btnScrollLeft2;
            }

            set
            {
                var value_Click = new EventHandler(btnScrollLeft_Click);
                if (_btnScrollLeft2 is object)
                    _btnScrollLeft2.Click -= value_Click;
                _btnScrollLeft2 = value;
                if (_btnScrollLeft2 is object)
                    _btnScrollLeft2.Click += value_Click;
            }
        }

        internal virtual ToolStripMenuItem btnScrollRight2
        {
            get
            {
                return _btnScrollRight2;
            }

            set
            {
                var value_Click = new EventHandler(btnScrollRight_Click);
                if (_btnScrollRight2 is object)
                    _btnScrollRight2.Click -= value_Click;
                _btnScrollRight2 = value;
                if (_btnScrollRight2 is object)
                    _btnScrollRight2.Click += value_Click;
            }
        }

        internal virtual ToolStripMenuItem btnScrollUp2
        {
            get
            {
                return _btnScrollUp2;
            }

            set
            {
                var value_Click = new EventHandler(btnScrollUp_Click);
                if (_btnScrollUp2 is object)
                    _btnScrollUp2.Click -= value_Click;
                _btnScrollUp2 = value;
                if (_btnScrollUp2 is object)
                    _btnScrollUp2.Click += value_Click;
            }
        }

        internal virtual ToolStripMenuItem btnScrollDown2
        {
            get
            {
                return _btnScrollDown2;
            }

            set
            {
                // This item is wired to btnShiftDown_Click, which calls ScrollDown on the selected
                // sprite.
                var value_Click = new EventHandler(btnShiftDown_Click);
                if (_btnScrollDown2 is object)
                    _btnScrollDown2.Click -= value_Click;
                _btnScrollDown2 = value;
                if (_btnScrollDown2 is object)
                    _btnScrollDown2.Click += value_Click;
            }
        }

        internal virtual ToolStripButton btnFlipHoriz2
        {
            get
            {
                return _btnFlipHoriz2;
            }

            set
            {
                var value_Click = new EventHandler(btnFlipHoriz_Click);
                if (_btnFlipHoriz2 is object)
                    _btnFlipHoriz2.Click -= value_Click;
                _btnFlipHoriz2 = value;
                if (_btnFlipHoriz2 is object)
                    _btnFlipHoriz2.Click += value_Click;
            }
        }

        internal virtual ToolStripButton btnFlipVert2
        {
            get
            {
                return _btnFlipVert2;
            }

            set
            {
                var value_Click = new EventHandler(btnFlipVertically_Click);
                if (_btnFlipVert2 is object)
                    _btnFlipVert2.Click -= value_Click;
                _btnFlipVert2 = value;
                if (_btnFlipVert2 is object)
                    _btnFlipVert2.Click += value_Click;
            }
        }

        /// <summary>
        /// Fills the selected sprite with the current paper ink, which is ink 0 until the user
        /// picks another or populateInkButtons resets an ink missing from the palette.
        /// </summary>
        internal virtual ToolStripButton btnClear2
        {
            get
            {
                return _btnClear2;
            }

            set
            {
                var value_Click = new EventHandler(btnClear_Click);
                if (_btnClear2 is object)
                    _btnClear2.Click -= value_Click;
                _btnClear2 = value;
                if (_btnClear2 is object)
                    _btnClear2.Click += value_Click;
            }
        }

        /// <summary>
        /// Its dropdown is filled at Load with buttons 1 to 10; choosing one stores the count in
        /// _numColumns and rebuilds both tables, each capped at the number of sprites.
        /// </summary>
        internal virtual ToolStripDropDownButton menuColumnNumber { get; set; }

        /// <summary>
        /// Because the handler is attached here, setting Checked to true later in
        /// InitializeComponent runs it and docks the editor table to fill; unchecking undocks it,
        /// keeps its height and derives its width from the preview's aspect ratio.
        /// </summary>
        internal virtual ToolStripButton btnZoomToWindow
        {
            get
            {
                return _btnZoomToWindow;
            }

            set
            {
                var value_CheckedChanged = new EventHandler(btnZoomToWindow_CheckedChanged);
                if (_btnZoomToWindow is object)
                    _btnZoomToWindow.CheckedChanged -= value_CheckedChanged;
                _btnZoomToWindow = value;
                if (_btnZoomToWindow is object)
                    _btnZoomToWindow.CheckedChanged += value_CheckedChanged;
            }
        }

        internal virtual ToolStripSeparator ToolStripSeparator2 { get; set; }

        internal virtual ToolStripSeparator ToolStripSeparator1 { get; set; }

        /// <summary>
        /// Unchecking moves the current trace image into _hiddenBackgroundImage and clears it;
        /// checking restores that image only if no other image was set in the meantime.
        /// </summary>
        internal virtual ToolStripButton btnShowHideBackgroundImage
        {
            get
            {
                return _btnShowHideBackgroundImage;
            }

            set
            {
                var value_CheckedChanged = new EventHandler(btnShowHideBackgroundImage_CheckedChanged);
                if (_btnShowHideBackgroundImage is object)
                    _btnShowHideBackgroundImage.CheckedChanged -= value_CheckedChanged;
                _btnShowHideBackgroundImage = value;
                if (_btnShowHideBackgroundImage is object)
                    _btnShowHideBackgroundImage.CheckedChanged += value_CheckedChanged;
            }
        }

        /// <summary>
        /// Its first four items (the onion-skin toggle, a separator, the file chooser, a separator)
        /// come from InitializeComponent; buildBackgroundSpriteMenu keeps them by removing only
        /// from index 4 on, and adds one thumbnail button per sprite under 100 pixels wide.
        /// </summary>
        internal virtual ToolStripDropDownButton menuBackgroundImgSelect { get; set; }

        /// <summary>
        /// Loading a file clears _backgroundImgSprite, so a later background menu rebuild will not
        /// swap the file image for a sprite image.
        /// </summary>
        internal virtual ToolStripMenuItem btnSelectImageFile
        {
            get
            {
                return _btnSelectImageFile;
            }

            set
            {
                var value_Click = new EventHandler(btnSelectImageFile_Click);
                if (_btnSelectImageFile is object)
                    _btnSelectImageFile.Click -= value_Click;
                _btnSelectImageFile = value;
                if (_btnSelectImageFile is object)
                    _btnSelectImageFile.Click += value_Click;
            }
        }

        internal virtual ToolStripSeparator ToolStripSeparator3 { get; set; }

        internal virtual OpenFileDialog OpenFileDialogImage { get; set; }

        /// <summary>
        /// The click sets every current editor to onion skin when checked and composition when not;
        /// editors made later by populateTable read the same check state.
        /// </summary>
        internal virtual ToolStripMenuItem btnToggleOnionComposite
        {
            get
            {
                return _btnToggleOnionComposite;
            }

            set
            {
                var value_Click = new EventHandler(btnToggleOnionComposite_Click);
                if (_btnToggleOnionComposite is object)
                    _btnToggleOnionComposite.Click -= value_Click;
                _btnToggleOnionComposite = value;
                if (_btnToggleOnionComposite is object)
                    _btnToggleOnionComposite.Click += value_Click;
            }
        }

        internal virtual ToolStripSeparator ToolStripSeparator4 { get; set; }

        /// <summary>
        /// The rotate dialog returns null when nothing is applied; otherwise an undo point is made
        /// before the pixels are copied so the rotation can be undone, and the full Refresh also
        /// rebuilds the ink buttons.
        /// </summary>
        internal virtual ToolStripButton btnRotate
        {
            get
            {
                return _btnRotate;
            }

            set
            {
                var value_Click = new EventHandler(btnRotate_Click);
                if (_btnRotate is object)
                    _btnRotate.Click -= value_Click;
                _btnRotate = value;
                if (_btnRotate is object)
                    _btnRotate.Click += value_Click;
            }
        }

        internal virtual ToolStripDropDownButton btnShapeDrawMode { get; set; }

        /// <summary>
        /// Clicking makes this the only checked item in btnShapeDrawMode and shows its image on
        /// that dropdown.
        /// </summary>
        internal virtual ToolStripMenuItem btnDrawOutlined
        {
            get
            {
                return _btnDrawOutlined;
            }

            set
            {
                var value_Click = new EventHandler(btnDrawOutlined_Click);
                if (_btnDrawOutlined is object)
                    _btnDrawOutlined.Click -= value_Click;
                _btnDrawOutlined = value;
                if (_btnDrawOutlined is object)
                    _btnDrawOutlined.Click += value_Click;
            }
        }

        internal virtual ToolStripMenuItem btnDrawSolid
        {
            get
            {
                return _btnDrawSolid;
            }

            set
            {
                // Shares btnDrawOutlined_Click with the outlined item; deselectPeers finds the
                // other items through OwnerItem, so one handler serves both.
                var value_Click = new EventHandler(btnDrawOutlined_Click);
                if (_btnDrawSolid is object)
                    _btnDrawSolid.Click -= value_Click;
                _btnDrawSolid = value;
                if (_btnDrawSolid is object)
                    _btnDrawSolid.Click += value_Click;
            }
        }

        /// <summary>
        /// Choosing a width hands focus back to the editor table; setting SelectedIndex to 0 in the
        /// Load handler raises this once as well.
        /// </summary>
        internal virtual ToolStripComboBox cbxBrushWidth
        {
            get
            {
                return _cbxBrushWidth;
            }

            set
            {
                var value_SelectedIndexChanged = new EventHandler(cbxBrushWidth_SelectedIndexChanged);
                if (_cbxBrushWidth is object)
                    _cbxBrushWidth.SelectedIndexChanged -= value_SelectedIndexChanged;
                _cbxBrushWidth = value;
                if (_cbxBrushWidth is object)
                    _cbxBrushWidth.SelectedIndexChanged += value_SelectedIndexChanged;
            }
        }

        internal virtual ToolStripLabel ToolStripLabel1 { get; set; }

        internal virtual ContextMenuStrip cxReplaceColours { get; set; }

        /// <summary>
        /// Reached from the ink swap button's right-click menu; it turns every pixel of the paper
        /// ink into the pen ink in each selected sprite, with one undo point per sprite, then
        /// refreshes.
        /// </summary>
        internal virtual ToolStripMenuItem btnReplacePixels
        {
            get
            {
                return _btnReplacePixels;
            }

            set
            {
                var value_Click = new EventHandler(btnReplacePixels_Click);
                if (_btnReplacePixels is object)
                    _btnReplacePixels.Click -= value_Click;
                _btnReplacePixels = value;
                if (_btnReplacePixels is object)
                    _btnReplacePixels.Click += value_Click;
            }
        }

        internal virtual ToolStripDropDownButton btnDrawMode { get; set; }

        /// <summary>
        /// All four tool items share btnToolPaintbrush_Click, which leaves only the clicked tool
        /// checked in btnDrawMode and copies its icon to the dropdown; picking a colour in an
        /// editor clicks this item to return to painting.
        /// </summary>
        internal virtual ToolStripMenuItem btnToolPaintbrush
        {
            get
            {
                return _btnToolPaintbrush;
            }

            set
            {
                var value_Click = new EventHandler(btnToolPaintbrush_Click);
                if (_btnToolPaintbrush is object)
                    _btnToolPaintbrush.Click -= value_Click;
                _btnToolPaintbrush = value;
                if (_btnToolPaintbrush is object)
                    _btnToolPaintbrush.Click += value_Click;
            }
        }

        internal virtual ToolStripMenuItem btnToolSelectCopy
        {
            get
            {
                return _btnToolSelectCopy;
            }

            set
            {
                var value_Click = new EventHandler(btnToolPaintbrush_Click);
                if (_btnToolSelectCopy is object)
                    _btnToolSelectCopy.Click -= value_Click;
                _btnToolSelectCopy = value;
                if (_btnToolSelectCopy is object)
                    _btnToolSelectCopy.Click += value_Click;
            }
        }

        internal virtual ToolStripMenuItem btnToolPaste
        {
            get
            {
                return _btnToolPaste;
            }

            set
            {
                var value_Click = new EventHandler(btnToolPaintbrush_Click);
                if (_btnToolPaste is object)
                    _btnToolPaste.Click -= value_Click;
                _btnToolPaste = value;
                if (_btnToolPaste is object)
                    _btnToolPaste.Click += value_Click;
            }
        }

        internal virtual ToolStripMenuItem btnToolColourPicker
        {
            get
            {
                return _btnToolColourPicker;
            }

            set
            {
                // The colour picker has no CheckOnClick, so deselectPeers checks it itself when it
                // is chosen.
                var value_Click = new EventHandler(btnToolPaintbrush_Click);
                if (_btnToolColourPicker is object)
                    _btnToolColourPicker.Click -= value_Click;
                _btnToolColourPicker = value;
                if (_btnToolColourPicker is object)
                    _btnToolColourPicker.Click += value_Click;
            }
        }

        /// <summary>
        /// Backing fields for the properties that attach handlers; each is assigned only through
        /// its property's setter, which keeps the handler wiring in step with the control it holds.
        /// </summary>
        private MouseWheelPanel _panelEditor;
        private TableLayoutPanel _tblSpriteEditor;
        private ToolStripButton _btnInkSwap;
        private ToolStripButton _btnUndo2;
        private ToolStripButton _btnredo2;
        private ToolStripMenuItem _btnScrollLeft2;
        private ToolStripMenuItem _btnScrollRight2;
        private ToolStripMenuItem _btnScrollUp2;
        private ToolStripMenuItem _btnScrollDown2;
        private ToolStripButton _btnFlipHoriz2;
        private ToolStripButton _btnFlipVert2;
        private ToolStripButton _btnClear2;
        private ToolStripButton _btnZoomToWindow;
        private ToolStripButton _btnShowHideBackgroundImage;
        private ToolStripMenuItem _btnSelectImageFile;
        private ToolStripMenuItem _btnToggleOnionComposite;
        private ToolStripButton _btnRotate;
        private ToolStripMenuItem _btnDrawOutlined;
        private ToolStripMenuItem _btnDrawSolid;
        private ToolStripComboBox _cbxBrushWidth;
        private ToolStripMenuItem _btnReplacePixels;
        private ToolStripMenuItem _btnToolPaintbrush;
        private ToolStripMenuItem _btnToolSelectCopy;
        private ToolStripMenuItem _btnToolPaste;
        private ToolStripMenuItem _btnToolColourPicker;
    }
}
