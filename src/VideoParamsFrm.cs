using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace TELBEVAN
{
    /// <summary>
    /// Asks which frames of a video to compile and the sprite size they are scaled to. VideoFrm
    /// fills in the start and end frames and reads every field back after OK.
    /// </summary>
    public partial class VideoParamsFrm
    {
        public VideoParamsFrm()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int start, end, width, height;
            // The dialog stays open until the frame range and the size are whole numbers that
            // VideoFrm can use: 0 <= start <= end, and a sprite of at least one pixel each way.
            if (!int.TryParse(txtStartFrame.Text, out start) || !int.TryParse(txtEndFrame.Text, out end) || start < 0 || end < start)
            {
                vb.MsgBox("The start frame must be a whole number from 0 up to the end frame.", MsgBoxStyle.Exclamation);
                return;
            }
            if (!int.TryParse(txtWidth.Text, out width) || !int.TryParse(txtHeight.Text, out height) || width < 1 || height < 1)
            {
                vb.MsgBox("The sprite width and height must be whole numbers of pixels.", MsgBoxStyle.Exclamation);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
