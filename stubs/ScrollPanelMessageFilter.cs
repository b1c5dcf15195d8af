// Stand-in for CompanyUtils.Forms.ScrollPanelMessageFilter (an outside library no registry serves):
// a message filter that hands mouse-wheel messages to the panel under the pointer, whichever
// control has the focus, so that Ctrl+wheel zooms the panel the pointer is over.
using System.Drawing;
using System.Windows.Forms;

namespace CompanyUtils.Forms
{
    public class ScrollPanelMessageFilter : IMessageFilter
    {
        private const int WM_MOUSEWHEEL = 0x020A;
        private readonly Control _panel;

        // Takes the panel as a Control: this library cannot see the program's MouseWheelPanel type.
        public ScrollPanelMessageFilter(Control panel)
        {
            _panel = panel;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_MOUSEWHEEL || _panel.IsDisposed || !_panel.IsHandleCreated || !_panel.Visible)
                return false;
            // Already addressed to the panel: let it through unchanged.
            if (m.HWnd == _panel.Handle)
                return false;
            // A wheel message for another window (a dialog in front) is left alone; one with no
            // window (nothing has the keyboard focus) goes to the panel under the pointer too.
            var target = Control.FromChildHandle(m.HWnd);
            if (target != null && target.FindForm() != _panel.FindForm())
                return false;
            Point pointer = Control.MousePosition;
            if (!_panel.RectangleToScreen(_panel.ClientRectangle).Contains(pointer))
                return false;

            var redirected = Message.Create(_panel.Handle, m.Msg, m.WParam, m.LParam);
            _panel.WindowTarget.OnMessage(ref redirected);
            m.Result = redirected.Result;
            return true;
        }
    }
}
