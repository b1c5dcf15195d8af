using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN
{
    [DesignerGenerated()]
    public partial class VideoParamsFrm : System.Windows.Forms.Form
    {
        [DebuggerNonUserCode()]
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

        private System.ComponentModel.IContainer components;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.txtStartFrame = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtEndFrame = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtFrameSkip = new System.Windows.Forms.NumericUpDown();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)this.txtFrameSkip).BeginInit();
            this.SuspendLayout();
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 15);
            this.Label1.Name = "Label1";
            this.Label1.Text = "Start frame";
            //
            //txtStartFrame
            //
            this.txtStartFrame.Location = new System.Drawing.Point(150, 12);
            this.txtStartFrame.Name = "txtStartFrame";
            this.txtStartFrame.Size = new System.Drawing.Size(80, 20);
            this.txtStartFrame.TabIndex = 0;
            //
            //Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(12, 41);
            this.Label2.Name = "Label2";
            this.Label2.Text = "End frame";
            //
            //txtEndFrame
            //
            this.txtEndFrame.Location = new System.Drawing.Point(150, 38);
            this.txtEndFrame.Name = "txtEndFrame";
            this.txtEndFrame.Size = new System.Drawing.Size(80, 20);
            this.txtEndFrame.TabIndex = 1;
            //
            //Label3
            //
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(12, 67);
            this.Label3.Name = "Label3";
            this.Label3.Text = "Use 1 frame in every";
            //
            //txtFrameSkip
            //
            this.txtFrameSkip.Location = new System.Drawing.Point(150, 64);
            this.txtFrameSkip.Minimum = 1;
            this.txtFrameSkip.Maximum = 100;
            this.txtFrameSkip.Name = "txtFrameSkip";
            this.txtFrameSkip.Size = new System.Drawing.Size(80, 20);
            this.txtFrameSkip.TabIndex = 2;
            this.txtFrameSkip.Value = 1;
            //
            //Label4
            //
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(12, 93);
            this.Label4.Name = "Label4";
            this.Label4.Text = "Sprite width (pixels)";
            //
            //txtWidth
            //
            this.txtWidth.Location = new System.Drawing.Point(150, 90);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(80, 20);
            this.txtWidth.TabIndex = 3;
            this.txtWidth.Text = "64";
            //
            //Label5
            //
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(12, 119);
            this.Label5.Name = "Label5";
            this.Label5.Text = "Sprite height (pixels)";
            //
            //txtHeight
            //
            this.txtHeight.Location = new System.Drawing.Point(150, 116);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(80, 20);
            this.txtHeight.TabIndex = 4;
            this.txtHeight.Text = "48";
            //
            //btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(74, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            //btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(155, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            //
            //VideoParamsFrm
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(244, 187);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txtStartFrame);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtEndFrame);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtFrameSkip);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VideoParamsFrm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Video Frames";
            ((System.ComponentModel.ISupportInitialize)this.txtFrameSkip).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtStartFrame;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox txtEndFrame;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.NumericUpDown txtFrameSkip;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txtWidth;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TextBox txtHeight;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnCancel;
    }
}
