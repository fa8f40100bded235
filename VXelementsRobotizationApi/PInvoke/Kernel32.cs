/*
 * Declares the two kernel32 functions that ApiManager.CreateProcess uses to start a server
 * executable and release the returned handles. CreateProcess sets no CharSet, so strings marshal
 * as ANSI and the runtime binds to CreateProcessA.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

namespace PInvoke;

internal struct Kernel32
{
  [DllImport("kernel32.dll", EntryPoint = "CreateProcess")]
  public static extern bool CreateProcess(
    string lpApplicationName,
    string lpCommandLine,
    IntPtr lpProcessAttributes,
    IntPtr lpThreadAttributes,
    bool bInheritHandles,
    uint dwCreationFlags,
    IntPtr lpEnvironment,
    string lpCurrentDirectory,
    ref STARTUPINFO lpStartupInfo,
    ref PROCESS_INFORMATION lpProcessInformation);

  /// <summary>
  /// SetLastError makes a failure code readable through Marshal.GetLastWin32Error. The reliability
  /// contract marks the call as usable inside constrained execution regions.
  /// </summary>
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [DllImport("kernel32.dll", SetLastError = true)]
  [SuppressUnmanagedCodeSecurity]
  public static extern bool CloseHandle(IntPtr hObject);
}
