/*
 * Builds the controls of the image import dialog and wires them to the handlers in the other half
 * of the class. The controls are a croppable preview, a sprite editor, brightness, contrast,
 * dither size and dither weight trackbars, two dither-type radio buttons, a palette checkbox, and
 * OK, Cancel and Clear Crop buttons. Each control sits in a private field behind a property. For
 * controls that have a handler, the setter unhooks that handler from the old instance and hooks it
 * to the new one, so the assignments in InitializeComponent are what connect the events. Dispose
 * releases the component container, which owns the tooltip, and then the base form.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TELBEVAN
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class ImageImportFrm : BaseForm
    {
        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes base.Dispose(disposing) run even if disposing the container
            // throws.
            try
            {
                // components is null until InitializeComponent has run, and it is left alone when
                // disposing is false.
                if (disposing && components != null)
                {
                    // ToolTip1 was constructed with this container, so disposing the container
                    // also releases the tooltip.
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            PictureBox1 = new PictureBoxCroppable();
            btnCancel = new Button();
            btnOK = new Button();
            trackBrightness = new TrackBar();
            Label1 = new Label();
            SpriteEditor1 = new SpriteEditor();
            Label2 = new Label();
            trackContrast = new TrackBar();
            Label3 = new Label();
            trackDitherSize = new TrackBar();
            Label4 = new Label();
            trackDitherWeight = new TrackBar();
            Label5 = new Label();
            radOrderedDithering = new RadioButton();
            radColourDithering = new RadioButton();
            chkOptimizePalette = new CheckBox();
            btnRemoveCrop = new Button();
            ToolTip1 = new ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBrightness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackContrast).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackDitherSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackDitherWeight).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBox1
            // 
            PictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            PictureBox1.Cursor = System.Windows.Forms.Cursors.Cross;
            PictureBox1.IsCroppable = true;
            PictureBox1.Location = new System.Drawing.Point(12, 371);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(195, 200);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 2;
            PictureBox1.TabStop = false;
            ToolTip1.SetToolTip(PictureBox1, "Drag to crop");
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(453, 548);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(371, 548);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 5;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // trackBrightness
            // 
            trackBrightness.Location = new System.Drawing.Point(81, 13);
            trackBrightness.Maximum = 255;
            trackBrightness.Minimum = -255;
            trackBrightness.Name = "trackBrightness";
            trackBrightness.Size = new System.Drawing.Size(408, 45);
            trackBrightness.TabIndex = 6;
            trackBrightness.TickFrequency = 5;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(13, 23);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(56, 13);
            Label1.TabIndex = 7;
            Label1.Text = "Brightness";
            // 
            // SpriteEditor1
            // 
            SpriteEditor1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SpriteEditor1.BackColor = System.Drawing.Color.White;
            SpriteEditor1.ForeColor = System.Drawing.Color.Transparent;
            SpriteEditor1.Location = new System.Drawing.Point(13, 181);
            SpriteEditor1.Name = "SpriteEditor1";
            SpriteEditor1.SelectedSprite = null;
            SpriteEditor1.ShowGridLines = false;
            SpriteEditor1.Size = new System.Drawing.Size(515, 174);
            SpriteEditor1.TabIndex = 3;
            SpriteEditor1.Text = "SpriteEditor1";
            SpriteEditor1.TransparencyMode = ETransparencyMode.OnionSkin;
            SpriteEditor1.Zoom = false;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(13, 55);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(46, 13);
            Label2.TabIndex = 9;
            Label2.Text = "Contrast";
            // 
            // trackContrast
            // 
            trackContrast.Location = new System.Drawing.Point(81, 45);
            trackContrast.Maximum = 127;
            trackContrast.Minimum = -127;
            trackContrast.Name = "trackContrast";
            trackContrast.Size = new System.Drawing.Size(408, 45);
            trackContrast.TabIndex = 8;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(13, 86);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(58, 13);
            Label3.TabIndex = 11;
            Label3.Text = "Dither Size";
            // 
            // trackDitherSize
            // 
            trackDitherSize.LargeChange = 1;
            trackDitherSize.Location = new System.Drawing.Point(81, 76);
            trackDitherSize.Maximum = 3;
            trackDitherSize.Name = "trackDitherSize";
            trackDitherSize.Size = new System.Drawing.Size(408, 45);
            trackDitherSize.TabIndex = 10;
            ToolTip1.SetToolTip(trackDitherSize, "The size of dithering blocks (0 for none)");
            trackDitherSize.Value = 1;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(13, 121);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(72, 13);
            Label4.TabIndex = 13;
            Label4.Text = "Dither Weight";
            // 
            // trackDitherWeight
            // 
            trackDitherWeight.LargeChange = 1;
            trackDitherWeight.Location = new System.Drawing.Point(81, 111);
            trackDitherWeight.Maximum = 5;
            trackDitherWeight.Name = "trackDitherWeight";
            trackDitherWeight.Size = new System.Drawing.Size(408, 45);
            trackDitherWeight.TabIndex = 12;
            ToolTip1.SetToolTip(trackDitherWeight, "The weight of dithering applied (0 for none)");
            trackDitherWeight.Value = 1;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(13, 155);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(62, 13);
            Label5.TabIndex = 14;
            Label5.Text = "Dither Type";
            // 
            // radOrderedDithering
            // 
            radOrderedDithering.AutoSize = true;
            radOrderedDithering.Checked = true;
            radOrderedDithering.Location = new System.Drawing.Point(81, 153);
            radOrderedDithering.Name = "radOrderedDithering";
            radOrderedDithering.Size = new System.Drawing.Size(63, 17);
            radOrderedDithering.TabIndex = 15;
            radOrderedDithering.TabStop = true;
            radOrderedDithering.Text = "Ordered";
            radOrderedDithering.UseVisualStyleBackColor = true;
            // 
            // radColourDithering
            // 
            radColourDithering.AutoSize = true;
            radColourDithering.Location = new System.Drawing.Point(150, 153);
            radColourDithering.Name = "radColourDithering";
            radColourDithering.Size = new System.Drawing.Size(89, 17);
            radColourDithering.TabIndex = 16;
            radColourDithering.TabStop = true;
            radColourDithering.Text = "Error-diffusion";
            radColourDithering.UseVisualStyleBackColor = true;
            // 
            // chkOptimizePalette
            // 
            chkOptimizePalette.AutoSize = true;
            chkOptimizePalette.Location = new System.Drawing.Point(245, 154);
            chkOptimizePalette.Name = "chkOptimizePalette";
            chkOptimizePalette.Size = new System.Drawing.Size(102, 17);
            chkOptimizePalette.TabIndex = 17;
            chkOptimizePalette.Text = "Optimize Palette";
            ToolTip1.SetToolTip(chkOptimizePalette, "Alter the current palette if necessary.");
            chkOptimizePalette.UseVisualStyleBackColor = true;
            // 
            // btnRemoveCrop
            // 
            btnRemoveCrop.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnRemoveCrop.Enabled = false;
            btnRemoveCrop.Location = new System.Drawing.Point(213, 371);
            btnRemoveCrop.Name = "btnRemoveCrop";
            btnRemoveCrop.Size = new System.Drawing.Size(75, 23);
            btnRemoveCrop.TabIndex = 18;
            btnRemoveCrop.Text = "Clear Crop";
            ToolTip1.SetToolTip(btnRemoveCrop, "Restore image to original dimensions");
            btnRemoveCrop.UseVisualStyleBackColor = true;
            // 
            // ImageImportFrm
            // 
            this.AcceptButton = btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(540, 583);
            this.Controls.Add(btnRemoveCrop);
            this.Controls.Add(chkOptimizePalette);
            this.Controls.Add(radColourDithering);
            this.Controls.Add(radOrderedDithering);
            this.Controls.Add(Label5);
            this.Controls.Add(trackDitherWeight);
            this.Controls.Add(Label3);
            this.Controls.Add(trackDitherSize);
            this.Controls.Add(Label2);
            this.Controls.Add(trackContrast);
            this.Controls.Add(Label1);
            this.Controls.Add(trackBrightness);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.Controls.Add(SpriteEditor1);
            this.Controls.Add(PictureBox1);
            this.Controls.Add(Label4);
            this.Name = "ImageImportFrm";
            this.Text = "Import Image";
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBrightness).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackContrast).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackDitherSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackDitherWeight).EndInit();
            this.ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Shows the adjusted thumbnail, stretched to the box. IsCroppable is set in
        /// InitializeComponent, so a drag on it raises Cropped.
        /// </summary>
        internal virtual PictureBoxCroppable PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            // Synchronized locks on the form instance, so the field swap and the handler rewiring
            // happen as one step.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The same delegate value is used for both removal and addition. Delegates compare
                // by target and method, so -= removes the one added earlier.
                PictureBoxCroppable.CroppedEventHandler val = PictureBox1_Cropped;
                // Detaching before attaching means that assigning the same control again still
                // leaves exactly one subscription.
                if (_PictureBox1 != null)
                {
                    _PictureBox1.Cropped -= val;
                }

                _PictureBox1 = value;
                if (_PictureBox1 != null)
                {
                    _PictureBox1.Cropped += val;
                }
            }
        }

        /// <summary>
        /// AccessedThroughProperty ties this field to PictureBox1. Assign through the property, or
        /// the Cropped wiring is skipped.
        /// </summary>
        [AccessedThroughProperty("PictureBox1")]
        private PictureBoxCroppable _PictureBox1;

        /// <summary>
        /// No handler is attached here. The constructor sets SelectedSprite, and applyImageChanges
        /// calls Refresh after each import.
        /// </summary>
        internal virtual SpriteEditor SpriteEditor1
        {
            get
            {
                return _SpriteEditor1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SpriteEditor1 = value;
            }
        }

        [AccessedThroughProperty("SpriteEditor1")]
        private SpriteEditor _SpriteEditor1;

        /// <summary>
        /// The Cancel button sets DialogResult.Cancel and is the form's CancelButton. A click runs
        /// btnCancel_Click and also the palette restore added in the constructor.
        /// </summary>
        internal virtual Button btnCancel
        {
            get
            {
                return _btnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = btnCancel_Click;
                if (_btnCancel != null)
                {
                    _btnCancel.Click -= val;
                }

                _btnCancel = value;
                if (_btnCancel != null)
                {
                    _btnCancel.Click += val;
                }
            }
        }

        [AccessedThroughProperty("btnCancel")]
        private Button _btnCancel;

        /// <summary>
        /// No DialogResult is set on this button in InitializeComponent, so btnOK_Click is what
        /// sets OK. As the AcceptButton, it also responds to Enter.
        /// </summary>
        internal virtual Button btnOK
        {
            get
            {
                return _btnOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = btnOK_Click;
                if (_btnOK != null)
                {
                    _btnOK.Click -= val;
                }

                _btnOK = value;
                if (_btnOK != null)
                {
                    _btnOK.Click += val;
                }
            }
        }

        [AccessedThroughProperty("btnOK")]
        private Button _btnOK;

        /// <summary>
        /// The range is -255 to 255 with a tick every 5. The value goes straight into the
        /// brightness filter.
        /// </summary>
        internal virtual TrackBar trackBrightness
        {
            get
            {
                return _trackBrightness;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // All four trackbars share TrackBar1_ValueChanged, so moving any slider reruns the
                // whole preview and import pipeline.
                EventHandler val = TrackBar1_ValueChanged;
                if (_trackBrightness != null)
                {
                    _trackBrightness.ValueChanged -= val;
                }

                _trackBrightness = value;
                if (_trackBrightness != null)
                {
                    _trackBrightness.ValueChanged += val;
                }
            }
        }

        [AccessedThroughProperty("trackBrightness")]
        private TrackBar _trackBrightness;

        internal virtual System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        [AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;

        /// <summary>
        /// The range is -127 to 127, and the value is used as the contrast correction amount.
        /// </summary>
        internal virtual TrackBar trackContrast
        {
            get
            {
                return _trackContrast;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = TrackBar1_ValueChanged;
                if (_trackContrast != null)
                {
                    _trackContrast.ValueChanged -= val;
                }

                _trackContrast = value;
                if (_trackContrast != null)
                {
                    _trackContrast.ValueChanged += val;
                }
            }
        }

        [AccessedThroughProperty("trackContrast")]
        private TrackBar _trackContrast;

        internal virtual System.Windows.Forms.Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        [AccessedThroughProperty("Label3")]
        private System.Windows.Forms.Label _Label3;

        /// <summary>
        /// The range is 0 to 3, starting at 1. LargeChange is 1, so page keys also step by one, and
        /// the tooltip describes 0 as no dithering.
        /// </summary>
        internal virtual TrackBar trackDitherSize
        {
            get
            {
                return _trackDitherSize;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = TrackBar1_ValueChanged;
                if (_trackDitherSize != null)
                {
                    _trackDitherSize.ValueChanged -= val;
                }

                _trackDitherSize = value;
                if (_trackDitherSize != null)
                {
                    _trackDitherSize.ValueChanged += val;
                }
            }
        }

        [AccessedThroughProperty("trackDitherSize")]
        private TrackBar _trackDitherSize;

        internal virtual System.Windows.Forms.Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        [AccessedThroughProperty("Label4")]
        private System.Windows.Forms.Label _Label4;

        /// <summary>
        /// The range is 0 to 5, starting at 1, and the value is copied into DitherWeight on each
        /// import.
        /// </summary>
        internal virtual TrackBar trackDitherWeight
        {
            get
            {
                return _trackDitherWeight;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = TrackBar1_ValueChanged;
                if (_trackDitherWeight != null)
                {
                    _trackDitherWeight.ValueChanged -= val;
                }

                _trackDitherWeight = value;
                if (_trackDitherWeight != null)
                {
                    _trackDitherWeight.ValueChanged += val;
                }
            }
        }

        [AccessedThroughProperty("trackDitherWeight")]
        private TrackBar _trackDitherWeight;

        internal virtual System.Windows.Forms.Label Label5
        {
            get
            {
                return _Label5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        [AccessedThroughProperty("Label5")]
        private System.Windows.Forms.Label _Label5;

        /// <summary>
        /// This button starts checked. Its CheckedChanged handler enables both dither trackbars
        /// only while ordered dithering is selected.
        /// </summary>
        internal virtual RadioButton radOrderedDithering
        {
            get
            {
                return _radOrderedDithering;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = radOrderedDithering_CheckedChanged;
                if (_radOrderedDithering != null)
                {
                    _radOrderedDithering.CheckedChanged -= val;
                }

                _radOrderedDithering = value;
                if (_radOrderedDithering != null)
                {
                    _radOrderedDithering.CheckedChanged += val;
                }
            }
        }

        [AccessedThroughProperty("radOrderedDithering")]
        private RadioButton _radOrderedDithering;

        internal virtual RadioButton radColourDithering
        {
            get
            {
                return _radColourDithering;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Both radio buttons share radOrderedDithering_CheckedChanged. Switching type
                // raises CheckedChanged on each of them, so the pipeline runs twice per switch.
                EventHandler val = radOrderedDithering_CheckedChanged;
                if (_radColourDithering != null)
                {
                    _radColourDithering.CheckedChanged -= val;
                }

                _radColourDithering = value;
                if (_radColourDithering != null)
                {
                    _radColourDithering.CheckedChanged += val;
                }
            }
        }

        [AccessedThroughProperty("radColourDithering")]
        private RadioButton _radColourDithering;

        /// <summary>
        /// This box starts unchecked, and its state is passed as the third argument to ImportImage.
        /// </summary>
        internal virtual CheckBox chkOptimizePalette
        {
            get
            {
                return _chkOptimizePalette;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler val = chkOptimizePalette_CheckedChanged;
                if (_chkOptimizePalette != null)
                {
                    _chkOptimizePalette.CheckedChanged -= val;
                }

                _chkOptimizePalette = value;
                if (_chkOptimizePalette != null)
                {
                    _chkOptimizePalette.CheckedChanged += val;
                }
            }
        }

        [AccessedThroughProperty("chkOptimizePalette")]
        private CheckBox _chkOptimizePalette;

        /// <summary>
        /// The tooltip is created with the components container, so Dispose releases it. It gives
        /// hints on the preview, the two dither trackbars, the checkbox and Clear Crop.
        /// </summary>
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

        [AccessedThroughProperty("ToolTip1")]
        private ToolTip _ToolTip1;

        /// <summary>
        /// The button starts disabled and has no designer handler. Its Click is attached in the
        /// constructor, and it is enabled after a crop.
        /// </summary>
        internal virtual Button btnRemoveCrop
        {
            get
            {
                return _btnRemoveCrop;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _btnRemoveCrop = value;
            }
        }

        [AccessedThroughProperty("btnRemoveCrop")]
        private Button _btnRemoveCrop;
    }
}
