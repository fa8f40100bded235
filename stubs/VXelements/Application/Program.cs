// Stand-in for the scanner application (VXelementsApiImplementation.exe) and, started with
// "dispatcher", its productivity station (VXelementsApiDispatcher.exe). It marks itself installed
// (HKLM Software\Zennofen\VXelements or \Dispatcher, value InstallationPath = this folder),
// registers the IPC channel the client libraries (006, 010) connect to and publishes one object
// there. What the application shows or does is printed to stdout, prefixed "[VXelements]".
//   mono VXelementsApiImplementation.exe [dispatcher] [apiversion=N]
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using Microsoft.Win32;

namespace VXelementsStandIn
{
    public static class Program
    {
        [DllImport("libc")]
        private static extern int prctl(int option, int signal);

        private static int Main(string[] args)
        {
            bool dispatcher = Array.IndexOf(args, "dispatcher") >= 0;
            string name = dispatcher ? "VXelementsApiDispatcher" : "VXelementsApiImplementation";
            string folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            if (File.ReadAllText("/proc/self/comm").Trim() != name.Substring(0, 15))
            {
                // The clients look the application up by process name, and under Mono a program's
                // process bears the runtime's name: run again through a copy of the runtime so named
                // (the kernel keeps 15 characters of it).
                string runtime = Path.Combine(folder, name);
                if (!File.Exists(runtime))
                {
                    File.Copy("/proc/self/exe", runtime);
                    Process.Start("chmod", "+x \"" + runtime + "\"").WaitForExit();
                }
                string arguments = "\"" + typeof(Program).Assembly.Location + "\" " + string.Join(" ", args);
                Process child = Process.Start(new ProcessStartInfo(runtime, arguments) { UseShellExecute = false });
                child.WaitForExit();
                return child.ExitCode;
            }
            // The first process, the one its starter knows, waits for this one: when it is ended, so
            // is this one (PR_SET_PDEATHSIG, SIGKILL).
            prctl(1, 9);

            int version = VXelementsApi.IVXelements.ApiVersion;
            foreach (string arg in args)
                if (arg.StartsWith("apiversion="))
                    version = int.Parse(arg.Substring("apiversion=".Length));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Zennofen\" + (dispatcher ? "Dispatcher" : "VXelements")))
                key.SetValue("InstallationPath", folder);

            string port = dispatcher ? "VXelementsDispatcherChannel" : "VXelementsApiChannel";
            string uri = dispatcher ? "VXelementsDispatcherObject" : "VXelementsObject";
            Hashtable properties = new Hashtable { ["portName"] = port };
            BinaryServerFormatterSinkProvider server = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            ChannelServices.RegisterChannel(new IpcChannel(properties, new BinaryClientFormatterSinkProvider(), server), false);
            RemotingServices.Marshal(new VXelementsObject(version, dispatcher), uri);
            if (dispatcher)
                WriteProductivityStationConfiguration($"ipc://{port}/{uri}");
            Console.WriteLine($"[VXelements] ready at ipc://{port}/{uri}, API version {version}");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>The productivity station keeps its configuration in its data folder (HKCU DataPath).</summary>
        private static void WriteProductivityStationConfiguration(string address)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Zennofen\Dispatcher\Options"))
            {
                string folder = key.GetValue("DataPath") as string;
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zennofen", "Dispatcher");
                    key.SetValue("DataPath", folder);
                }
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "ProductivityStationConfiguration.json"), "{ \"Address\": \"" + address + "\" }\n");
            }
        }
    }
}
