using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TELBEVAN
{
    [DesignerGenerated()]
    public partial class AboutFrm : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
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

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutFrm));
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblBig = new System.Windows.Forms.Label();
            this.lblBlurb = new System.Windows.Forms.Label();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnReleaseLog = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            this.PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
            this.PictureBox1.Location = new System.Drawing.Point(13, 13);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(274, 255);
            this.PictureBox1.TabIndex = 0;
            this.PictureBox1.TabStop = false;
            this.ToolTip1.SetToolTip(this.PictureBox1, "me!");
            // 
            //lblBig
            // 
            this.lblBig.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBig.Location = new System.Drawing.Point(302, 13);
            this.lblBig.Name = "lblBig";
            this.lblBig.Size = new System.Drawing.Size(336, 57);
            this.lblBig.TabIndex = 1;
            this.lblBig.Text = "Retro Game Asset Studio";
            this.lblBig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            //lblBlurb
            // 
            this.lblBlurb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlurb.Location = new System.Drawing.Point(302, 110);
            this.lblBlurb.Name = "lblBlurb";
            this.lblBlurb.Size = new System.Drawing.Size(336, 57);
            this.lblBlurb.TabIndex = 2;
            this.lblBlurb.Text = "(c) Jane Doe 2015\r\njane.doe@example.com\r\n";
            this.lblBlurb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            //btnReleaseLog
            // 
            this.btnReleaseLog.AutoSize = true;
            this.btnReleaseLog.Location = new System.Drawing.Point(431, 180);
            this.btnReleaseLog.Name = "btnReleaseLog";
            this.btnReleaseLog.Size = new System.Drawing.Size(67, 13);
            this.btnReleaseLog.TabIndex = 3;
            this.btnReleaseLog.TabStop = true;
            this.btnReleaseLog.Text = "Release Log";
            // 
            //AboutFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 274);
            this.Controls.Add(this.btnReleaseLog);
            this.Controls.Add(this.lblBlurb);
            this.Controls.Add(this.lblBig);
            this.Controls.Add(this.PictureBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox _PictureBox1;
        private System.Windows.Forms.Label _lblBig;
        private System.Windows.Forms.Label _lblBlurb;
        private System.Windows.Forms.ToolTip _ToolTip1;
        private System.Windows.Forms.LinkLabel _btnReleaseLog;

        internal virtual System.Windows.Forms.PictureBox PictureBox1 {
            get { return _PictureBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _PictureBox1 = value; }
        }

        internal virtual System.Windows.Forms.Label lblBig {
            get { return _lblBig; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblBig = value; }
        }

        internal virtual System.Windows.Forms.Label lblBlurb {
            get { return _lblBlurb; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblBlurb = value; }
        }

        internal virtual System.Windows.Forms.ToolTip ToolTip1 {
            get { return _ToolTip1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ToolTip1 = value; }
        }

        internal virtual System.Windows.Forms.LinkLabel btnReleaseLog {
            get { return _btnReleaseLog; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = this.btnReleaseLog_Click;
                LinkLabel withEventsField = _btnReleaseLog;
                if (withEventsField != null)
                {
                    withEventsField.Click -= handler;
                }
                _btnReleaseLog = value;
                withEventsField = _btnReleaseLog;
                if (withEventsField != null)
                {
                    withEventsField.Click += handler;
                }
            }
        }
    }
}
