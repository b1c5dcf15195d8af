namespace TELBEVAN
{
    using System.Windows.Forms;

    /// <summary>
    /// The name, size, level and mirror settings shared by the new-sprite and edit dialogs.
    /// </summary>
    public partial class ctrlSpriteProperties : UserControl
    {
        public ctrlSpriteProperties()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the sprite's name, size and flags.
        /// </summary>
        public void PopulateFromSprite(SpriteBase spr)
        {
            this.txtName.Text = spr.Name;
            this.txtWidth.Text = spr.Width.ToString();
            this.txtHeight.Text = spr.Height.ToString();
            this.chkIncludeInLevels.Checked = spr.UseInLevelDesigner;
            this.radHorizMirror.Checked = spr.GenerateHorizontalMirror;
            this.radVertMirror.Checked = spr.GenerateVerticalMirror;
            this.radNoMirror.Checked = !spr.GenerateHorizontalMirror && !spr.GenerateVerticalMirror;
        }

        /// <summary>
        /// Writes the name and flags back. The size is left to the caller, which knows whether the
        /// kind allows it and asks before shrinking.
        /// </summary>
        public void PopulateSprite(SpriteBase spr)
        {
            spr.Name = this.txtName.Text;
            spr.UseInLevelDesigner = this.chkIncludeInLevels.Checked;
            spr.GenerateHorizontalMirror = this.radHorizMirror.Checked;
            spr.GenerateVerticalMirror = this.radVertMirror.Checked;
        }
    }
}
