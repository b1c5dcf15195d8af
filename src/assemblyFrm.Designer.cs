using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN
{
    [DesignerGenerated()]
    public partial class assemblyFrm : System.Windows.Forms.Form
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
            this.tabSections = new System.Windows.Forms.TabControl();
            this.btnCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //tabSections
            //
            this.tabSections.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabSections.Location = new System.Drawing.Point(12, 12);
            this.tabSections.Name = "tabSections";
            this.tabSections.Size = new System.Drawing.Size(660, 400);
            this.tabSections.TabIndex = 0;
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
            //assemblyFrm
            //
            this.ClientSize = new System.Drawing.Size(684, 459);
            this.Controls.Add(this.tabSections);
            this.Controls.Add(this.btnCopy);
            this.Name = "assemblyFrm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Generated output";
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.TabControl tabSections;
        internal System.Windows.Forms.Button btnCopy;
    }
}
