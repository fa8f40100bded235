// Stand-in for the robot simulator and its C# client API: every client in the process shares one
// in-process station; each change and command is printed as one "[simulator]" line on stdout.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace RoboDk
{
    /// <summary>
    /// Items hold only an id and are looked up in the static Station list on every call. After
    /// Delete, an Item of that node reports Valid false, and most of its other methods throw.
    /// Connected stays true once the first client's launched program has exited, and later clients
    /// skip the launch.
    /// </summary>
    public class RoboDK
    {
        public const int ITEM_TYPE_ROBOT = 2;
        public const int ITEM_TYPE_FRAME = 3;
        public const int ITEM_TYPE_TOOL = 4;
        public const int ITEM_TYPE_OBJECT = 5;
        public const int ITEM_TYPE_PROGRAM = 8;
        public const int ITEM_TYPE_MACHINING = 11;
        public const int COLLISION_OFF = 0;
        public const int COLLISION_ON = 1;
        public const int RUNMODE_MAKE_ROBOTPROG = 3;
        public const int RUNMODE_MAKE_ROBOTPROG_AND_UPLOAD = 4;

        /// <summary>What the last call said; Update and MakeProgram set it.</summary>
        public string LAST_STATUS_MESSAGE = "";
        /// <summary>The simulator program this client started; null when it attached to a running one.</summary>
        public Process PROCESS;

        /// <summary>One station item: what the simulator keeps of it.</summary>
        internal class Node
        {
            public long Id;
            public string Name;
            public int Type;
            public Node Parent;
            public Mat Pose = Mat.Identity4x4();
            public Mat GeometryPose = Mat.Identity4x4();
            public List<double[]> Points = new List<double[]>();
            public Dictionary<int, Node> Links = new Dictionary<int, Node>();
            public string NcFile = "";
        }

        internal static readonly List<Node> Station = new List<Node>();
        static long _lastId;
        static bool _running;
        static string _openStation = "";

        internal static void Log(string text)
        {
            Console.WriteLine("[simulator] " + text);
        }

        public RoboDK(string ip = "localhost", bool show_rdk = false, int use_rdk_com_api = -1, string start_args = "", string path = "")
        {
            lock (Station)
            {
                if (_running) return;
                string exe = path.Length > 0 ? path : RoboDKInstallPath();
                if (!File.Exists(exe)) return;
                // The first client starts the simulator program with its arguments; later ones attach.
                PROCESS = Process.Start(new ProcessStartInfo(exe, start_args + (use_rdk_com_api > 0 ? " -PORT=" + use_rdk_com_api : "") + (show_rdk ? "" : " -NOSHOW")) { UseShellExecute = false });
                // Connects only after the launched program has exited, unlike the real client,
                // which leaves the simulator running and talks to it over a socket.
                PROCESS.WaitForExit();
                _running = true;
            }
        }

        /// <summary>The stand-in simulator program is the one built beside this assembly.</summary>
        public static string RoboDKInstallPath()
        {
            return Path.Combine(Path.GetDirectoryName(typeof(RoboDK).Assembly.Location), "RoboDkSimulator.exe");
        }

        public static bool RoboDKInstallFound()
        {
            return File.Exists(RoboDKInstallPath());
        }

        public bool Connected()
        {
            return _running;
        }

        public string Command(string cmd, string value = "")
        {
            // Only logs the command and always answers "OK". The real client sends the command to
            // the simulator and returns its reply.
            Log("Command " + cmd + " " + value);
            return "OK";
        }

        public string getParam(string param)
        {
            // Only FILE_OPENSTATION has a value here, the last .rdk file passed to AddFile. Every
            // other parameter gives an empty string, while the real client asks the simulator for
            // it.
            return param == "FILE_OPENSTATION" ? _openStation : "";
        }

        public string License()
        {
            // Gives a fixed text, where the real client asks the simulator for its licence.
            return "stand-in simulator (no licence)";
        }

        public void ShowRoboDK()
        {
            // Only logs, while the real call brings the simulator window to the front.
            Log("ShowRoboDK");
        }

        public void FitAll()
        {
            Log("FitAll");
        }

        internal Item Wrap(Node node)
        {
            return new Item(this, node == null ? 0 : node.Id, node == null ? -1 : node.Type);
        }

        Node Add(string name, int type, Item parent)
        {
            Node node = new Node { Id = ++_lastId, Name = name, Type = type, Parent = parent?.Node };
            Station.Add(node);
            return node;
        }

        internal static string Under(Node node)
        {
            return node == null ? "the station" : "'" + node.Name + "'";
        }

        /// <summary>The item of that name and type; an empty name gives the first item of the type.</summary>
        public Item getItem(string name, int itemtype = -1)
        {
            return Wrap(Station.FirstOrDefault(n => (name.Length == 0 || n.Name == name) && (itemtype < 0 || n.Type == itemtype)));
        }

        /// <summary>
        /// A station file (.rdk) opens the station: each line "robot|tool|frame NAME" adds an item,
        /// a robot under the last frame and a tool on the last robot. Any other file becomes an object.
        /// </summary>
        public Item AddFile(string filename, Item parent = null)
        {
            if (!File.Exists(filename))
            {
                LAST_STATUS_MESSAGE = "File not found: " + filename;
                Log("AddFile failed: " + LAST_STATUS_MESSAGE);
                return Wrap(null);
            }
            if (Path.GetExtension(filename).Equals(".rdk", StringComparison.OrdinalIgnoreCase))
            {
                _openStation = filename;
                Node frame = null, robot = null, station = Add(Path.GetFileNameWithoutExtension(filename), 1, null);
                foreach (string line in File.ReadAllLines(filename))
                {
                    string[] words = line.Trim().Split(new[] { ' ' }, 2);
                    if (words.Length < 2) continue;
                    if (words[0] == "frame") frame = Add(words[1], ITEM_TYPE_FRAME, null);
                    else if (words[0] == "robot") robot = Add(words[1], ITEM_TYPE_ROBOT, Wrap(frame));
                    else if (words[0] == "tool") Add(words[1], ITEM_TYPE_TOOL, Wrap(robot));
                    else continue;
                    Log("Station '" + station.Name + "' has " + words[0] + " '" + words[1] + "'");
                }
                Log("AddFile station '" + filename + "'");
                return Wrap(station);
            }
            Node obj = Add(Path.GetFileNameWithoutExtension(filename), ITEM_TYPE_OBJECT, parent);
            Log("AddFile '" + obj.Name + "' from '" + filename + "' under " + Under(obj.Parent));
            return Wrap(obj);
        }

        public Item AddFrame(string name, Item parent = null)
        {
            Node frame = Add(name, ITEM_TYPE_FRAME, parent);
            Log("AddFrame '" + name + "' under " + Under(frame.Parent));
            return Wrap(frame);
        }

        public Item AddPoints(Mat points, Item reference_object = null, bool already_added = false, int projection_type = 0)
        {
            return AddGeometry("AddPoints", "Points", points, reference_object, already_added);
        }

        public Item AddCurve(Mat curve_points, Item reference_object = null, bool already_added = false, int projection_type = 0)
        {
            return AddGeometry("AddCurve", "Curve", curve_points, reference_object, already_added);
        }

        /// <summary>
        /// Adds the columns of the matrix (xyz, or xyz and normal) to the given object when
        /// already_added is true, else to a new object.
        /// </summary>
        Item AddGeometry(string call, string name, Mat points, Item reference_object, bool already_added)
        {
            Node obj = already_added && reference_object != null && reference_object.Valid() ? reference_object.Node : Add(name, ITEM_TYPE_OBJECT, null);
            for (int c = 0; c < points.cols; c++)
            {
                double[] column = new double[points.rows];
                for (int r = 0; r < points.rows; r++) column[r] = points[r, c];
                obj.Points.Add(column);
            }
            Log(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} '{1}' {2}x{3} under {4}{5}{6}", call, obj.Name, points.rows, points.cols, Under(obj.Parent),
                points.cols > 0 ? string.Format(System.Globalization.CultureInfo.InvariantCulture, ", first ({0:0.###}, {1:0.###}, {2:0.###})", points[0, 0], points[1, 0], points[2, 0]) : "",
                points.cols > 0 && points.rows >= 6 ? string.Format(System.Globalization.CultureInfo.InvariantCulture, " normal ({0:0.###}, {1:0.###}, {2:0.###})", points[3, 0], points[4, 0], points[5, 0]) : ""));
            return Wrap(obj);
        }

        public Item AddMachiningProject(string name = "Curve follow settings", Item itemrobot = null)
        {
            Node project = Add(name, ITEM_TYPE_MACHINING, null);
            if (itemrobot != null && itemrobot.Valid()) project.Links[ITEM_TYPE_ROBOT] = itemrobot.Node;
            Log("AddMachiningProject '" + name + "' for robot " + Under(itemrobot?.Node));
            return Wrap(project);
        }

        public class Item : RoboDk.API.IItem
        {
            readonly RoboDK _rdk;
            readonly long _ptr;

            public Item(RoboDK connection, long ptr = 0, int itemtype = -1)
            {
                _rdk = connection;
                _ptr = ptr;
            }

            internal Node Node
            {
                get { return _ptr == 0 ? null : Station.FirstOrDefault(n => n.Id == _ptr); }
            }

            Node Existing(string call)
            {
                Node node = Node;
                if (node == null) throw new InvalidOperationException("The simulator has no such item (" + call + ")");
                return node;
            }

            public RoboDK RDK()
            {
                return _rdk;
            }

            public bool Valid()
            {
                return Node != null;
            }

            public int Type()
            {
                Node node = Node;
                return node == null ? -1 : node.Type;
            }

            public Item Parent()
            {
                return _rdk.Wrap(Existing("Parent").Parent);
            }

            /// <summary>
            /// The linked item: a project's robot, frame, tool or program, an object's project,
            /// or a robot's active reference frame.
            /// </summary>
            public Item getLink(int type_linked = ITEM_TYPE_ROBOT)
            {
                Node node = Existing("getLink"), link;
                if (node.Type == ITEM_TYPE_OBJECT && type_linked == ITEM_TYPE_MACHINING)
                    link = Station.FirstOrDefault(n => n.Type == ITEM_TYPE_MACHINING && n.Links.TryGetValue(ITEM_TYPE_OBJECT, out Node o) && o == node);
                else
                    node.Links.TryGetValue(type_linked, out link);
                return _rdk.Wrap(link != null && Station.Contains(link) ? link : null);
            }

            public void Delete()
            {
                Node node = Existing("Delete");
                Station.RemoveAll(n => n == node || IsBelow(n, node));
                Log("Delete '" + node.Name + "'");
            }

            static bool IsBelow(Node n, Node ancestor)
            {
                for (Node p = n.Parent; p != null; p = p.Parent) if (p == ancestor) return true;
                return false;
            }

            public void setPose(Mat pose)
            {
                Node node = Existing("setPose");
                node.Pose = pose;
                Log("setPose '" + node.Name + "' " + pose);
            }

            public void setGeometryPose(Mat pose, bool global_coords = false)
            {
                Node node = Existing("setGeometryPose");
                node.GeometryPose = pose;
                Log(string.Format(System.Globalization.CultureInfo.InvariantCulture, "setGeometryPose '{0}' Z axis to ({1:0.###}, {2:0.###}, {3:0.###})", node.Name, pose[0, 2], pose[1, 2], pose[2, 2]));
            }

            public void setName(string name)
            {
                Node node = Existing("setName");
                Log("setName '" + node.Name + "' -> '" + name + "'");
                node.Name = name;
            }

            public void setParent(Item parent)
            {
                Node node = Existing("setParent");
                node.Parent = parent.Node;
                Log("setParent '" + node.Name + "' under " + Under(node.Parent));
            }

            public void setMachiningParameters(string ncfile = "", Item part = null, string options = "")
            {
                Node node = Existing("setMachiningParameters");
                node.NcFile = ncfile;
                if (part != null && part.Valid()) node.Links[ITEM_TYPE_OBJECT] = part.Node;
                Log("setMachiningParameters '" + node.Name + "' path from " + (ncfile.Length > 0 ? "'" + ncfile + "'" : Under(part?.Node)));
            }

            public void setPoseFrame(Item frame)
            {
                Node node = Existing("setPoseFrame");
                node.Links[ITEM_TYPE_FRAME] = frame.Node;
                Log("setPoseFrame '" + node.Name + "' " + Under(frame.Node));
            }

            public void setPoseTool(Item tool)
            {
                Node node = Existing("setPoseTool");
                node.Links[ITEM_TYPE_TOOL] = tool.Node;
                Log("setPoseTool '" + node.Name + "' " + Under(tool.Node));
            }

            /// <summary>
            /// Updates a machining project: with a robot and a path (points of the part or an NC
            /// file) it makes the program and returns 1 (all of the path); otherwise -1.
            /// </summary>
            public double Update(int collision_check = COLLISION_OFF, int timeout_sec = 3600, double[] out_nins_time_dist = null, double mm_step = -1, double deg_step = -1)
            {
                Node node = Existing("Update");
                node.Links.TryGetValue(ITEM_TYPE_ROBOT, out Node robot);
                node.Links.TryGetValue(ITEM_TYPE_OBJECT, out Node part);
                int npoints = part == null ? 0 : part.Points.Count;
                if (robot == null || (npoints == 0 && !File.Exists(node.NcFile)))
                {
                    _rdk.LAST_STATUS_MESSAGE = robot == null ? "The project has no robot" : "The project has no path";
                    Log("Update '" + node.Name + "' failed: " + _rdk.LAST_STATUS_MESSAGE);
                    return -1;
                }
                string progname = node.Name.EndsWith(" Settings") ? node.Name.Substring(0, node.Name.Length - 9) : node.Name;
                if (!node.Links.TryGetValue(ITEM_TYPE_PROGRAM, out Node program) || !Station.Contains(program))
                {
                    program = new Node { Id = ++_lastId, Name = progname, Type = ITEM_TYPE_PROGRAM, Parent = node.Parent };
                    Station.Add(program);
                    node.Links[ITEM_TYPE_PROGRAM] = program;
                }
                _rdk.LAST_STATUS_MESSAGE = "Program '" + program.Name + "' updated: " + (npoints > 0 ? npoints + " points" : "NC file") + ", collisions " + (collision_check == COLLISION_ON ? "checked" : "not checked");
                Log("Update '" + node.Name + "' robot '" + robot.Name + "': " + _rdk.LAST_STATUS_MESSAGE);
                return 1;
            }

            public int RunProgram()
            {
                // Only logs and returns 1. Nothing is simulated, unlike the real call, which
                // starts the program in the simulator.
                Log("RunProgram '" + Existing("RunProgram").Name + "'");
                return 1;
            }

            public bool MakeProgram(string folder_path = "", int run_mode = RUNMODE_MAKE_ROBOTPROG)
            {
                Node node = Existing("MakeProgram");
                // Writes no file and always reports success. The real call generates the robot
                // program through the post processor and can fail.
                _rdk.LAST_STATUS_MESSAGE = "Program '" + node.Name + "' generated" + (folder_path.Length > 0 ? " as '" + folder_path + "'" : "") + (run_mode == RUNMODE_MAKE_ROBOTPROG_AND_UPLOAD ? " and sent to the robot" : "");
                Log("MakeProgram: " + _rdk.LAST_STATUS_MESSAGE);
                return true;
            }
        }
    }
}
