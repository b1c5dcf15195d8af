using System.Windows.Forms;

namespace TELBEVAN
{
    /// <summary>
    /// Common base of the program's main windows.
    /// </summary>
    public class BaseForm : Form
    {
        public BaseForm()
        {
            ControlAdded += controlAdded;
        }

        /// <summary>
        /// Windows hands a HelpRequested (F1) that a control leaves unhandled on to its parents, up
        /// to the form; Mono raises it on the focused control alone. So every control on the form
        /// hands it on to the form.
        /// </summary>
        private void handHelpOn(Control control)
        {
            control.HelpRequested -= controlHelpRequested;
            control.HelpRequested += controlHelpRequested;
            control.ControlAdded -= controlAdded;
            control.ControlAdded += controlAdded;
            foreach (Control child in control.Controls)
            {
                handHelpOn(child);
            }
        }

        private void controlAdded(object sender, ControlEventArgs e)
        {
            handHelpOn(e.Control);
        }

        private void controlHelpRequested(object sender, HelpEventArgs e)
        {
            if (!e.Handled)
            {
                OnHelpRequested(e);
            }
        }
    }
}
