/*
 * Runs the sprite-detail dialog. OK and Cancel set its result, the sprite-type radio buttons lock
 * or unlock the size, level and masking settings, and the aspect drop-down stores its chosen ratio
 * as a float in its Tag, which SetAspectSelection turns back into a selection.
 */
namespace TELBEVAN
{
    using System;
    using System.Windows.Forms;

    public partial class NewAmstradSpriteFrm
    {
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Hooked to the loading-screen and plus-sprite buttons only, but unchecking either one
        /// also fires it, so choosing plain Sprite still unlocks the fields.
        /// </summary>
        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radLoadingScreen.Checked || this.radPlusSprite.Checked)
            {
                this.CtrlSpriteProperties1.txtHeight.ReadOnly = true;
                this.CtrlSpriteProperties1.txtWidth.ReadOnly = true;
                this.CtrlSpriteProperties1.chkIncludeInLevels.Enabled = false;
                this.grpMasking.Enabled = false;
            }
            else if (this.radSprite.Checked)
            {
                this.CtrlSpriteProperties1.txtHeight.ReadOnly = false;
                this.CtrlSpriteProperties1.txtWidth.ReadOnly = false;
                this.CtrlSpriteProperties1.chkIncludeInLevels.Enabled = true;
                this.grpMasking.Enabled = true;
            }
            this.ddAspectPlus.Visible = this.radPlusSprite.Checked;
        }

        private void ddAspectPlus_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ddAspectPlus.Tag = aspectVals[this.ddAspectPlus.SelectedIndex];
        }

        /// <summary>
        /// Kept in the same order as the drop-down entries, e.g. index 3 ("Aspect 2:1") maps to 2f.
        /// </summary>
        private static float[] aspectVals = new float[] { 0.25f, 0.5f, 1f, 2f, 4f };

        public void SetAspectSelection(float aspect)
        {
            // For example, an aspect of 0.5f is found at position 1 and selects "Aspect 1:2".
            this.ddAspectPlus.SelectedIndex = Extensions.IndexOf<float>(aspectVals, aspect);
        }
    }
}
