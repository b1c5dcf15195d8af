using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Answers the modal dialogs that the code under test opens, as a user would.
/// </summary>
static class Dialogs
{
    /// <summary>
    /// Answers the modal dialogs that the next call opens, in order: a timer, which runs inside
    /// each dialog's loop, hands each new visible modal form to the next answer.
    /// </summary>
    internal static void Answer(params Action<Form>[] answers)
    {
        var queue = new Queue<Action<Form>>(answers);
        var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !seen.Contains(f));
            if (frm == null)
                return;
            seen.Add(frm);
            if (queue.Count == 1)
                timer.Dispose();
            queue.Dequeue()(frm);
        };
        timer.Start();
    }

    internal static Action<Form> Reply(DialogResult result) => f => f.DialogResult = result;

    internal static IEnumerable<Control> AllControls(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(AllControls(k)));

    /// <summary>Types a path into the open-file dialog (Mono's own form) and presses Open.</summary>
    internal static Action<Form> ChooseFile(string path) => f =>
    {
        AllControls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
        AllControls(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
    };
}
