using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN
{
    [DesignerGenerated()]
    public partial class binaryFrm : System.Windows.Forms.Form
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
            this.txtAssembly = new System.Windows.Forms.TextBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //txtAssembly
            //
            this.txtAssembly.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAssembly.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtAssembly.Location = new System.Drawing.Point(12, 12);
            this.txtAssembly.MaxLength = 0;
            this.txtAssembly.Multiline = true;
            this.txtAssembly.Name = "txtAssembly";
            this.txtAssembly.ScrollBars = ScrollBars.Both;
            this.txtAssembly.Size = new System.Drawing.Size(660, 400);
            this.txtAssembly.TabIndex = 0;
            this.txtAssembly.WordWrap = false;
            //
            //btnCopy
            //
            this.btnCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCopy.Location = new System.Drawing.Point(552, 420);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(120, 27);
            this.btnCopy.TabIndex = 1;
            this.btnCopy.Text = "Copy to clipboard";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            //
            //binaryFrm
            //
            this.ClientSize = new System.Drawing.Size(684, 459);
            this.Controls.Add(this.txtAssembly);
            this.Controls.Add(this.btnCopy);
            this.Name = "binaryFrm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Output";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox txtAssembly;
        internal System.Windows.Forms.Button btnCopy;
    }
}
