/*
 * Keeps a single static remoting connection from this process to a separate API server process.
 * Connect and ConnectToProductivityStation follow the same path. Each checks the installation
 * through the registry and launches the server executable if no process of that name is running.
 * It then waits for a named event to be signalled, hooks the server's Exited event, registers an
 * IPC channel, gets a proxy from a fixed URI, and compares API versions. The proxy and the
 * channels are static fields shared by both connect methods. ClearConnection resets them, and the
 * Exited handler calls it before raising Disconnected.
 */
using Microsoft.Win32;
using PInvoke;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using VXelementsApi;

namespace VXelementsRobotizationApi;

[Obfuscation(Exclude = true)]
public class ApiManager
{
  /// <summary>
  /// These process names have no .exe suffix because Process.GetProcessesByName matches names
  /// without it. The matching ExeName fields are joined to an installation path to launch the file.
  /// </summary>
  private static readonly string spVxApiProcessName = "VXelementsApiImplementation";
  private static readonly string spVxApiServerExeName = "VXelementsApiImplementation.exe";
  private static readonly string spVxApiProductivityStationProcessName = "VXelementsApiDispatcher";
  private static readonly string spVxApiProductivityStationServerExeName = "VXelementsApiDispatcher.exe";
  /// <summary>
  /// A non-null value means connected. Both connect methods return at once while it is set, so
  /// whichever connects first turns the other into a no-op until the connection is cleared.
  /// </summary>
  private static IVXelements mpVXelements = null;
  /// <summary>
  /// Holds the channel registered by the latest connect. ClearConnection unregisters and disposes
  /// it.
  /// </summary>
  private static IpcChannel mpIpcChannel = null;
  private static TcpChannel mpTcpChannel = null;
  private static ApiManager.EventHandler mDisconnected;

  public static event ApiManager.EventHandler Disconnected
  {
    // Synchronized on a static accessor locks on the type, so concurrent subscribers cannot lose
    // each other's add or remove.
    [MethodImpl(MethodImplOptions.Synchronized)] add => ApiManager.mDisconnected += value;
    [MethodImpl(MethodImplOptions.Synchronized)] remove => ApiManager.mDisconnected -= value;
  }

  protected static void raise_Disconnected()
  {
    // Reads the delegate into a local, so a handler removed after the null check cannot cause a
    // null invocation.
    ApiManager.EventHandler disconnected = ApiManager.mDisconnected;
    if (disconnected == null)
      return;
    disconnected();
  }

  /// <summary>
  /// True only when the registry install path exists, the directory exists, and the directory
  /// contains spVxApiServerExeName. The &amp; operator runs every check, but a null path leaves the
  /// result false.
  /// </summary>
  public static bool IsInstalled
  {
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
      string sInstallationPath = ApiManager.GetInstallationPath("VXelements");
      bool installed = sInstallationPath != null;
      installed = Directory.Exists(sInstallationPath) & installed;
      installed = File.Exists(sInstallationPath + "\\" + ApiManager.spVxApiServerExeName) & installed;
      return installed;
    }
  }

  public static bool IsConnected
  {
    [return: MarshalAs(UnmanagedType.U1)]
    get => ApiManager.mpVXelements != null;
  }

  public static IVXelements VXelements
  {
    // Throws NoConnection instead of returning null, so callers need no null check after a
    // successful connect.
    get => !ApiManager.IsConnected ? throw new VXelementsException(VXelementsException.Cause.NoConnection) : ApiManager.mpVXelements;
  }

  /// <summary>
  /// Does nothing when already connected. Throws FailedToStart if the launched server disappears
  /// before signalling. Throws IncompatibleApiVersion if the host reports an older API version than
  /// this client, and BadConnection if a remoting call fails; both of these first undo the channel
  /// registration.
  /// </summary>
  public static void Connect(ConnectParameters Parameters)
  {
    if (ApiManager.mpVXelements != null)
      return;
    if (!ApiManager.IsInstalled)
      throw new VXelementsException(VXelementsException.Cause.NotInstalled);
    if (Process.GetProcessesByName(ApiManager.spVxApiProcessName).Length == 0)
    {
      // The event is created before the launch, so a signal sent under this name as soon as the
      // server starts is not lost.
      using (EventWaitHandle eventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, "VXelementsApiClient_WaitHandle"))
      {
        string installationPath = ApiManager.GetInstallationPath("VXelements");
        string exeName = installationPath + "\\" + ApiManager.spVxApiServerExeName;
        // Example: ShowTrayIcon false with SilentMessage true gives "-t -sm ", while default
        // parameters give an empty string.
        string sArguments = "";
        if (!Parameters.ShowTrayIcon)
          sArguments += "-t ";
        if (Parameters.SilentMessage)
          sArguments += "-sm ";
        ApiManager.CreateProcess(exeName, sArguments, installationPath);
        // Waits in one-second slices with no overall limit. Between slices it throws FailedToStart
        // if no process with the name exists, so the loop ends only on the signal or when the
        // process disappears.
        if (!eventWaitHandle.WaitOne(1000))
        {
          do
          {
            if (Process.GetProcessesByName(ApiManager.spVxApiProcessName).Length == 0)
              throw new VXelementsException(VXelementsException.Cause.FailedToStart);
          }
          while (!eventWaitHandle.WaitOne(1000));
        }
        eventWaitHandle.Close();
      }
    }
    // Takes the first process with the name, whether just launched or already running.
    // EnableRaisingEvents must be true for its Exited event to fire.
    Process process = Process.GetProcessesByName(ApiManager.spVxApiProcessName)[0];
    process.EnableRaisingEvents = true;
    process.Exited += new System.EventHandler(ApiManager.ImplementationProcess_Exited);
    Hashtable properties = new Hashtable();
    properties["name"] = "ipc";
    // Adding this process's id gives each client its own IPC port; for example, id 4321 gives
    // VXelementsApiClient4321.
    string portName = "VXelementsApiClient" + Process.GetCurrentProcess().Id.ToString();
    properties["portName"] = portName;
    BinaryClientFormatterSinkProvider clt = new BinaryClientFormatterSinkProvider();
    // Full type filtering lets this channel's server sink deserialize by-reference objects, such
    // as ScanInformationEventInvoker callbacks, that the host sends back.
    BinaryServerFormatterSinkProvider srv = new BinaryServerFormatterSinkProvider()
    {
      TypeFilterLevel = TypeFilterLevel.Full
    };
    ApiManager.mpIpcChannel = new IpcChannel(properties, clt, srv);
    // The second argument requests channel security everywhere except Mono, which is detected by
    // the presence of the Mono.Runtime type.
    ChannelServices.RegisterChannel(ApiManager.mpIpcChannel, Type.GetType("Mono.Runtime") == null);
    try
    {
      // GetObject only builds a proxy. The server is first contacted when ExecutingApiVersion is
      // read below, so an unreachable server raises RemotingException there.
      ApiManager.mpVXelements = (IVXelements) Activator.GetObject(typeof (IVXelements), "ipc://VXelementsApiChannel/VXelementsObject");
      // The connection is accepted when the host's version is at least the client's. For example,
      // client 3 with host 4 connects, but client 4 with host 3 fails.
      if (VXelementsApi.IVXelements.ApiVersion <= ApiManager.mpVXelements.ExecutingApiVersion)
        return;
      Debug.WriteLine($"Incompatible API versions detected. Client: {VXelementsApi.IVXelements.ApiVersion}, Host: {ApiManager.mpVXelements.ExecutingApiVersion}", nameof (VXelementsApi));
      ApiManager.ClearConnection();
      // This exception is not a RemotingException, so it passes the catch below and reaches the
      // caller unchanged.
      throw new VXelementsException(VXelementsException.Cause.IncompatibleApiVersion);
    }
    catch (RemotingException)
    {
      ApiManager.ClearConnection();
      throw new VXelementsException(VXelementsException.Cause.BadConnection);
    }
  }

  public static void Connect([MarshalAs(UnmanagedType.U1)] bool ShowTrayIcon)
  {
    ApiManager.Connect(new ConnectParameters()
    {
      ShowTrayIcon = ShowTrayIcon
    });
  }

  public static void Connect() => ApiManager.Connect(new ConnectParameters());

  [return: MarshalAs(UnmanagedType.U1)]
  public static bool IsProductivityStationAvailable()
  {
    // Module.DataPath may create the per-user options key and store a default data path as a side
    // effect of this check.
    return File.Exists(Path.Combine(Module.DataPath("Software\\Zennofen\\Dispatcher\\Options", "Zennofen", "Dispatcher"), "ProductivityStationConfiguration.json"));
  }

  /// <summary>
  /// Follows the same sequence as Connect(ConnectParameters), but for the dispatcher process, with
  /// its own event name, port prefix and URI and no launch arguments. IsInstalled still checks the
  /// main installation, while the executable path comes from the Dispatcher registry key.
  /// </summary>
  public static void ConnectToProductivityStation()
  {
    if (ApiManager.mpVXelements != null)
      return;
    if (!ApiManager.IsInstalled)
      throw new VXelementsException(VXelementsException.Cause.NotInstalled);
    if (Process.GetProcessesByName(ApiManager.spVxApiProductivityStationProcessName).Length == 0)
    {
      using (EventWaitHandle eventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, "VXelementsApiDispatcherClient_WaitHandle"))
      {
        string installationPath = ApiManager.GetInstallationPath("Dispatcher");
        string exeName = installationPath + "\\" + ApiManager.spVxApiProductivityStationServerExeName;
        string sArguments = "";
        ApiManager.CreateProcess(exeName, sArguments, installationPath);
        if (!eventWaitHandle.WaitOne(1000))
        {
          do
          {
            if (Process.GetProcessesByName(ApiManager.spVxApiProductivityStationProcessName).Length == 0)
              throw new VXelementsException(VXelementsException.Cause.FailedToStart);
          }
          while (!eventWaitHandle.WaitOne(1000));
        }
        eventWaitHandle.Close();
      }
    }
    Process process = Process.GetProcessesByName(ApiManager.spVxApiProductivityStationProcessName)[0];
    process.EnableRaisingEvents = true;
    process.Exited += new System.EventHandler(ApiManager.ImplementationProcess_Exited);
    Hashtable properties = new Hashtable();
    properties["name"] = "ipc";
    string portName = "VXelementsDispatcherClient" + Process.GetCurrentProcess().Id.ToString();
    properties["portName"] = portName;
    BinaryClientFormatterSinkProvider clt = new BinaryClientFormatterSinkProvider();
    BinaryServerFormatterSinkProvider srv = new BinaryServerFormatterSinkProvider()
    {
      TypeFilterLevel = TypeFilterLevel.Full
    };
    ApiManager.mpIpcChannel = new IpcChannel(properties, clt, srv);
    ChannelServices.RegisterChannel(ApiManager.mpIpcChannel, Type.GetType("Mono.Runtime") == null);
    try
    {
      ApiManager.mpVXelements = (IVXelements) Activator.GetObject(typeof (IVXelements), "ipc://VXelementsDispatcherChannel/VXelementsDispatcherObject");
      if (VXelementsApi.IVXelements.ApiVersion <= ApiManager.mpVXelements.ExecutingApiVersion)
        return;
      Debug.WriteLine($"Incompatible API versions detected. Client: {VXelementsApi.IVXelements.ApiVersion}, Host: {ApiManager.mpVXelements.ExecutingApiVersion}", nameof (VXelementsApi));
      ApiManager.ClearConnection();
      throw new VXelementsException(VXelementsException.Cause.IncompatibleApiVersion);
    }
    catch (RemotingException)
    {
      ApiManager.ClearConnection();
      throw new VXelementsException(VXelementsException.Cause.BadConnection);
    }
  }

  /// <summary>
  /// Returns the InstallationPath value from the named machine-wide subkey. Returns null if the key
  /// or value is missing, the value is not a string (the failed cast is caught), or registry access
  /// throws. The key is closed on every path.
  /// </summary>
  private static string GetInstallationPath(string ppSoftwareName)
  {
    RegistryKey registryKey = null;
    try
    {
      string installationPath = null;
      registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Zennofen\\" + ppSoftwareName);
      if (registryKey != null)
        installationPath = (string) registryKey.GetValue("InstallationPath");
      return installationPath;
    }
    catch (Exception)
    {
      return null;
    }
    finally
    {
      registryKey?.Close();
    }
  }

  /// <summary>
  /// The proxy is dropped first so IsConnected reports false at once. Unregistering the channel
  /// frees the channel name "ipc", so a later connect can register a channel under that name again.
  /// </summary>
  private static void ClearConnection()
  {
    ApiManager.mpVXelements = null;
    if (ApiManager.mpIpcChannel != null)
    {
      ChannelServices.UnregisterChannel(ApiManager.mpIpcChannel);
      if (ApiManager.mpIpcChannel is IDisposable mpIpcChannel)
        mpIpcChannel.Dispose();
      ApiManager.mpIpcChannel = null;
    }
    if (ApiManager.mpTcpChannel == null)
      return;
    ChannelServices.UnregisterChannel(ApiManager.mpTcpChannel);
    if (ApiManager.mpTcpChannel is IDisposable mpTcpChannel)
      mpTcpChannel.Dispose();
    ApiManager.mpTcpChannel = null;
  }

  /// <summary>
  /// Exceptions from cleanup are swallowed so subscribers still receive Disconnected. This runs on
  /// whatever thread Process uses for Exited, not the caller's thread.
  /// </summary>
  private static void ImplementationProcess_Exited(object sender, EventArgs e)
  {
    try
    {
      ApiManager.ClearConnection();
    }
    catch (Exception)
    {
    }
    ApiManager.raise_Disconnected();
  }

  /// <summary>
  /// The command line repeats the quoted executable path as its first token, for example
  /// "C:\dir\app.exe" -t. A failed launch is not detected here; the caller's wait loop reports it
  /// as FailedToStart.
  /// </summary>
  private static void CreateProcess(
    string pProcessName,
    string pArguments,
    string pCurrentDirectory)
  {
    PROCESS_INFORMATION lpProcessInformation = new PROCESS_INFORMATION();
    STARTUPINFO lpStartupInfo = new STARTUPINFO();
    PInvoke.Kernel32.CreateProcess(pProcessName, "\"" + pProcessName + "\" " + pArguments, System.IntPtr.Zero, System.IntPtr.Zero, false, 0U, System.IntPtr.Zero, pCurrentDirectory, ref lpStartupInfo, ref lpProcessInformation);
    // Both handles are released at once; the process keeps running, and ApiManager later finds it
    // by name instead.
    PInvoke.Kernel32.CloseHandle(lpProcessInformation.hProcess);
    PInvoke.Kernel32.CloseHandle(lpProcessInformation.hThread);
  }

  /// <summary>
  /// Argument-less signature used by the Disconnected event.
  /// </summary>
  [Obfuscation(Exclude = true)]
  public delegate void EventHandler();
}
