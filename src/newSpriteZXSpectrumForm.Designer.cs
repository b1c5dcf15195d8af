namespace TELBEVAN
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class newSpriteZXSpectrumForm : Form
    {
        private IContainer components;
        internal ctrlSpriteProperties CtrlSpriteProperties1;
        internal GroupBox GroupBox1;
        internal RadioButton radSprite;
        internal RadioButton radLoadingScreen;
        internal CheckBox chkTransparent;
        internal Button btnOK;
        internal Button btnCancel;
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
            this.CtrlSpriteProperties1 = new ctrlSpriteProperties();
            this.GroupBox1 = new GroupBox();
            this.radSprite = new RadioButton();
            this.radLoadingScreen = new RadioButton();
            this.chkTransparent = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // CtrlSpriteProperties1
            this.CtrlSpriteProperties1.Location = new Point(9, -1);
            this.CtrlSpriteProperties1.Margin = new Padding(4);
            this.CtrlSpriteProperties1.Name = "CtrlSpriteProperties1";
            this.CtrlSpriteProperties1.Size = new Size(0x1e1, 0x87);
            this.CtrlSpriteProperties1.TabIndex = 0;
            // radSprite
            this.radSprite.AutoSize = false;
            this.radSprite.Checked = true;
            this.radSprite.Location = new Point(6, 0x13);
            this.radSprite.Name = "radSprite";
            this.radSprite.Size = new Size(52, 17);
            this.radSprite.TabIndex = 0;
            this.radSprite.TabStop = true;
            this.radSprite.Text = "Sprite";
            this.ToolTip1.SetToolTip(this.radSprite, "Rows will be written sequentially from top to bottom");
            this.radSprite.UseVisualStyleBackColor = true;
            // radLoadingScreen
            this.radLoadingScreen.AutoSize = false;
            this.radLoadingScreen.Location = new Point(0x40, 0x13);
            this.radLoadingScreen.Name = "radLoadingScreen";
            this.radLoadingScreen.Size = new Size(100, 17);
            this.radLoadingScreen.TabIndex = 1;
            this.radLoadingScreen.Text = "Loading Screen";
            this.ToolTip1.SetToolTip(this.radLoadingScreen, "Rows are written in screen memory order for direct loading");
            this.radLoadingScreen.UseVisualStyleBackColor = true;
            this.radLoadingScreen.CheckedChanged += new System.EventHandler(this.radLoadingScreen_CheckedChanged);
            // chkTransparent
            this.chkTransparent.AutoSize = false;
            this.chkTransparent.Location = new Point(0xb8, 0x13);
            this.chkTransparent.Name = "chkTransparent";
            this.chkTransparent.Size = new Size(90, 17);
            this.chkTransparent.TabIndex = 2;
            this.chkTransparent.Text = "Transparent";
            this.ToolTip1.SetToolTip(this.chkTransparent, "Offer a transparent ink; each pixel byte is followed by its mask byte");
            this.chkTransparent.UseVisualStyleBackColor = true;
            // GroupBox1
            this.GroupBox1.Controls.Add(this.radSprite);
            this.GroupBox1.Controls.Add(this.radLoadingScreen);
            this.GroupBox1.Controls.Add(this.chkTransparent);
            this.GroupBox1.Location = new Point(0x10, 140);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(0x180, 0x2e);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Sprite Type";
            // btnOK
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(0x145, 0xcc);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x196, 0xcc);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // newSpriteZXSpectrumForm
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(0x1ed, 0xef);
            this.Controls.Add(this.CtrlSpriteProperties1);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "newSpriteZXSpectrumForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sprite detail";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
