using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN
{
    [DesignerGenerated()]
    public partial class NewLevelFrm : System.Windows.Forms.Form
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
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblWidth = new Label();
            this.numWidth = new NumericUpDown();
            this.lblHeight = new Label();
            this.numHeight = new NumericUpDown();
            this.lblAspectRatio = new Label();
            this.numAspectRatio = new NumericUpDown();
            this.lblBGColour = new Label();
            this.btnBGColour = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)this.numWidth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.numHeight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.numAspectRatio).BeginInit();
            this.SuspendLayout();
            //
            //lblName
            //
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name";
            //
            //txtName
            //
            this.txtName.Location = new Point(135, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(150, 20);
            this.txtName.TabIndex = 0;
            //
            //lblWidth
            //
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new Point(12, 41);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Text = "Width (tiles)";
            //
            //numWidth
            //
            this.numWidth.Location = new Point(135, 38);
            this.numWidth.Minimum = 1;
            this.numWidth.Maximum = 255;
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new Size(70, 20);
            this.numWidth.TabIndex = 1;
            //
            //lblHeight
            //
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new Point(12, 67);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Text = "Height (tiles)";
            //
            //numHeight
            //
            this.numHeight.Location = new Point(135, 64);
            this.numHeight.Minimum = 1;
            this.numHeight.Maximum = 255;
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new Size(70, 20);
            this.numHeight.TabIndex = 2;
            //
            //lblAspectRatio
            //
            this.lblAspectRatio.AutoSize = true;
            this.lblAspectRatio.Location = new Point(12, 93);
            this.lblAspectRatio.Name = "lblAspectRatio";
            this.lblAspectRatio.Text = "Tile aspect ratio (w:h)";
            //
            //numAspectRatio
            //
            this.numAspectRatio.DecimalPlaces = 2;
            this.numAspectRatio.Increment = 0.25M;
            this.numAspectRatio.Location = new Point(135, 90);
            this.numAspectRatio.Minimum = 0.1M;
            this.numAspectRatio.Maximum = 10;
            this.numAspectRatio.Name = "numAspectRatio";
            this.numAspectRatio.Size = new Size(70, 20);
            this.numAspectRatio.TabIndex = 3;
            //
            //lblBGColour
            //
            this.lblBGColour.AutoSize = true;
            this.lblBGColour.Location = new Point(12, 121);
            this.lblBGColour.Name = "lblBGColour";
            this.lblBGColour.Text = "Background colour";
            //
            //btnBGColour
            //
            this.btnBGColour.FlatStyle = FlatStyle.Flat;
            this.btnBGColour.Location = new Point(135, 116);
            this.btnBGColour.Name = "btnBGColour";
            this.btnBGColour.Size = new Size(70, 23);
            this.btnBGColour.TabIndex = 4;
            this.btnBGColour.Click += new System.EventHandler(this.btnBGColour_Click);
            //
            //btnOK
            //
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(129, 155);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            //btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(210, 155);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            //
            //NewLevelFrm
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(299, 190);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.numWidth);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.numHeight);
            this.Controls.Add(this.lblAspectRatio);
            this.Controls.Add(this.numAspectRatio);
            this.Controls.Add(this.lblBGColour);
            this.Controls.Add(this.btnBGColour);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewLevelFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)this.numWidth).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.numHeight).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.numAspectRatio).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal Label lblName;
        internal TextBox txtName;
        internal Label lblWidth;
        internal NumericUpDown numWidth;
        internal Label lblHeight;
        internal NumericUpDown numHeight;
        internal Label lblAspectRatio;
        internal NumericUpDown numAspectRatio;
        internal Label lblBGColour;
        internal Button btnBGColour;
        internal Button btnOK;
        internal Button btnCancel;
    }
}
