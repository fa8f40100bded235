using System;
using System.IO;

namespace Tests
{
    /// <summary>Runs an action and returns what it printed (the "[simulator]" lines among it).</summary>
    static class Simulator
    {
        public static string Capture(Action action)
        {
            TextWriter saved = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(saved); }
            return output.ToString();
        }

        /// <summary>A station file in the folder, with a robot on a base frame and a tool.</summary>
        public static string StationFile(string folder, string robot)
        {
            string file = Path.Combine(folder, robot + ".rdk");
            File.WriteAllText(file, "frame " + robot + " base\nrobot " + robot + "\ntool " + robot + " tool\n");
            return file;
        }
    }
}
