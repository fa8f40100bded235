// Stand-in for the selsaNix CAM host as the host of an add-in: it opens the document file, reads the
// add-in manifest, creates the class it names, then does each action given on the command line:
//   FUNCTIONID[=UUID,...]  Execute(browser, FUNCTIONID, ref UUIDs), UUIDs the job lists given or null
//   events                 the document and application events, then CanBeDestroyed
//   diagnose               opens the add-in's diagnostic screen with the host application and clicks
//                          "Collect selsaNix INFO"; what it lists is printed
// A message box the add-in shows is printed and closed, as the user's OK would.
//   mono SelsaNixHost.exe document.txt valsaTo events diagnose
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using JALBETRA.selsaNix.API;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        ApplicationClass.OpenDocument(args[0]);
        string here = AppDomain.CurrentDomain.BaseDirectory;
        XElement manifest = XElement.Load(Path.Combine(here, "manifest.xml"));
        Assembly assembly = Assembly.LoadFrom(Path.Combine(here, (string)manifest.Attribute("assembly")));
        Type type = assembly.GetType((string)manifest.Attribute("class"), true);
        object addin = Activator.CreateInstance(type);

        var timer = new Timer { Interval = 200 };
        timer.Tick += (sender, e) => CloseMessageBox();
        timer.Start();
        foreach (string action in args.Skip(1))
        {
            if (action == "events")
            {
                foreach (string name in new[] { "DocumentActivated", "DocumentDeactivated", "DocumentDestroyed" })
                    type.GetMethod(name).Invoke(addin, new object[] { args[0] });
                type.GetMethod("ApplicationDestroyed").Invoke(addin, null);
                Console.WriteLine("[selsaNix] CanBeDestroyed: " + type.GetMethod("CanBeDestroyed").Invoke(addin, null));
            }
            else if (action == "diagnose")
                Diagnose(assembly);
            else
            {
                string[] parts = action.Split('=');
                object[] arguments = { "selsaNix", parts[0], parts.Length > 1 ? parts[1].Split(',') : null };
                type.GetMethod("Execute").Invoke(addin, arguments);
                Console.WriteLine("[selsaNix] Execute " + parts[0] + " done");
            }
        }
        return 0;
    }

    /// <summary>Opens the diagnostic screen as a caller would, with the host application (none when
    /// the API licence refuses it), clicks its button and prints its list.</summary>
    static void Diagnose(Assembly assembly)
    {
        IApplication application = null;
        try { application = new JALBETRA.selsaNix.API.Application(); }
        catch (COMException e) { Console.WriteLine("[selsaNix] " + e.Message); }
        var form = (Form)Activator.CreateInstance(assembly.GetType("valsaTo.mainForm", true), application);
        form.Show();
        ((Button)form.Controls.Find("btnCollectInfo", true).Single()).PerformClick();
        foreach (object item in ((ListBox)form.Controls.Find("listBoxCollectedInfo", true).Single()).Items)
            Console.WriteLine("[valsaTo] " + item);
        form.Close();
    }

    /// <summary>Prints the open message box and closes it.</summary>
    static void CloseMessageBox()
    {
        Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
        if (box == null) return;
        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        Console.WriteLine("[message] " + box.Text + ": " + (text?.GetValue(box) as string)?.Replace("\n", " / "));
        box.Close();
    }
}
