// Stand-in for the robot simulator program: prints the arguments it was started with and ends. When
// ROBODK_SIMULATOR_LOG names a file, the same line is appended to it (callers may hide the output).
using System;
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        string line = "[simulator] started with: " + string.Join(" ", args);
        Console.Error.WriteLine(line);
        string log = Environment.GetEnvironmentVariable("ROBODK_SIMULATOR_LOG");
        if (!string.IsNullOrEmpty(log)) File.AppendAllText(log, line + Environment.NewLine);
    }
}
