namespace TELBEVAN
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class VideoFrm : BaseForm
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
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

        // Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoFrm));
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnAssembly = new System.Windows.Forms.ToolStripButton();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.TrackBar1 = new System.Windows.Forms.TrackBar();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SpriteEditor1 = new TELBEVAN.SpriteEditor();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFrame = new System.Windows.Forms.Label();
            this.ToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.TrackBar1).BeginInit();
            this.TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnOpen, this.btnAssembly });
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(773, 25);
            this.ToolStrip1.TabIndex = 0;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // btnOpen
            // 
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.Image = (System.Drawing.Image)resources.GetObject("btnOpen.Image");
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(23, 22);
            this.btnOpen.Text = "Open Video File";
            // 
            // btnAssembly
            // 
            this.btnAssembly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAssembly.Image = (System.Drawing.Image)resources.GetObject("btnAssembly.Image");
            this.btnAssembly.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAssembly.Name = "btnAssembly";
            this.btnAssembly.Size = new System.Drawing.Size(23, 22);
            this.btnAssembly.Text = "Generate Assembly";
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.Filter = "All Files|*.*";
            // 
            // Timer1
            // 
            this.Timer1.Interval = 40;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureBox1.Location = new System.Drawing.Point(377, 3);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(369, 333);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 2;
            this.PictureBox1.TabStop = false;
            // 
            // Label1
            // 
            this.Label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 383);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(56, 13);
            this.Label1.TabIndex = 9;
            this.Label1.Text = "Brightness";
            // 
            // TrackBar1
            // 
            this.TrackBar1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.TrackBar1.Location = new System.Drawing.Point(74, 373);
            this.TrackBar1.Maximum = 200;
            this.TrackBar1.Minimum = 10;
            this.TrackBar1.Name = "TrackBar1";
            this.TrackBar1.Size = new System.Drawing.Size(414, 45);
            this.TrackBar1.TabIndex = 8;
            this.TrackBar1.Value = 100;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(15, 417);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(96, 417);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SpriteEditor1
            // 
            this.SpriteEditor1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.SpriteEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpriteEditor1.Location = new System.Drawing.Point(3, 3);
            this.SpriteEditor1.Name = "SpriteEditor1";
            this.SpriteEditor1.SelectedSprite = null;
            this.SpriteEditor1.Size = new System.Drawing.Size(368, 333);
            this.SpriteEditor1.TabIndex = 1;
            this.SpriteEditor1.Text = "SpriteEditor1";
            this.SpriteEditor1.Zoom = false;
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TableLayoutPanel1.Controls.Add(this.SpriteEditor1, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.PictureBox1, 1, 0);
            this.TableLayoutPanel1.Location = new System.Drawing.Point(12, 28);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 339.0F));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(749, 339);
            this.TableLayoutPanel1.TabIndex = 12;
            // 
            // lblFrame
            // 
            this.lblFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrame.AutoSize = true;
            this.lblFrame.Location = new System.Drawing.Point(691, 383);
            this.lblFrame.Name = "lblFrame";
            this.lblFrame.Size = new System.Drawing.Size(0, 13);
            this.lblFrame.TabIndex = 13;
            // 
            // VideoFrm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 465);
            this.Controls.Add(this.lblFrame);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.TrackBar1);
            this.Controls.Add(this.ToolStrip1);
            this.Name = "VideoFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compile Video";
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.TrackBar1).EndInit();
            this.TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal virtual System.Windows.Forms.ToolStrip ToolStrip1 { get; set; }
        private System.Windows.Forms.ToolStripButton _btnOpen;

        internal virtual System.Windows.Forms.ToolStripButton btnOpen
        {
            get
            {
                return _btnOpen;
            }

            set
            {
                if (_btnOpen != null)
                    _btnOpen.Click -= btnOpen_Click;
                _btnOpen = value;
                if (_btnOpen != null)
                    _btnOpen.Click += btnOpen_Click;
            }
        }

        internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1 { get; set; }
        private System.Windows.Forms.Timer _Timer1;

        internal virtual System.Windows.Forms.Timer Timer1
        {
            get
            {
                return _Timer1;
            }

            set
            {
                if (_Timer1 != null)
                    _Timer1.Tick -= Timer1_Tick;
                _Timer1 = value;
                if (_Timer1 != null)
                    _Timer1.Tick += Timer1_Tick;
            }
        }

        internal virtual SpriteEditor SpriteEditor1 { get; set; }
        internal virtual System.Windows.Forms.PictureBox PictureBox1 { get; set; }
        internal virtual System.Windows.Forms.Label Label1 { get; set; }
        private System.Windows.Forms.TrackBar _TrackBar1;

        internal virtual System.Windows.Forms.TrackBar TrackBar1
        {
            get
            {
                return _TrackBar1;
            }

            set
            {
                if (_TrackBar1 != null)
                    _TrackBar1.ValueChanged -= TrackBar1_ValueChanged;
                _TrackBar1 = value;
                if (_TrackBar1 != null)
                    _TrackBar1.ValueChanged += TrackBar1_ValueChanged;
            }
        }

        private System.Windows.Forms.Button _btnApply;

        internal virtual System.Windows.Forms.Button btnApply
        {
            get
            {
                return _btnApply;
            }

            set
            {
                if (_btnApply != null)
                    _btnApply.Click -= btnApply_Click;
                _btnApply = value;
                if (_btnApply != null)
                    _btnApply.Click += btnApply_Click;
            }
        }

        private System.Windows.Forms.Button _btnCancel;

        internal virtual System.Windows.Forms.Button btnCancel
        {
            get
            {
                return _btnCancel;
            }

            set
            {
                if (_btnCancel != null)
                    _btnCancel.Click -= btnCancel_Click;
                _btnCancel = value;
                if (_btnCancel != null)
                    _btnCancel.Click += btnCancel_Click;
            }
        }

        private System.Windows.Forms.ToolStripButton _btnAssembly;

        internal virtual System.Windows.Forms.ToolStripButton btnAssembly
        {
            get
            {
                return _btnAssembly;
            }

            set
            {
                if (_btnAssembly != null)
                    _btnAssembly.Click -= btnAssembly_Click;
                _btnAssembly = value;
                if (_btnAssembly != null)
                    _btnAssembly.Click += btnAssembly_Click;
            }
        }

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1 { get; set; }
        internal virtual System.Windows.Forms.Label lblFrame { get; set; }
    }
}
