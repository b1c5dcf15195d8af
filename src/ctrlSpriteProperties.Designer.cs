namespace TELBEVAN
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ctrlSpriteProperties
    {
        private IContainer components;
        internal TextBox txtName;
        internal TextBox txtWidth;
        internal TextBox txtHeight;
        internal CheckBox chkIncludeInLevels;
        internal RadioButton radNoMirror;
        internal RadioButton radHorizMirror;
        internal RadioButton radVertMirror;
        internal Label lblName;
        internal Label lblWidth;
        internal Label lblHeight;
        internal GroupBox grpMirror;
        internal ToolTip ToolTip1;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblWidth = new Label();
            this.txtWidth = new TextBox();
            this.lblHeight = new Label();
            this.txtHeight = new TextBox();
            this.chkIncludeInLevels = new CheckBox();
            this.grpMirror = new GroupBox();
            this.radNoMirror = new RadioButton();
            this.radHorizMirror = new RadioButton();
            this.radVertMirror = new RadioButton();
            this.grpMirror.SuspendLayout();
            this.SuspendLayout();
            // lblName
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(4, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(45, 13);
            this.lblName.Text = "Name";
            // txtName
            this.txtName.Location = new Point(60, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 20);
            this.txtName.TabIndex = 0;
            this.ToolTip1.SetToolTip(this.txtName, "Label of the item in the generated output; spaces are removed");
            // lblWidth
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new Point(4, 41);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new Size(45, 13);
            this.lblWidth.Text = "Width";
            // txtWidth
            this.txtWidth.Location = new Point(60, 38);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new Size(50, 20);
            this.txtWidth.TabIndex = 1;
            this.txtWidth.Text = "16";
            // lblHeight
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new Point(4, 67);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new Size(45, 13);
            this.lblHeight.Text = "Height";
            // txtHeight
            this.txtHeight.Location = new Point(60, 64);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new Size(50, 20);
            this.txtHeight.TabIndex = 2;
            this.txtHeight.Text = "16";
            // chkIncludeInLevels
            this.chkIncludeInLevels.AutoSize = true;
            this.chkIncludeInLevels.Location = new Point(7, 94);
            this.chkIncludeInLevels.Name = "chkIncludeInLevels";
            this.chkIncludeInLevels.Size = new Size(150, 17);
            this.chkIncludeInLevels.TabIndex = 3;
            this.chkIncludeInLevels.Text = "Include in level designer";
            this.ToolTip1.SetToolTip(this.chkIncludeInLevels, "Offer this sprite as a tile in the level designer");
            this.chkIncludeInLevels.UseVisualStyleBackColor = true;
            // radNoMirror
            this.radNoMirror.AutoSize = true;
            this.radNoMirror.Checked = true;
            this.radNoMirror.Location = new Point(8, 19);
            this.radNoMirror.Name = "radNoMirror";
            this.radNoMirror.Size = new Size(80, 17);
            this.radNoMirror.TabIndex = 0;
            this.radNoMirror.TabStop = true;
            this.radNoMirror.Text = "None";
            this.radNoMirror.UseVisualStyleBackColor = true;
            // radHorizMirror
            this.radHorizMirror.AutoSize = true;
            this.radHorizMirror.Location = new Point(8, 42);
            this.radHorizMirror.Name = "radHorizMirror";
            this.radHorizMirror.Size = new Size(80, 17);
            this.radHorizMirror.TabIndex = 1;
            this.radHorizMirror.Text = "Horizontal";
            this.ToolTip1.SetToolTip(this.radHorizMirror, "Also generate a horizontally mirrored copy");
            this.radHorizMirror.UseVisualStyleBackColor = true;
            // radVertMirror
            this.radVertMirror.AutoSize = true;
            this.radVertMirror.Location = new Point(8, 65);
            this.radVertMirror.Name = "radVertMirror";
            this.radVertMirror.Size = new Size(80, 17);
            this.radVertMirror.TabIndex = 2;
            this.radVertMirror.Text = "Vertical";
            this.ToolTip1.SetToolTip(this.radVertMirror, "Also generate a vertically mirrored copy");
            this.radVertMirror.UseVisualStyleBackColor = true;
            // grpMirror
            this.grpMirror.Controls.Add(this.radNoMirror);
            this.grpMirror.Controls.Add(this.radHorizMirror);
            this.grpMirror.Controls.Add(this.radVertMirror);
            this.grpMirror.Location = new Point(290, 8);
            this.grpMirror.Name = "grpMirror";
            this.grpMirror.Size = new Size(140, 92);
            this.grpMirror.TabIndex = 4;
            this.grpMirror.TabStop = false;
            this.grpMirror.Text = "Mirror";
            // ctrlSpriteProperties
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.chkIncludeInLevels);
            this.Controls.Add(this.grpMirror);
            this.Name = "ctrlSpriteProperties";
            this.Size = new Size(0x1e1, 0x87);
            this.grpMirror.ResumeLayout(false);
            this.grpMirror.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
