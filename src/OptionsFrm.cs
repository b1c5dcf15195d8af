/*
 * Fills the controls from the default settings, lets the user pick a new transparent-pixel colour,
 * and writes the colour and the numbering flag back to the settings only on OK; Cancel changes no
 * setting.
 */
namespace TELBEVAN
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Edits the settings that the program reads and no other form sets. OK keeps them.
    /// </summary>
    public partial class OptionsFrm
    {
        public OptionsFrm()
        {
            InitializeComponent();
            pnlTransparentColour.BackColor = My.MySettings.Default.TransparentColour;
            chkExportLevelSpritesUsingIndex.Checked = My.MySettings.Default.ExportLevelSpritesUsingIndex;
        }

        private void btnTransparentColour_Click(object sender, EventArgs e)
        {
            // Starting the dialog on the panel's colour means a cancelled pick keeps the current
            // one.
            ColorDialog1.Color = pnlTransparentColour.BackColor;
            if (ColorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnlTransparentColour.BackColor = ColorDialog1.Color;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            My.MySettings.Default.TransparentColour = pnlTransparentColour.BackColor;
            My.MySettings.Default.ExportLevelSpritesUsingIndex = chkExportLevelSpritesUsingIndex.Checked;
            // When the form is shown modally, setting DialogResult closes it and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
