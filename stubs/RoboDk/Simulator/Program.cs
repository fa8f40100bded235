// Stand-in for the robot simulator program: prints the arguments it was started with and ends.
using System;

static class Program
{
    static void Main(string[] args)
    {
        Console.Error.WriteLine("[simulator] started with: " + string.Join(" ", args));
    }
}
