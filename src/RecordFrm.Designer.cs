using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN
{
    [DesignerGenerated()]
    public partial class RecordFrm : System.Windows.Forms.Form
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
            this.lblOctave = new System.Windows.Forms.Label();
            this.numOctave = new System.Windows.Forms.NumericUpDown();
            this.lblHint = new System.Windows.Forms.Label();
            this.pnlKeys = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numOctave)).BeginInit();
            this.SuspendLayout();
            //
            //lblOctave
            //
            this.lblOctave.AutoSize = true;
            this.lblOctave.Location = new System.Drawing.Point(8, 10);
            this.lblOctave.Name = "lblOctave";
            this.lblOctave.TabIndex = 0;
            this.lblOctave.Text = "Base Octave";
            //
            //numOctave
            //
            this.numOctave.Location = new System.Drawing.Point(84, 8);
            this.numOctave.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numOctave.Name = "numOctave";
            this.numOctave.Size = new System.Drawing.Size(48, 20);
            this.numOctave.TabIndex = 1;
            this.numOctave.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            //lblHint
            //
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new System.Drawing.Point(148, 10);
            this.lblHint.Name = "lblHint";
            this.lblHint.TabIndex = 2;
            this.lblHint.Text = "Click a key, or type the letter on it. Esc closes.";
            //
            //pnlKeys
            //
            this.pnlKeys.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.pnlKeys.Location = new System.Drawing.Point(8, 36);
            this.pnlKeys.Name = "pnlKeys";
            this.pnlKeys.Size = new System.Drawing.Size(513, 130);
            this.pnlKeys.TabIndex = 3;
            this.pnlKeys.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlKeys_Paint);
            this.pnlKeys.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlKeys_MouseDown);
            //
            //RecordFrm
            //
            this.ClientSize = new System.Drawing.Size(529, 174);
            this.Controls.Add(this.lblOctave);
            this.Controls.Add(this.numOctave);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.pnlKeys);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecordFrm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Keyboard";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RecordFrm_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordFrm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numOctave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label lblOctave;
        internal System.Windows.Forms.NumericUpDown numOctave;
        internal System.Windows.Forms.Label lblHint;
        internal System.Windows.Forms.Panel pnlKeys;
    }
}
