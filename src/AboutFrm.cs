/*
 * Fills the about box from the application's product name and version on load. A link click writes
 * the embedded release log text to a temp file and passes that path to vb.OpenWithShell.
 */
using Microsoft.VisualBasic;
using System;

namespace TELBEVAN
{
    public partial class AboutFrm
    {
        public AboutFrm()
        {
            Load += AboutFrm_Load;
            InitializeComponent();
        }

        private void AboutFrm_Load(object sender, EventArgs e)
        {
            lblBig.Text = My.Application.Info.ProductName;
            Text = "About " + My.Application.Info.ProductName;
            // The designer text ends with a line break, so the version appears on its own line.
            lblBlurb.Text += My.Application.Info.Version.ToString();
        }

        private void btnReleaseLog_Click(object sender, EventArgs e)
        {
            // Into the temp folder: an ordinary user may not write beside the installed program.
            var releaseFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "releaselog.txt");
            // Passing false overwrites any earlier copy on every click.
            My.Computer.FileSystem.WriteAllText(releaseFile, My.Resources.Resources.ReleaseLog, false);
            vb.OpenWithShell(releaseFile);
        }
    }
}
