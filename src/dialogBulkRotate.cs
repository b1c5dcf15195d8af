namespace TELBEVAN
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for a number of copies and the angle between them, and makes that many rotated copies
    /// of a sprite: copy i is the original turned by i times the step.
    /// </summary>
    public partial class dialogBulkRotate
    {
        public dialogBulkRotate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog for the sprite. Returns the rotated copies (not yet in any sprite set),
        /// or none on Cancel.
        /// </summary>
        public static IEnumerable<SpriteBase> ShowGetCopies(SpriteBase sprite)
        {
            using (var frm = new dialogBulkRotate())
            {
                if (sprite == null || frm.ShowDialog() != DialogResult.OK)
                    return Enumerable.Empty<SpriteBase>();
                return frm.MakeCopies(sprite);
            }
        }

        internal List<SpriteBase> MakeCopies(SpriteBase sprite)
        {
            int step = (int)nudStep.Value;
            var opts = chkShrinkToFit.Checked ? Extensions.ERotateOptions.Fit : Extensions.ERotateOptions.Crop;
            // Every copy is turned from the original, so errors do not build up from copy to copy.
            return Enumerable.Range(1, (int)nudCopies.Value).Select(i =>
            {
                var copy = sprite.Rotate(step * i, opts, chkAntiAlias.Checked);
                copy.Name = sprite.Name + "_R" + (step * i);
                return copy;
            }).ToList();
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
