namespace TELBEVAN
{
    using System;
    using System.Windows.Forms;

    public partial class newSpriteZXSpectrumForm
    {
        public newSpriteZXSpectrumForm()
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
        /// A loading screen is the whole 256x192 screen, so its size is shown and cannot be typed,
        /// and it has no transparency.
        /// </summary>
        private void radLoadingScreen_CheckedChanged(object sender, EventArgs e)
        {
            bool screen = this.radLoadingScreen.Checked;
            if (screen)
            {
                this.CtrlSpriteProperties1.txtWidth.Text = "256";
                this.CtrlSpriteProperties1.txtHeight.Text = "192";
            }
            this.CtrlSpriteProperties1.txtWidth.ReadOnly = screen;
            this.CtrlSpriteProperties1.txtHeight.ReadOnly = screen;
            this.chkTransparent.Enabled = !screen;
        }
    }
}
