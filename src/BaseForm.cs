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
        }
    }
}
