/*
 * Receives the new process's handles and IDs from Win32 CreateProcess.
 */
using System;

namespace PInvoke
{
    internal struct PROCESS_INFORMATION
    {
        public IntPtr hProcess;
        public IntPtr hThread;
        public uint dwProcessId;
        public uint dwThreadId;
    }
}
