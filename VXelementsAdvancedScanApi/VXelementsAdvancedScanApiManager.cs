/*
 * Connects the calling process to a separate VXelements API server process through .NET Remoting
 * over IPC. Connect reads the installation folder from the registry, starts the server executable
 * with Win32 CreateProcess when no process of that name is running, and waits on a named event for
 * it to signal. It then registers a per-process IPC channel, obtains a proxy to the remoted object
 * and rejects hosts with a lower API version. The proxy and channel live in static fields read by
 * IsConnected and VXelements, and ClearConnection resets both on failure or when the server
 * process exits, which also raises Disconnected.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
using PInvoke;
using VXelementsApi;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Threading;
using System.Reflection;

namespace VXelementsAdvancedScanApi
{

    /// <summary>
    /// Options that decide which command-line switches Connect passes when it has to start the
    /// server; they are ignored if the server process is already running. The defaults (splash,
    /// tray icon and taskbar shown, messages not silent, no name) add no switches at all.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class ConnectParameters
    {
        private Boolean mShowTrayIcon;
        private Boolean mSilentMessage;
        private Boolean mShowSplashScreen;
        private Boolean mShowInTaskbar;
        private String mSoftwareName;

        public ConnectParameters()
        {
            mShowTrayIcon = true;
            mSilentMessage = false;
            mShowSplashScreen = true;
            mShowInTaskbar = true;
            mSoftwareName = null;
        }

        public Boolean ShowTrayIcon
        {
            // U1 marshals the value as a one-byte boolean for unmanaged callers; the other flag
            // properties use the same attribute.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mShowTrayIcon;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mShowTrayIcon = value;
            }
        }

        public Boolean SilentMessage
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mSilentMessage;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mSilentMessage = value;
            }
        }

        public Boolean ShowSplashScreen
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mShowSplashScreen;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mShowSplashScreen = value;
            }
        }

        public Boolean ShowInTaskbar
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mShowInTaskbar;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mShowInTaskbar = value;
            }
        }

        /// <summary>
        /// A null or empty value omits the -n switch; any other value is wrapped by QuoteArgument
        /// before being appended.
        /// </summary>
        public String SoftwareName
        {
            get
            {
                return mSoftwareName;
            }

            set
            {
                mSoftwareName = value;
            }
        }
    }

    /// <summary>
    /// Static-only entry point: all state is in static fields, so one connection is shared by every
    /// caller in the AppDomain.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class ApiManager
    {
        /// <summary>
        /// Process.GetProcessesByName matches names without the .exe extension, so this must stay
        /// in step with spVxApiServerExeName.
        /// </summary>
        private static readonly String spVxApiProcessName = "VXelementsApiImplementation";
        private static readonly String spVxApiServerExeName = "VXelementsApiImplementation.exe";
        /// <summary>
        /// Remoting proxy; non-null means connected, and Connect returns at once while it is set.
        /// </summary>
        private static IVXelements mpVXelements = null;
        /// <summary>
        /// Kept so ClearConnection can unregister and dispose the channel that Connect registered.
        /// </summary>
        private static IpcChannel mpChannel = null;

        [Obfuscation(Exclude = true)]
        public delegate void EventHandler();
        /// <summary>
        /// Raised from the Process.Exited handler on the thread that delivers that event, after the
        /// connection has been cleared.
        /// </summary>
        public static event ApiManager.EventHandler Disconnected;

        public static Boolean IsInstalled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Boolean lpInstalled = true;

                String lInstallationPath = GetInstallationPath();
                // The non-short-circuit & lets every check run; Directory.Exists returns false for
                // a null path instead of throwing, so a missing registry value simply yields
                // false.
                lpInstalled = lInstallationPath != null & lpInstalled;

                lpInstalled = System.IO.Directory.Exists(lInstallationPath) & lpInstalled;
                lpInstalled = System.IO.File.Exists(lInstallationPath + @"\" + spVxApiServerExeName) & lpInstalled;
                return lpInstalled;
            }
        }

        public static Boolean IsConnected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mpVXelements != null;
            }
        }
        public static IVXelements VXelements
        {
            get
            {
                // serveur not connected; Connect() must be called before
                if (!IsConnected)
                    throw new VXelementsException(VXelementsException.Cause.VXELEMENTS_API_MANAGER_NOT_CONNECTED);

                return mpVXelements;
            }
        }
        /// <summary>
        /// Reads Parameters only when the server has to be started. Failures surface as
        /// VXelementsException with the NOT_INSTALLED, START_SERVER_TIMEOUT, WRONG_VERSION or
        /// CONNECT_FAILLED causes.
        /// </summary>
        public static void Connect(ConnectParameters Parameters)
        {
            if (mpVXelements == null)
            {
                if (IsInstalled == false)
                    throw new VXelementsException(VXelementsException.Cause.VXELEMENTS_API_MANAGER_NOT_INSTALLED);

                // looking for server; if not found, server is launched
                if (Process.GetProcessesByName(spVxApiProcessName).Length == 0)
                {
                    // Connect treats a signal on this named auto-reset event as the server being
                    // ready. Creating it before the launch means an early signal is not lost.
                    using (EventWaitHandle lpWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, "VXelementsApiClient_WaitHandle"))
                    {
                        String lpInstallationPath = GetInstallationPath();
                        String lpExe = lpInstallationPath + @"\" + spVxApiServerExeName;
                        // Each switch carries a trailing space; for example, splash and tray
                        // hidden with SoftwareName Scanner gives -s -t -n "Scanner".
                        String LpArguments = "";


                        if (Parameters.ShowSplashScreen == false)
                        {
                            LpArguments = LpArguments + "-s ";
                        }

                        if (Parameters.ShowTrayIcon == false)
                        {
                            LpArguments = LpArguments + "-t ";
                        }

                        if (Parameters.ShowInTaskbar == false)
                        {
                            LpArguments = LpArguments + "-b ";
                        }

                        if (Parameters.SilentMessage == true)
                        {
                            LpArguments = LpArguments + "-sm ";
                        }

                        if (!String.IsNullOrEmpty(Parameters.SoftwareName))
                        {
                            LpArguments = LpArguments + "-n " + QuoteArgument(Parameters.SoftwareName);
                        }

                        // The installation folder is passed as the working directory of the new
                        // process.
                        CreateProcess(lpExe, LpArguments, lpInstallationPath);

                        // On attend le demarrage du server
                        if (lpWaitHandle.WaitOne(1000) == false)
                        {
                            // After the first one-second wait, the loop keeps waiting in
                            // one-second steps as long as a process of that name exists. A server
                            // that exits before signalling ends with the timeout error, while a
                            // live but slow one is waited on without limit.
                            Boolean lpStarted = false;
                            while (!lpStarted && Process.GetProcessesByName(spVxApiProcessName).Length != 0)
                            {
                                lpStarted = lpWaitHandle.WaitOne(1000);
                            }

                            if (!lpStarted)
                            {
                                throw new VXelementsException(VXelementsException.Cause.VXELEMENTS_API_MANAGER_START_SERVER_TIMEOUT);
                            }
                        }
                        lpWaitHandle.Close();
                    }
                }

                // Get the Server process object or manage error
                Process lpVxApiProcess = Process.GetProcessesByName(spVxApiProcessName)[0];

                // Add a handle on the Exited event: it will launch the internal Disconnected event
                lpVxApiProcess.EnableRaisingEvents = true;
                // Exited is raised only because EnableRaisingEvents was set just above. Its
                // handler clears the static connection and then raises Disconnected.
                lpVxApiProcess.Exited += ImplementationProcess_Exited;

                // Open a channel with the server
                IDictionary loChannelprop = new Hashtable();
                // ChannelServices refuses a second channel with an already registered name, so
                // ClearConnection must unregister this one before a later Connect can succeed.
                loChannelprop["name"] = "ipc";
                Int32 lPid = Process.GetCurrentProcess().Id;
                // The port name makes this channel listen as well, and it is unique per client
                // process; for example, PID 4242 gives VXelementsApiClient4242.
                loChannelprop["portName"] = "VXelementsApiClient" + lPid.ToString();
                BinaryClientFormatterSinkProvider lpClientSinkProv = new BinaryClientFormatterSinkProvider();
                BinaryServerFormatterSinkProvider lpServerSinkProv = new BinaryServerFormatterSinkProvider();
                // The Full filter level lets this channel's server side deserialize object
                // references and delegates arriving from the other process, which the default Low
                // level rejects.
                lpServerSinkProv.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;

                mpChannel = new IpcChannel(loChannelprop, lpClientSinkProv, lpServerSinkProv);
                // The ensureSecurity argument is true on .NET Framework and false on Mono, which
                // is detected by the presence of the Mono.Runtime type.
                ChannelServices.RegisterChannel(mpChannel, Type.GetType("Mono.Runtime") == null);

                try
                {
                    // Get the Remoting object
                    mpVXelements = (IVXelements)Activator.GetObject(typeof(IVXelements), "ipc://VXelementsApiChannel/VXelementsObject");

                    // Check API version compatibility
                    if (VXelementsApi.IVXelements.ApiVersion > mpVXelements.ExecutingApiVersion)
                    {
                        // Reached only when the host's version is lower than the client's: client
                        // 5 with host 4 fails here, while client 4 with host 4 or 5 passes.
                        Debug.WriteLine($"Incompatible API versions detected. Client: {VXelementsApi.IVXelements.ApiVersion}, Host: {mpVXelements.ExecutingApiVersion}", "VXelementsApi");
                        // Clearing before the throw leaves IsConnected false and frees the channel
                        // name, so a later Connect starts from scratch.
                        ClearConnection();
                        throw new VXelementsException(VXelementsException.Cause.VXELEMENTS_API_MANAGER_WRONG_VERSION);
                    }
                }
                catch (RemotingException)
                {
                    // Activator.GetObject only builds a proxy, so an unreachable server shows up
                    // as a RemotingException from the ExecutingApiVersion call.
                    ClearConnection();
                    throw new VXelementsException(VXelementsException.Cause.VXELEMENTS_API_MANAGER_CONNECT_FAILLED);
                }
            }
        }

        /// <summary>
        /// SilentMessage keeps its default of false, so this overload never passes -sm.
        /// </summary>
        public static void Connect([MarshalAs(UnmanagedType.U1)] Boolean ShowSplashScreen, [MarshalAs(UnmanagedType.U1)] Boolean ShowTrayIcon, [MarshalAs(UnmanagedType.U1)] Boolean ShowInTaskbar, String SoftwareName)
        {
            ConnectParameters lpConnectParameters = new ConnectParameters();
            lpConnectParameters.ShowSplashScreen = ShowSplashScreen;
            lpConnectParameters.ShowTrayIcon = ShowTrayIcon;
            lpConnectParameters.ShowInTaskbar = ShowInTaskbar;
            lpConnectParameters.SoftwareName = SoftwareName;

            Connect(lpConnectParameters);
        }

        public static void Connect([MarshalAs(UnmanagedType.U1)] Boolean ShowSplashScreen, [MarshalAs(UnmanagedType.U1)] Boolean ShowTrayIcon, [MarshalAs(UnmanagedType.U1)] Boolean ShowInTaskbar)
        {
            // A null name means no -n switch is added.
            Connect(ShowSplashScreen, ShowTrayIcon, ShowInTaskbar, null);
        }

        public static void Connect()
        {
            // With all defaults, the server receives no switches if it has to be started.
            Connect(new ConnectParameters());
        }
     
        /// <summary>
        /// Reads InstallationPath under HKLM. Any exception, including a cast failure on a
        /// non-string value, yields null, and the key is closed on every path.
        /// </summary>
        static private String GetInstallationPath()
        {
            RegistryKey lhKey = null;
            String lpPath = null;

            try
            {
                lhKey = Registry.LocalMachine.OpenSubKey("Software\\Zennofen\\VXelements");
                if (lhKey != null)
                {
                    lpPath = (String)lhKey.GetValue("InstallationPath");
                }
            }
            catch (Exception)
            {
                lpPath = null;
            }
            finally
            {
                if (lhKey != null)
                {
                    lhKey.Close();
                }
            }
            return lpPath;
        }

        static private void ClearConnection()
        {
            // The proxy is dropped first so IsConnected turns false even if unregistering the
            // channel throws.
            mpVXelements = null;
            if (mpChannel != null)
            {
                ChannelServices.UnregisterChannel(mpChannel);
                var lDisposableChannel = mpChannel as IDisposable;
                if (lDisposableChannel != null)
                {
                    lDisposableChannel.Dispose();
                }
                mpChannel = null;
            }
        }

        /// <summary>
        /// Exceptions from ClearConnection are swallowed so Disconnected is still raised; the
        /// null-conditional invoke skips it when there are no subscribers.
        /// </summary>
        static private void ImplementationProcess_Exited(Object sender, EventArgs e)
        {
            try
            {
                ClearConnection();
            }
            catch (Exception)
            {
            }
            // Let process notify user that VXelementsApiImplementation.exe has been disconnected
            Disconnected?.Invoke();
        }

        /// <summary>
        /// Applies Windows command-line quoting. Each run of backslashes before a quote is doubled
        /// and the quote escaped, and trailing backslashes are doubled so they cannot escape the
        /// closing quote. For example, a\"b becomes "a\\\"b" and C:\dir\ becomes "C:\dir\\".
        /// </summary>
        static private String QuoteArgument(String pValue)
        {
            String lpEscaped = Regex.Replace(pValue, @"(\\*)""", @"$1$1\""");
            lpEscaped = Regex.Replace(lpEscaped, @"(\\+)$", @"$1$1");
            return "\"" + lpEscaped + "\"";
        }

        /// <summary>
        /// The command line repeats the quoted executable as argument zero because the new process
        /// parses only that string; for example, C:\V\x.exe with -s gives "C:\V\x.exe" -s. The
        /// returned handles are closed at once, which does not end the process, and Connect finds
        /// it afterwards by name.
        /// </summary>
        static private void CreateProcess(String pProcessName, String pArguments, String pCurrentDirectory)
        {
            PROCESS_INFORMATION lpProcessInformation = new PROCESS_INFORMATION();
            STARTUPINFO structSTARTUPINFO = new STARTUPINFO();

            Kernel32.CreateProcess(pProcessName,
               "\"" + pProcessName + "\" " + pArguments,
               IntPtr.Zero,
               IntPtr.Zero,
               false,
               0,
               IntPtr.Zero,
               pCurrentDirectory,
               ref structSTARTUPINFO,
               ref lpProcessInformation);                

            Kernel32.CloseHandle(lpProcessInformation.hProcess);
            Kernel32.CloseHandle(lpProcessInformation.hThread);
        }
    }
}
