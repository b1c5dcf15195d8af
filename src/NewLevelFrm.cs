namespace TELBEVAN
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for a level's name, size, aspect ratio and background colour, for a new level or to
    /// edit one.
    /// </summary>
    public partial class NewLevelFrm
    {
        public NewLevelFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the level with the entered values, or null on Cancel. A null level makes a new
        /// one; a given level (the one edited, or the copy a new level starts from) is changed in
        /// place, its tiles cropped or extended to the new size.
        /// </summary>
        public static GameLevel ShowForm(GameLevel level, bool edit)
        {
            using (var frm = new NewLevelFrm())
            {
                frm.Text = edit ? "Level Properties" : "New Level";
                frm.PopulateFromLevel(level);
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                return frm.PopulateLevel(level);
            }
        }

        private void PopulateFromLevel(GameLevel level)
        {
            if (level == null)
            {
                level = new GameLevel("Level" + (SpriteSet.Current.LevelList.Count + 1), 32, 24, 1, Color.Black);
            }
            txtName.Text = level.Name;
            setValue(numWidth, level.Width);
            setValue(numHeight, level.Height);
            setValue(numAspectRatio, (decimal)level.AspectRatio);
            btnBGColour.BackColor = level.BGColour;
        }

        private GameLevel PopulateLevel(GameLevel level)
        {
            if (level == null)
            {
                return new GameLevel(txtName.Text, (int)numWidth.Value, (int)numHeight.Value, (float)numAspectRatio.Value, btnBGColour.BackColor);
            }
            level.Name = txtName.Text;
            if (level.Width != numWidth.Value || level.Height != numHeight.Value)
            {
                level.Resize((int)numWidth.Value, (int)numHeight.Value);
            }
            level.AspectRatio = (float)numAspectRatio.Value;
            level.BGColour = btnBGColour.BackColor;
            return level;
        }

        private static void setValue(NumericUpDown num, decimal value)
        {
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        private void btnBGColour_Click(object sender, EventArgs e)
        {
            using (var dlg = new ColorDialog())
            {
                dlg.Color = btnBGColour.BackColor;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    btnBGColour.BackColor = dlg.Color;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Please enter a name for the level.", this.Text);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
