// Stand-in for Mastercam as the host of a NET-Hook add-in: it loads the part file, loads the add-in
// named in the function table (.ft), calls Init, then each function named on the command line, then
// Close. Words after a function are what the user does in the dialog it opens:
//   click:CONTROL  select:CONTROL=INDEX  dblclick:CONTROL=INDEX  key:ctrl+L
// and the dialog is closed when they are done. The simulator's install (registry INSTDIR and
// bin\RoboDK.exe) is set up first, as its installer would; "noinstall" removes it from the registry.
//   mono MastercamHost.exe part.txt [noinstall] RDK_settings click:radNC select:cmbUpdateLevel=2 click:btnClose RDK_simulate
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mastercam.App;
using Mastercam.IO;

static class Program
{
    static readonly Queue<string> Actions = new Queue<string>();

    [STAThread]
    static int Main(string[] args)
    {
        string part = Path.GetFullPath(args[0]);
        Mastercam.Database.Part.Load(part);
        SettingsManager.UserDirectory = Path.Combine(Path.GetDirectoryName(part), "Mastercam") + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(SettingsManager.UserDirectory);
        string here = AppDomain.CurrentDomain.BaseDirectory;
        InstallSimulator(here, !args.Contains("noinstall"));

        string[] table = File.ReadAllLines(Path.Combine(here, "WeltaTo.ft"));
        string dll = table.First(l => l.StartsWith("dll ")).Substring(4);
        var functions = table.Where(l => l.StartsWith("function ")).Select(l => l.Substring(9)).ToList();
        Type addinType = Assembly.LoadFrom(Path.Combine(here, dll)).GetTypes().First(t => typeof(NetHook3App).IsAssignableFrom(t));
        var addin = (NetHook3App)Activator.CreateInstance(addinType);
        Console.WriteLine("[Mastercam] Init: " + addin.Init(0));

        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) => Act();
        timer.Start();
        for (int i = 1; i < args.Length; i++)
        {
            if (!functions.Contains(args[i])) continue;
            Actions.Clear();
            for (int j = i + 1; j < args.Length && args[j].Contains(":"); j++) Actions.Enqueue(args[j]);
            var result = addinType.GetMethod(args[i]).Invoke(addin, new object[] { 0 });
            Console.WriteLine("[Mastercam] " + args[i] + ": " + result);
        }
        addin.Close(0);
        return 0;
    }

    /// <summary>What a new simulator install leaves: registry INSTDIR and bin\RoboDK.exe in it; or, when
    /// not installed, no registry key for Init to find.</summary>
    static void InstallSimulator(string here, bool install)
    {
        var machine = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64);
        if (!install)
        {
            machine.DeleteSubKeyTree(@"SOFTWARE\RoboDK", false);
            return;
        }
        string dir = Path.Combine(Path.GetTempPath(), "RoboDK");
        Directory.CreateDirectory(Path.Combine(dir, "bin"));
        File.Copy(Path.Combine(here, "RoboDkSimulator.exe"), Path.Combine(dir, "bin", "RoboDK.exe"), true);
        machine.CreateSubKey(@"SOFTWARE\RoboDK").SetValue("INSTDIR", dir);
    }

    static Control Find(Control parent, string name)
    {
        return parent.Controls.Find(name, true).FirstOrDefault() ?? throw new ArgumentException("No control " + name + " in " + parent.Name);
    }

    /// <summary>Does the next user action in the open dialog, or closes it when there is none.</summary>
    static void Act()
    {
        Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
        if (form == null) return;
        if (Actions.Count == 0)
        {
            form.Close();
            return;
        }
        string action = Actions.Dequeue();
        Console.WriteLine("[Mastercam] user: " + action);
        string what = action.Substring(action.IndexOf(':') + 1);
        string name = what.Split('=')[0];
        int index = what.Contains("=") ? int.Parse(what.Split('=')[1]) : 0;
        if (action.StartsWith("click:"))
        {
            Control control = Find(form, name);
            if (control is CheckBox box) box.Checked = !box.Checked;
            else if (control is RadioButton radio) radio.PerformClick();
            else ((Button)control).PerformClick();
        }
        else if (action.StartsWith("select:"))
            ((ComboBox)Find(form, name)).SelectedIndex = index;
        else if (action.StartsWith("dblclick:"))
        {
            var list = (ListView)Find(form, name);
            list.Items[index].Selected = true;
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
        }
        else if (action == "key:ctrl+L")
        {
            // The key goes to the focused control; the form sees it only through its key preview.
            Control focused = form.ActiveControl ?? form.Controls[0];
            var message = Message.Create(focused.Handle, 0x100, (IntPtr)(Keys.Control | Keys.L), IntPtr.Zero);
            typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(focused, new object[] { message });
        }
    }
}
