// Host runner standing in for Solid Edge: it opens the part (or assembly) file, creates the add-in named on the
// command line (TelraZo or RensaRo) from the add-ins assembly, connects it to the part environment,
// shows the document's EdgeBar, does the actions given in order, then removes the pages and
// disconnects it:
//   command:ID      a click on the ribbon command ID (as the ribbon lines print them); a disabled
//                   command does nothing
//   pick:KIND:N     a click on the part's N-th vertex|edge|face|sketchline while a command picks
//   enter | esc     the Enter key | the Esc key (ends the running command)
//   ctrl:down | ctrl:up   the Ctrl key pressed and held | released
//   register | unregister   the add-in's COM registration, as regasm would call it
// Words after a command that opens a dialog are what the user does in it: click:CONTROL,
// check:CONTROL, select:CONTROL=INDEX, text:CONTROL=VALUE; it is closed when they are done. Message
// boxes are printed and closed.
//   mono SolidEdgeHost.exe part.txt TelraZo command:2 pick:vertex:1 pick:face:1 command:5
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using SolidEdgeFramework;
using SolidEdgeStandIn;

public static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        var application = new SolidEdgeStandIn.Application();
        SolidEdgeDocument document = application.Open(args[0]);
        Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SolidEdgeAddIns.dll"));
        Type type = assembly.GetTypes().Single(t => t.Namespace == args[1] && typeof(ISolidEdgeAddIn).IsAssignableFrom(t));
        var addInObject = new SolidEdgeStandIn.AddIn();
        var addin = (ISolidEdgeAddIn)Activator.CreateInstance(type);
        Connect(application, document, addInObject, addin);

        Dialogs.Start("Solid Edge");
        for (int i = 2; i < args.Length; i++)
        {
            string[] words = args[i].Split(':');
            if (words[0] == "command")
            {
                Dialogs.Take(args, i);
                Command(addInObject, application, int.Parse(words[1]));
            }
            else if (words[0] == "pick") application.Pick(words[1], int.Parse(words[2]));
            else if (words[0] == "enter") application.Key((short)Keys.Enter);
            else if (words[0] == "ctrl") application.Key((short)Keys.ControlKey, words[1] == "down", words[1] == "up");
            else if (words[0] == "esc") application.Escape();
            else if (words[0] == "register" || words[0] == "unregister") Register(type, words[0] == "register");
        }
        Disconnect(document, addInObject, addin);
        return 0;
    }

    public static void Connect(SolidEdgeStandIn.Application application, SolidEdgeDocument document, SolidEdgeStandIn.AddIn addInObject, ISolidEdgeAddIn addin)
    {
        addin.OnConnection(application, SeConnectMode.seConnectAtStartup, addInObject);
        var environment = application.Environments.Item(application.ActiveEnvironment);
        addin.OnConnectToEnvironment(environment.CATID, environment, true);
        foreach (ISEAddInEdgeBarEventsEx sink in addInObject.Sinks<ISEAddInEdgeBarEventsEx>())
            sink.AddPage(document);
        // The host draws its own commands: each asks the add-ins, which may hide it (flag 64).
        foreach (int id in Enum.GetValues(typeof(SolidEdgeConstants.ApplicationCommandConstants)).Cast<int>().Concat(new[] { 11822, 11842 }))
            foreach (ISEApplicationEventsEx sink in application.Sinks<ISEApplicationEventsEx>())
            {
                int flags = 1;
                sink.OnCommandUpdateUI(id, ref flags, out string text);
                if ((flags & 64) != 0)
                    Console.WriteLine($"[Solid Edge] built-in command {id} hidden");
            }
    }

    public static void Disconnect(SolidEdgeDocument document, SolidEdgeStandIn.AddIn addInObject, ISolidEdgeAddIn addin)
    {
        foreach (ISEAddInEdgeBarEventsEx sink in addInObject.Sinks<ISEAddInEdgeBarEventsEx>())
            sink.RemovePage(document);
        addin.OnDisconnection(SeDisconnectMode.seDisconnectAtShutdown);
    }

    /// <summary>A click on a ribbon command: Solid Edge first asks the add-in whether it is enabled.</summary>
    public static void Command(SolidEdgeStandIn.AddIn addInObject, SolidEdgeStandIn.Application application, int id)
    {
        foreach (ISEAddInEventsEx2 sink in addInObject.Sinks<ISEAddInEventsEx2>())
        {
            int flags = 0, bitmap = 0;
            sink.OnCommandUpdateUI(id, ShortCutMenuContextConstants.seShortCutForGraphicLocate, ((SolidEdgeDocument)application.ActiveDocument).Type, application.ActiveDocument, null, application.ActiveSelectSet, ref flags, out string text, ref bitmap);
            if ((flags & 1) == 0)
            {
                Console.WriteLine($"[Solid Edge] command {id} '{addInObject.Commands[id]}' is disabled");
                continue;
            }
            Console.WriteLine($"[Solid Edge] command {id} '{addInObject.Commands[id]}'");
            sink.OnCommand(id, ShortCutMenuContextConstants.seShortCutForGraphicLocate, ((SolidEdgeDocument)application.ActiveDocument).Type, application.ActiveDocument, null, application.ActiveSelectSet);
        }
    }

    /// <summary>Calls the add-in's COM (un)registration function as regasm would, and says what the registry holds.</summary>
    public static void Register(Type type, bool register)
    {
        Type attribute = register ? typeof(ComRegisterFunctionAttribute) : typeof(ComUnregisterFunctionAttribute);
        type.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Single(m => m.IsDefined(attribute)).Invoke(null, new object[] { type });
        using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + type.GUID.ToString("B")))
            Console.WriteLine($"[Solid Edge] {type.FullName}: " + (key == null ? "not registered" : "registered, AutoConnect " + key.GetValue("AutoConnect") + ", categories " + string.Join(" ", key.OpenSubKey("Implemented Categories")?.GetSubKeyNames() ?? new string[0])));
    }
}
