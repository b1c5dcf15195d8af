using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Answers the modal dialogs that the code under test opens, as a user would, and calls the
/// handlers that the controls would call.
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

    /// <summary>
    /// Calls the target's method of that name, private ones included, as the control or event
    /// wired to it would: a form's handler (sender, e), or a control's own On... method (e).
    /// </summary>
    internal static void Call(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
}
