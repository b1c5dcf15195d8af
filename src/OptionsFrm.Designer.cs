using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN
{
    [DesignerGenerated()]
    public partial class OptionsFrm : System.Windows.Forms.Form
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
            this.lblTransparentColour = new System.Windows.Forms.Label();
            this.pnlTransparentColour = new System.Windows.Forms.Panel();
            this.btnTransparentColour = new System.Windows.Forms.Button();
            this.chkExportLevelSpritesUsingIndex = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ColorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            //
            //lblTransparentColour
            //
            this.lblTransparentColour.Location = new System.Drawing.Point(12, 16);
            this.lblTransparentColour.Name = "lblTransparentColour";
            this.lblTransparentColour.Size = new System.Drawing.Size(180, 20);
            this.lblTransparentColour.Text = "Colour shown for transparent pixels:";
            //
            //pnlTransparentColour
            //
            this.pnlTransparentColour.BorderStyle = BorderStyle.FixedSingle;
            this.pnlTransparentColour.Location = new System.Drawing.Point(198, 12);
            this.pnlTransparentColour.Name = "pnlTransparentColour";
            this.pnlTransparentColour.Size = new System.Drawing.Size(40, 23);
            //
            //btnTransparentColour
            //
            this.btnTransparentColour.Location = new System.Drawing.Point(244, 12);
            this.btnTransparentColour.Name = "btnTransparentColour";
            this.btnTransparentColour.Size = new System.Drawing.Size(75, 23);
            this.btnTransparentColour.TabIndex = 0;
            this.btnTransparentColour.Text = "Choose...";
            this.btnTransparentColour.Click += new System.EventHandler(this.btnTransparentColour_Click);
            //
            //chkExportLevelSpritesUsingIndex
            //
            this.chkExportLevelSpritesUsingIndex.Location = new System.Drawing.Point(12, 48);
            this.chkExportLevelSpritesUsingIndex.Name = "chkExportLevelSpritesUsingIndex";
            this.chkExportLevelSpritesUsingIndex.Size = new System.Drawing.Size(310, 36);
            this.chkExportLevelSpritesUsingIndex.TabIndex = 1;
            this.chkExportLevelSpritesUsingIndex.Text = "Number level tiles by the whole sprite list (otherwise by the sprites the levels use)";
            //
            //btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(163, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            //btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(244, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            //OptionsFrm
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(331, 131);
            this.Controls.Add(this.lblTransparentColour);
            this.Controls.Add(this.pnlTransparentColour);
            this.Controls.Add(this.btnTransparentColour);
            this.Controls.Add(this.chkExportLevelSpritesUsingIndex);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsFrm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label lblTransparentColour;
        internal System.Windows.Forms.Panel pnlTransparentColour;
        internal System.Windows.Forms.Button btnTransparentColour;
        internal System.Windows.Forms.CheckBox chkExportLevelSpritesUsingIndex;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.ColorDialog ColorDialog1;
    }
}
