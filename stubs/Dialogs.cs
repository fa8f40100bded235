// Part of the Inventor and Solid Edge host runners (stand-ins): the user in the add-in's dialogs.
// Words after a command are what the user does in the dialog it opens: click:CONTROL,
// check:CONTROL, select:CONTROL=INDEX, text:CONTROL=VALUE; the dialog is closed when they are done.
// Message boxes are printed and closed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

static class Dialogs
{
    static readonly Queue<string> Actions = new Queue<string>();
    static string _host;

    /// <summary>Starts acting on the open dialogs; the host's name prefixes what the user does.</summary>
    public static void Start(string host)
    {
        _host = host;
        var timer = new Timer { Interval = 200 };
        timer.Tick += (sender, e) => Act();
        timer.Start();
    }

    /// <summary>The dialog actions that follow args[i], for the dialog the command there opens.</summary>
    public static void Take(string[] args, int i)
    {
        Actions.Clear();
        for (int j = i + 1; j < args.Length && new[] { "click:", "check:", "select:", "text:" }.Any(args[j].StartsWith); j++) Actions.Enqueue(args[j]);
    }

    /// <summary>Prints and closes a message box, or does the next user action in the open dialog,
    /// or closes it when there is none.</summary>
    static void Act()
    {
        Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
        if (form == null) return;
        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        if (text != null || Actions.Count == 0)
        {
            if (text != null) Console.WriteLine("[message] " + ((string)text.GetValue(form)).Replace("\n", " / "));
            form.Close();
            return;
        }
        string action = Actions.Dequeue();
        Console.WriteLine($"[{_host}] user: " + action);
        string what = action.Substring(action.IndexOf(':') + 1);
        string name = what.Split('=')[0];
        string value = what.Contains("=") ? what.Substring(what.IndexOf('=') + 1) : "";
        Control control = form.Controls.Find(name, true).FirstOrDefault() ?? throw new ArgumentException("No control " + name + " in " + form.Name);
        // a click may open another dialog: it runs from the message loop, so the timer goes on
        if (action.StartsWith("click:")) form.BeginInvoke(new Action(((Button)control).PerformClick));
        else if (action.StartsWith("check:")) ((CheckBox)control).Checked = !((CheckBox)control).Checked;
        else if (action.StartsWith("select:")) ((ComboBox)control).SelectedIndex = int.Parse(value);
        else control.Text = value;
    }
}
