// Stand-in for Inventor as the host of an add-in: it opens the part file, reads the add-in manifest
// (.addin), creates the class its ClassId names, activates it, does the actions given on the command
// line in order, then deactivates it:
//   button:INTERNALNAME   a click on a ribbon button (e.g. button:id_RoboDKLoadPoints)
//   pick:KIND:N           a click on the part's N-th vertex|edge|face|sketchpoint|sketchline
//   list:N                a click on the N-th line of the add-in's dockable list
//   reset                 the ribbon's reset
// Words after a button that opens a dialog are what the user does in it: click:CONTROL,
// check:CONTROL, select:CONTROL=INDEX, text:CONTROL=VALUE; it is closed when they are done.
// Message boxes are printed and closed. Inventor CAM's post dialog keeps its last settings in the
// registry: they are set up first (output folder CAM/ beside the part, program 1001) unless present.
//   mono InventorHost.exe part.txt button:id_RoboDKLoadPoints pick:vertex:1 pick:face:1 button:id_RoboDKDone
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        var inventor = new Inventor.Application();
        Inventor.Document part = inventor.Open(args[0]);
        SetUpCamPost(Path.Combine(Path.GetDirectoryName(part.FullFileName), "CAM"));
        string here = AppDomain.CurrentDomain.BaseDirectory;
        XElement manifest = XElement.Load(Directory.GetFiles(here, "*.addin").Single());
        Assembly assembly = Assembly.LoadFrom(Path.Combine(here, (string)manifest.Element("Assembly")));
        Guid classId = Guid.Parse((string)manifest.Element("ClassId"));
        Type type = assembly.GetTypes().Single(t => t.GetCustomAttributes<System.Runtime.InteropServices.GuidAttribute>().Any(g => Guid.Parse(g.Value) == classId));
        var addin = (Inventor.ApplicationAddInServer)Activator.CreateInstance(type);
        addin.Activate(new Inventor.ApplicationAddInSite(inventor), true);

        Dialogs.Start("Inventor");
        for (int i = 1; i < args.Length; i++)
        {
            string[] words = args[i].Split(':');
            if (words[0] == "button")
            {
                Dialogs.Take(args, i);
                ((Inventor.ButtonDefinition)inventor.CommandManager.ControlDefinitions[words[1]]).Execute();
            }
            else if (words[0] == "pick")
                inventor.Pick(words[1], int.Parse(words[2]));
            else if (words[0] == "list")
                ((ListBox)Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "SelectedItems").Controls["listItems"]).SelectedIndex = int.Parse(words[1]) - 1;
            else if (words[0] == "reset")
                inventor.UserInterfaceManager.UserInterfaceEvents.ResetRibbon();
        }
        addin.Deactivate();
        return 0;
    }


    /// <summary>What an earlier use of Inventor CAM's post dialog leaves in the registry.</summary>
    static void SetUpCamPost(string folder)
    {
        Directory.CreateDirectory(folder);
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Autodesk\Inventor HSM\ui\post process dialog\"))
        {
            if (key.GetValue("output folder") != null) return;
            key.SetValue("output folder", folder);
            key.SetValue("program name", "1001");
            key.SetValue("pst path", "generic.cps");
            key.SetValue("open in editor", "1");
        }
    }
}
