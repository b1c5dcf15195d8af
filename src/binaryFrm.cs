namespace TELBEVAN
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Shows generated assembler or C text, ready to select and copy.
    /// </summary>
    public partial class binaryFrm
    {
        public binaryFrm()
        {
            InitializeComponent();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtAssembly.Text);
        }
    }
}
