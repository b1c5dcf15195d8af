namespace TELBEVAN
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The input box behind vb.InputBox: a prompt and a text box holding the default answer.
    /// Output is the text on OK and "" on Cancel.
    /// </summary>
    public partial class VBInputBox
    {
        public VBInputBox(string prompt, string title, string defaultResponse, int xPos, int yPos)
        {
            InitializeComponent();
            lblPrompt.Text = prompt;
            Text = title;
            txtInput.Text = defaultResponse;
            // As in VB, a position is given in twips (15 to a pixel); -1 centres the box.
            if (xPos != -1 && yPos != -1)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(xPos / 15, yPos / 15);
            }
        }

        public string Output { get; private set; } = "";

        private void btnOK_Click(object sender, EventArgs e)
        {
            Output = txtInput.Text;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Output = "";
            DialogResult = DialogResult.Cancel;
        }
    }
}
