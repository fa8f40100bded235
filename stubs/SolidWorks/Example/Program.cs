// Stand-in for the SolidWorks add-in that calls the tools library: it reads picked points, curves,
// faces and planes from a text file, builds them in the SolidWorks stand-in and sends them to the
// simulator through ToolsRoboDKSW.CommonTools.
//   mono Example.exe picks.txt [station=FILE.rdk] [part=FILE] [update=none|update|simulate|generate|send] [zigzag] [invert] [maptopasz]
// Picks file (metres): "point x y z", "curve x y z x y z ...", "face plane ox oy oz nx ny nz",
// "face cylinder ox oy oz ax ay az radius", "refplane ox oy oz [r11 r12 ... r33]" (plane origin and
// rotation row by row, default parallel to XY).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RoboDk;
using SolidWorks.Interop.sldworks;
using ToolsRoboDKSW;

static class Program
{
    static int Main(string[] args)
    {
        var opt = new Options();
        string part = null;
        foreach (string arg in args.Skip(1))
        {
            if (arg.StartsWith("station=")) opt.NameRDK = Path.GetFullPath(arg.Substring(8));
            else if (arg.StartsWith("part=")) part = Path.GetFullPath(arg.Substring(5));
            else if (arg.StartsWith("update=")) opt.UpdateLevel = (StatusUpdate)new[] { "none", "update", "simulate", "generate", "send" }.ToList().IndexOf(arg.Substring(7));
            else if (arg == "zigzag") opt.CurveZigZag = true;
            else if (arg == "invert") opt.InvertNormals = true;
            else if (arg == "maptopasz") opt.MapTopAsZ = true;
        }
        var math = new MathUtility();
        var points = new List<MathPoint>();
        var curves = new List<Mat>();
        var faces = new List<Face>();
        var planes = new List<RefPlane>();
        foreach (string line in File.ReadAllLines(args[0]))
        {
            string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#")) continue;
            double[] v = w.Skip(w[0] == "face" ? 2 : 1).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            if (w[0] == "point") points.Add(math.CreatePoint(v));
            else if (w[0] == "refplane") planes.Add(new RefPlane(new MathTransform(v.Length > 3 ? v.Skip(3).ToArray() : new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }, v.Take(3).ToArray())));
            else if (w[0] == "face" && w[1] == "plane") faces.Add(new Face(Surface.Plane(v.Take(3).ToArray(), v.Skip(3).ToArray())));
            else if (w[0] == "face") faces.Add(new Face(Surface.Cylinder(v.Take(3).ToArray(), v.Skip(3).Take(3).ToArray(), v[6])));
            else if (w[0] == "curve")
            {
                var curve = new Mat(3, v.Length / 3);
                for (int i = 0; i < v.Length; i++) curve[i % 3, i / 3] = v[i];
                curves.Add(curve);
            }
        }

        double status = 0;
        string message = "";
        if (part != null)
        {
            RoboDK.Item item = CommonTools.Part_2_RoboDK(opt, part, ref status, ref message);
            Console.WriteLine("Part: " + message);
            if (item == null) return 1;
        }
        var list = new List<Mat>();
        opt.CreatePoints = points.Count > 0;
        if (opt.CreatePoints) CommonTools.Points_2_Mat(opt, points, faces, planes, math, list);
        else CommonTools.Curves_2_Mat(opt, curves, faces, planes, math, list);
        RoboDK.Item joined = null;
        int result = CommonTools.Mat_2_RoboDK(opt, list, ref status, ref message, ref joined);
        Console.WriteLine("Result " + result + ", status " + status + ": " + message);
        return result == CommonTools.STATUS_OK ? 0 : 1;
    }
}
