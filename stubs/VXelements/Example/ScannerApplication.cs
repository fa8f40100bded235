// The user's part for the example and the tests: starting the scanner-application stand-in from its
// own build folder before connecting, and closing it afterwards, as a user would.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

internal static class ScannerApplication
{
    /// <summary>Starts the application built beside the caller's project (the same configuration and
    /// framework) and waits until it is ready; the application ends with the process returned.</summary>
    public static Process Start(string applicationProject, params string[] args)
    {
        DirectoryInfo build = new FileInfo(typeof(ScannerApplication).Assembly.Location).Directory;
        string exe = Path.Combine(build.Parent.Parent.Parent.FullName, applicationProject, "bin", build.Parent.Name, build.Name, "VXelementsApiImplementation.exe");
        Process process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args)) { UseShellExecute = false, RedirectStandardOutput = true });
        ManualResetEvent ready = new ManualResetEvent(false);
        process.OutputDataReceived += (sender, e) =>
        {
            if (e.Data != null)
                Console.WriteLine(e.Data);
            ready.Set();
        };
        process.BeginOutputReadLine();
        if (!ready.WaitOne(30000) || process.HasExited)
            throw new InvalidOperationException("the scanner application did not start");
        return process;
    }

    /// <summary>Ends the application as closing it would, and removes the socket its channel leaves.</summary>
    public static void Stop(Process application)
    {
        application.Kill();
        application.WaitForExit();
        File.Delete(Path.Combine(Path.GetTempPath(), application.StartInfo.Arguments.Contains(" dispatcher") ? "VXelementsDispatcherChannel" : "VXelementsApiChannel"));
    }
}
