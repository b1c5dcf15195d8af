using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN
{
    [DesignerGenerated()]
    public partial class SpriteSetOptionsFrm : System.Windows.Forms.Form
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
            this.lblPlatform = new System.Windows.Forms.Label();
            this.lbPlatforms = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //lblPlatform
            //
            this.lblPlatform.Location = new System.Drawing.Point(12, 9);
            this.lblPlatform.Name = "lblPlatform";
            this.lblPlatform.Size = new System.Drawing.Size(200, 20);
            this.lblPlatform.Text = "Target platform:";
            //
            //lbPlatforms
            //
            this.lbPlatforms.Location = new System.Drawing.Point(12, 32);
            this.lbPlatforms.Name = "lbPlatforms";
            this.lbPlatforms.Size = new System.Drawing.Size(200, 69);
            this.lbPlatforms.TabIndex = 0;
            this.lbPlatforms.DoubleClick += new System.EventHandler(this.btnOK_Click);
            //
            //btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(56, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            //btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(137, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            //SpriteSetOptionsFrm
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 145);
            this.Controls.Add(this.lblPlatform);
            this.Controls.Add(this.lbPlatforms);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpriteSetOptionsFrm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New SpriteSet";
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label lblPlatform;
        internal System.Windows.Forms.ListBox lbPlatforms;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnCancel;
    }
}
