using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN
{
    [DesignerGenerated()]
    public partial class dialogBulkRotate : System.Windows.Forms.Form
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
            this.lblCopies = new System.Windows.Forms.Label();
            this.nudCopies = new System.Windows.Forms.NumericUpDown();
            this.lblStep = new System.Windows.Forms.Label();
            this.nudStep = new System.Windows.Forms.NumericUpDown();
            this.chkAntiAlias = new System.Windows.Forms.CheckBox();
            this.chkShrinkToFit = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStep)).BeginInit();
            this.SuspendLayout();
            //
            //lblCopies
            //
            this.lblCopies.AutoSize = true;
            this.lblCopies.Location = new System.Drawing.Point(12, 14);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.Size = new System.Drawing.Size(92, 13);
            this.lblCopies.TabIndex = 0;
            this.lblCopies.Text = "Number of copies:";
            //
            //nudCopies
            //
            this.nudCopies.Location = new System.Drawing.Point(170, 12);
            this.nudCopies.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
            this.nudCopies.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCopies.Name = "nudCopies";
            this.nudCopies.Size = new System.Drawing.Size(60, 20);
            this.nudCopies.TabIndex = 1;
            this.nudCopies.Value = new decimal(new int[] { 3, 0, 0, 0 });
            //
            //lblStep
            //
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(12, 40);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(150, 13);
            this.lblStep.TabIndex = 2;
            this.lblStep.Text = "Degrees between copies:";
            //
            //nudStep
            //
            this.nudStep.Location = new System.Drawing.Point(170, 38);
            this.nudStep.Maximum = new decimal(new int[] { 359, 0, 0, 0 });
            this.nudStep.Minimum = new decimal(new int[] { 359, 0, 0, -2147483648 });
            this.nudStep.Name = "nudStep";
            this.nudStep.Size = new System.Drawing.Size(60, 20);
            this.nudStep.TabIndex = 3;
            this.nudStep.Value = new decimal(new int[] { 90, 0, 0, 0 });
            //
            //chkAntiAlias
            //
            this.chkAntiAlias.AutoSize = true;
            this.chkAntiAlias.Location = new System.Drawing.Point(15, 68);
            this.chkAntiAlias.Name = "chkAntiAlias";
            this.chkAntiAlias.Size = new System.Drawing.Size(76, 17);
            this.chkAntiAlias.TabIndex = 4;
            this.chkAntiAlias.Text = "Anti-alias";
            //
            //chkShrinkToFit
            //
            this.chkShrinkToFit.AutoSize = true;
            this.chkShrinkToFit.Location = new System.Drawing.Point(15, 92);
            this.chkShrinkToFit.Name = "chkShrinkToFit";
            this.chkShrinkToFit.Size = new System.Drawing.Size(200, 17);
            this.chkShrinkToFit.TabIndex = 5;
            this.chkShrinkToFit.Text = "Shrink to fit (keep the corners)";
            //
            //btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(74, 122);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            //btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(155, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            //dialogBulkRotate
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(244, 157);
            this.Controls.Add(this.lblCopies);
            this.Controls.Add(this.nudCopies);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.nudStep);
            this.Controls.Add(this.chkAntiAlias);
            this.Controls.Add(this.chkShrinkToFit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dialogBulkRotate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Batch Rotate";
            ((System.ComponentModel.ISupportInitialize)(this.nudCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label lblCopies;
        internal System.Windows.Forms.NumericUpDown nudCopies;
        internal System.Windows.Forms.Label lblStep;
        internal System.Windows.Forms.NumericUpDown nudStep;
        internal System.Windows.Forms.CheckBox chkAntiAlias;
        internal System.Windows.Forms.CheckBox chkShrinkToFit;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnCancel;
    }
}
