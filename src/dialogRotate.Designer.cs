using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN
{
    [DesignerGenerated()]
    public partial class dialogRotate : System.Windows.Forms.Form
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
            this.lblAngle = new System.Windows.Forms.Label();
            this.nudAngle = new System.Windows.Forms.NumericUpDown();
            this.chkAntiAlias = new System.Windows.Forms.CheckBox();
            this.chkShrinkToFit = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle)).BeginInit();
            this.SuspendLayout();
            //
            //lblAngle
            //
            this.lblAngle.AutoSize = true;
            this.lblAngle.Location = new System.Drawing.Point(12, 14);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(139, 13);
            this.lblAngle.TabIndex = 0;
            this.lblAngle.Text = "Angle (degrees, clockwise):";
            //
            //nudAngle
            //
            this.nudAngle.Location = new System.Drawing.Point(170, 12);
            this.nudAngle.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
            this.nudAngle.Minimum = new decimal(new int[] { 359, 0, 0, -2147483648 });
            this.nudAngle.Name = "nudAngle";
            this.nudAngle.Size = new System.Drawing.Size(60, 20);
            this.nudAngle.TabIndex = 1;
            this.nudAngle.Value = new decimal(new int[] { 90, 0, 0, 0 });
            //
            //chkAntiAlias
            //
            this.chkAntiAlias.AutoSize = true;
            this.chkAntiAlias.Location = new System.Drawing.Point(15, 42);
            this.chkAntiAlias.Name = "chkAntiAlias";
            this.chkAntiAlias.Size = new System.Drawing.Size(76, 17);
            this.chkAntiAlias.TabIndex = 2;
            this.chkAntiAlias.Text = "Anti-alias";
            //
            //chkShrinkToFit
            //
            this.chkShrinkToFit.AutoSize = true;
            this.chkShrinkToFit.Location = new System.Drawing.Point(15, 66);
            this.chkShrinkToFit.Name = "chkShrinkToFit";
            this.chkShrinkToFit.Size = new System.Drawing.Size(200, 17);
            this.chkShrinkToFit.TabIndex = 3;
            this.chkShrinkToFit.Text = "Shrink to fit (keep the corners)";
            //
            //btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(74, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            //btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(155, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            //dialogRotate
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(244, 131);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.nudAngle);
            this.Controls.Add(this.chkAntiAlias);
            this.Controls.Add(this.chkShrinkToFit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dialogRotate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Rotate";
            ((System.ComponentModel.ISupportInitialize)(this.nudAngle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label lblAngle;
        internal System.Windows.Forms.NumericUpDown nudAngle;
        internal System.Windows.Forms.CheckBox chkAntiAlias;
        internal System.Windows.Forms.CheckBox chkShrinkToFit;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnCancel;
    }
}
