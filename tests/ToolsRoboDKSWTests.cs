/*
 * Calls the SolidWorks-side CommonTools directly, with geometry built in code. Points and curves
 * in metres go to Points_2_Mat and Curves_2_Mat, normals come from Calculate_Normal, and the
 * RoboDK helpers are judged by the lines the simulator prints. Inputs are in metres and outputs in
 * millimetres, so 0.05 comes back as 50. Each test gets its own temporary folder for the files it
 * writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RoboDk;
using SolidWorks.Interop.sldworks;
using ToolsRoboDKSW;
using Xunit;

namespace Tests
{
    public class ToolsRoboDKSWTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test has a fresh folder, and
        /// Dispose deletes it with its contents.
        /// </summary>
        readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "toolsrobodksw-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        static readonly MathUtility Math = new MathUtility();
        /// <summary>
        /// A 3x3 identity rotation as nine values; with a zero origin it makes the XY reference
        /// plane.
        /// </summary>
        static readonly double[] Identity = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };

        /// <summary>
        /// Wraps each coordinate triple, in metres, as a MathPoint in the order given.
        /// </summary>
        static List<MathPoint> Points(params double[][] xyz)
        {
            var list = new List<MathPoint>();
            foreach (double[] p in xyz) list.Add(Math.CreatePoint(p));
            return list;
        }

        /// <summary>
        /// A cylinder about the Z axis through the origin with radius 0.05 m (50 mm), so points on
        /// its wall have radial normals.
        /// </summary>
        static Face Cylinder() => new Face(Surface.Cylinder(new double[] { 0, 0, 0 }, new double[] { 0, 0, 1 }, 0.05));
        /// <summary>
        /// A plane at height z with normal +Z, used as the top of the cylinder.
        /// </summary>
        static Face TopPlane(double z) => new Face(Surface.Plane(new double[] { 0, 0, z }, new double[] { 0, 0, 1 }));

        [Fact]
        public void Points_2_Mat_gives_mm_with_normals_when_faces_or_planes_are_picked()
        {
            var opt = new Options();
            var mats = new List<Mat>();
            var points = Points(new double[] { 0.05, 0, 0.01 }, new double[] { 0, 0.05, 0.01 }, new double[] { -0.05, 0, 0.01 });
            // There are no faces and a single XY reference plane, so every point takes the plane's
            // +Z normal in row 5.
            CommonTools.Points_2_Mat(opt, points, new List<Face>(), new List<RefPlane> { new RefPlane(new MathTransform(Identity, new double[3])) }, Math, mats);
            // With the cylinder, (0.05,0,0.01) becomes (50,0,10) with normal (1,0,0), and
            // (0,0.05,0.01) gets normal (0,1,0) in column 1.
            CommonTools.Points_2_Mat(opt, points, new List<Face> { Cylinder() }, new List<RefPlane>(), Math, mats);
            Assert.Equal(1, mats[0][5, 0], 9);
            Assert.Equal(6, mats[1].rows);
            Assert.Equal(50, mats[1][0, 0], 9);
            Assert.Equal(10, mats[1][2, 0], 9);
            Assert.Equal(1, mats[1][3, 0], 9);
            Assert.Equal(1, mats[1][4, 1], 9);

            // With zig-zag set and no faces or planes, only positions are given (three rows), and
            // the expected columns run from the last picked point (x=-50) to the first (x=50).
            opt.CurveZigZag = true;
            CommonTools.Points_2_Mat(opt, points, new List<Face>(), new List<RefPlane>(), Math, mats);
            Assert.Equal(3, mats[2].rows);
            Assert.Equal(-50, mats[2][0, 0], 9);
            Assert.Equal(50, mats[2][0, 2], 9);
        }

        [Fact]
        public void Curves_2_Mat_scales_in_place_without_faces_and_adds_normals_from_planes()
        {
            // With no faces or planes the curve is scaled to millimetres in place, and that same
            // Mat object is what gets added, so 0.001 reads back as 1 in curve itself.
            var curve = new Mat(3, 2);
            curve[0, 0] = 0.001; curve[2, 1] = 0.002;
            var mats = new List<Mat>();
            CommonTools.Curves_2_Mat(new Options(), new List<Mat> { curve }, new List<Face>(), new List<RefPlane>(), Math, mats);
            Assert.Same(curve, mats[0]);
            Assert.Equal(1, curve[0, 0], 9);

            var curve2 = new Mat(3, 1);
            curve2[2, 0] = 0.01;
            // A plane makes Curves_2_Mat build a new six-row Mat, with the plane's +Z normal below
            // the scaled position (0.01 m becomes 10).
            CommonTools.Curves_2_Mat(new Options(), new List<Mat> { curve2 }, new List<Face>(), new List<RefPlane> { new RefPlane(new MathTransform(Identity, new double[3])) }, Math, mats);
            Assert.Equal(6, mats[1].rows);
            Assert.Equal(10, mats[1][2, 0], 9);
            Assert.Equal(1, mats[1][5, 0], 9);
        }

        [Fact]
        public void Calculate_Normal_takes_the_nearest_face_in_mm_and_sums_faces_within_the_tolerance()
        {
            // A face counts only if it lies within 1 mm of the point; the distance is measured in
            // millimetres although the geometry is in metres.
            var opt = new Options { NormalCalcToleranceMM = 1 };
            MathPoint onWall = Math.CreatePoint(new double[] { 0.05, 0, 0.02 });
            // The top plane is 20 mm away: only the cylinder's radial normal counts.
            double[] n = CommonTools.Calculate_Normal(opt, onWall, new List<Face> { Cylinder(), TopPlane(0.04) }, new List<RefPlane>(), Math);
            Assert.Equal(new double[] { 1, 0, 0 }, n);
            // At the top edge both faces are within 1 mm: the normals are summed.
            n = CommonTools.Calculate_Normal(opt, Math.CreatePoint(new double[] { 0.05, 0, 0.0405 }), new List<Face> { Cylinder(), TopPlane(0.04) }, new List<RefPlane>(), Math);
            // (0.05,0,0.0405) lies on the wall and 0.5 mm above the top plane, so (1,0,0)+(0,0,1)
            // gives (1,0,1), summed without normalising.
            Assert.Equal(new double[] { 1, 0, 1 }, n);
            opt.InvertNormals = true;
            // A face set against its surface's sense flips the plane's +Z to -Z, and InvertNormals
            // flips it back, so +Z is expected.
            n = CommonTools.Calculate_Normal(opt, onWall, new List<Face> { new Face(Surface.Plane(new double[] { 0, 0, 0 }, new double[] { 0, 0, 1 }), inSurfaceSense: false) }, new List<RefPlane>(), Math);
            Assert.Equal(new double[] { 0, 0, 1 }, n);
        }

        [Fact]
        public void Calculate_Normal_projects_onto_reference_planes_and_brings_component_normals_back()
        {
            var opt = new Options();
            var xy = new RefPlane(new MathTransform(Identity, new double[3]));
            var yz = new RefPlane(new MathTransform(new double[] { 0, 0, 1, 0, 1, 0, -1, 0, 0 }, new double[] { 0.005, 0, 0 }));
            // The point is 50 mm from the XY plane and 1 mm from the second plane, whose origin is
            // at x=5 mm, so that plane's normal, along X, wins.
            double[] n = CommonTools.Calculate_Normal(opt, Math.CreatePoint(new double[] { 0.006, 0.02, 0.05 }), new List<Face>(), new List<RefPlane> { xy, yz }, Math);
            Assert.Equal(1, n[0], 9);
            Assert.Equal(0, n[2], 9);

            // A face of a component turned 90 degrees about X: its local Z normal is -Y in the assembly.
            var turned = new Component2(new MathTransform(new double[] { 1, 0, 0, 0, 0, -1, 0, 1, 0 }, new double[] { 0, 0, 0 }));
            // The third argument puts the face on the turned component, and the normal is reported
            // in assembly coordinates.
            var face = new Face(Surface.Plane(new double[] { 0, 0, 0 }, new double[] { 0, 0, 1 }), true, turned);
            n = CommonTools.Calculate_Normal(opt, Math.CreatePoint(new double[] { 0, -0.01, 0 }), new List<Face> { face }, new List<RefPlane>(), Math);
            Assert.Equal(-1, n[1], 9);
        }

        [Fact]
        public void new_RoboDK_connects_and_reports_a_missing_install()
        {
            double status = 0;
            string message = "";
            // new_RoboDK fills status and message through ref; here only the connection is
            // checked.
            Assert.True(CommonTools.new_RoboDK(new Options(), ref status, ref message).Connected());

            string exe = RoboDK.RoboDKInstallPath();
            // Moving the executable away makes the install lookup fail, and the finally moves it
            // back so later tests can connect.
            File.Move(exe, exe + ".away");
            try
            {
                // The download page opens through Process.Start(url), which Mono cannot do on every machine.
                try { Assert.Null(CommonTools.new_RoboDK(new Options(), ref status, ref message)); }
                catch (System.ComponentModel.Win32Exception) { }
                // The message is checked outside the inner try, so it must be set even when
                // opening the download page throws.
                Assert.StartsWith("RoboDK install not found", message);
            }
            finally { File.Move(exe + ".away", exe); }
        }

        [Fact]
        public void Part_2_RoboDK_loads_the_file_under_the_reference_and_maps_top_as_z()
        {
            string file = Path.Combine(_dir, "SwPart.stl");
            // An empty ASCII STL body is enough for the load to succeed.
            File.WriteAllText(file, "solid part\nendsolid part\n");
            // The station has no robot by this name, and the file is expected under the frame
            // named by NameRef.
            var opt = new Options { NameRef = "Ref Part2", NameRobot = "no robot here" };
            double status = 0;
            string message = "";
            RoboDK.Item item = null;
            // item is assigned inside the captured lambda, which runs before Capture returns.
            string printed = Simulator.Capture(() => item = CommonTools.Part_2_RoboDK(opt, file, ref status, ref message));
            Assert.True(CommonTools.ItemValid(item));
            Assert.Contains("AddFile 'SwPart' from '" + file + "' under 'Ref Part2'", printed);
            printed = Simulator.Capture(() => CommonTools.RoboDK_Item_MapTopAsZ(item, true));
            Assert.Contains("setGeometryPose 'SwPart' Z axis to (1, 0, 0)", printed);

            // A missing file gives null and a message naming the path; ItemValid is false for
            // null.
            Assert.Null(CommonTools.Part_2_RoboDK(opt, file + ".missing", ref status, ref message));
            Assert.Equal("Failed to load file: " + file + ".missing", message);
            Assert.False(CommonTools.ItemValid(null));
        }

        [Fact]
        public void RDK_Get_RobotReference_finds_the_frame_then_the_robot_link_then_adds_one()
        {
            double status = 0;
            string message = "";
            RoboDK rdk = CommonTools.new_RoboDK(new Options(), ref status, ref message);
            rdk.AddFile(Simulator.StationFile(_dir, "RefRobot"));
            var opt = new Options { NameRef = "Ref search", NameRobot = "RefRobot" };

            // On the first call no frame named 'Ref search' exists, so one is added under the
            // robot's base frame at [500, 500, 0].
            string printed = Simulator.Capture(() => CommonTools.RDK_Get_RobotReference(opt, rdk));
            Assert.Contains("AddFrame 'Ref search' under 'RefRobot base'", printed);
            Assert.Contains("setPose 'Ref search' [500, 500, 0]", printed);
            // Found by name the second time, not added again.
            printed = Simulator.Capture(() => Assert.True(CommonTools.RDK_Get_RobotReference(opt, rdk).Valid()));
            Assert.DoesNotContain("AddFrame", printed);

            // When the robot is absent, the frame goes under the station at [1000, 0, 0] instead.
            printed = Simulator.Capture(() => CommonTools.RDK_Get_RobotReference(new Options { NameRef = "Ref absolute", NameRobot = "missing" }, rdk));
            Assert.Contains("AddFrame 'Ref absolute' under the station", printed);
            Assert.Contains("setPose 'Ref absolute' [1000, 0, 0]", printed);
        }

        /// <summary>
        /// Sends one cylinder-wall point through Mat_2_RoboDK (an empty list if picked is false).
        /// The result code, status and message come on the first line with the printed lines after,
        /// so StartsWith can check the code.
        /// </summary>
        static string SendPoints(Options opt, bool picked = true)
        {
            var mats = new List<Mat>();
            if (picked)
                CommonTools.Points_2_Mat(opt, Points(new double[] { 0.05, 0, 0.01 }), new List<Face> { Cylinder() }, new List<RefPlane>(), Math, mats);
            double status = 0;
            string message = "";
            RoboDK.Item joined = null;
            int result = 0;
            string printed = Simulator.Capture(() => result = CommonTools.Mat_2_RoboDK(opt, mats, ref status, ref message, ref joined));
            return result + " " + status + " " + message + "\n" + printed;
        }

        [Fact]
        public void Mat_2_RoboDK_sends_the_points_and_updates_per_level()
        {
            string station = Simulator.StationFile(_dir, "MatRobot");
            // NO_UPDATE stops after adding the points and renaming them to NameObject, with the
            // success message and no Update line.
            var opt = new Options { NameRDK = station, NameRobot = "MatRobot", NameObject = "Mat part", CreatePoints = true, UpdateLevel = StatusUpdate.NO_UPDATE };
            string printed = SendPoints(opt);
            Assert.StartsWith("1 0 Success! Update the project in RoboDK", printed);
            Assert.Contains("AddPoints 'Points' 6x1", printed);
            Assert.Contains("setName 'Points' -> 'Mat part'", printed);
            Assert.DoesNotContain("Update '", printed);

            // Each higher level adds a step: UPDATE updates the settings item and prints a Delete
            // of 'Mat part', SIMULATE runs the program, GENERATE makes it, and SEND also sends it
            // to the robot.
            opt.UpdateLevel = StatusUpdate.UPDATE;
            printed = SendPoints(opt);
            Assert.Contains("Update 'Mat part Settings' robot 'MatRobot'", printed);
            Assert.Contains("Delete 'Mat part'", printed);
            Assert.DoesNotContain("RunProgram", printed);

            opt.UpdateLevel = StatusUpdate.UPDATE_SIMULATE;
            Assert.Contains("RunProgram 'Mat part'", SendPoints(opt));
            opt.UpdateLevel = StatusUpdate.UPDATE_GENERATE;
            Assert.Contains("MakeProgram: Program 'Mat part' generated", SendPoints(opt));
            opt.UpdateLevel = StatusUpdate.UPDATE_SEND;
            Assert.Contains("generated and sent to the robot", SendPoints(opt));
            // With nothing picked there is no object to map.
            opt.MapTopAsZ = true;
            Assert.DoesNotContain("setGeometryPose", SendPoints(opt, false));

            // The result is 1 on success, -1 for a missing robot and 0 for a missing project file.
            // The last case is checked while the robot is still missing, so the file check comes
            // before the robot check.
            opt.NameRobot = "missing";
            opt.NameObject = "Mat part 2";
            Assert.StartsWith("-1 0 There are no robots available", SendPoints(opt));
            opt.NameRDK = station + ".missing";
            Assert.StartsWith("0 0 The RoboDK project file does not exist", SendPoints(opt));
        }
    }
}
