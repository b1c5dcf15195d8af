namespace TELBEVAN
{
    using System;
    using System.Windows.Forms;

    public partial class newSpriteC64Frm
    {
        public newSpriteC64Frm()
        {
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The hardware sprite is always 12x21, so its size is shown and cannot be typed.
        /// </summary>
        private void radSprite_CheckedChanged(object sender, EventArgs e)
        {
            bool sprite = this.radSprite.Checked;
            if (sprite)
            {
                this.CtrlSpriteProperties1.txtWidth.Text = "12";
                this.CtrlSpriteProperties1.txtHeight.Text = "21";
            }
            this.CtrlSpriteProperties1.txtWidth.ReadOnly = sprite;
            this.CtrlSpriteProperties1.txtHeight.ReadOnly = sprite;
        }
    }
}
