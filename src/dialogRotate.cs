namespace TELBEVAN
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for an angle and whether to smooth the result, and gives back a rotated copy of a
    /// sprite. The sprite itself is not changed; the caller copies the pixels in (as one undoable
    /// step).
    /// </summary>
    public partial class dialogRotate
    {
        public dialogRotate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog for the sprite. Returns the rotated copy, or null on Cancel (or when
        /// there is no sprite).
        /// </summary>
        public static SpriteBase ShowDialog(SpriteBase sprite)
        {
            if (sprite == null)
                return null;
            using (var frm = new dialogRotate())
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return null;
                return frm.RotateSprite(sprite);
            }
        }

        internal SpriteBase RotateSprite(SpriteBase sprite)
        {
            return sprite.Rotate((int)nudAngle.Value, RotateOptions, chkAntiAlias.Checked);
        }

        internal Extensions.ERotateOptions RotateOptions
        {
            get { return chkShrinkToFit.Checked ? Extensions.ERotateOptions.Fit : Extensions.ERotateOptions.Crop; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
