using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Reaches the program's private parts the way its own events do, and answers the modal windows
/// that an action opens.
/// </summary>
static class Ui
{
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, Members).Invoke(target, args);
    }

    public static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, Members).GetValue(target);
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Runs the action; each modal window it opens is read (its title and every text in it) and then
    /// answered, or closed. Returns what was read, or null when no modal window opened.
    /// </summary>
    public static string CloseModal(Action action, Action<Form> answer = null)
    {
        string seen = null;
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (modal == null) return;
            seen += modal.Text + "|" + Texts(modal);
            if (answer != null) answer(modal); else modal.Close();
        };
        timer.Start();
        action();
        timer.Stop();
        return seen;
    }

    public static System.Collections.Generic.IEnumerable<Control> All(Control c)
    {
        return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }

    /// <summary>
    /// The texts of the window's controls, and the window's own strings, such as a message box's
    /// message.
    /// </summary>
    static string Texts(Form window)
    {
        return string.Join("|", All(window).Select(c => (object)c.Text)
            .Concat(window.GetType().GetFields(Members).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(window))));
    }
}
