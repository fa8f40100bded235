using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using RoboDk;

namespace ToolsRoboDKAI
{
    /// <summary>
    /// The robot simulator tools for the Inventor add-in (as ToolsRoboDKSW is for SolidWorks)
    /// </summary>
    public class CommonTools
    {
        // Define status variables in the plugin
        public const int STATUS_ERROR = -1;
        public const int STATUS_NEUTRAL = 0;
        public const int STATUS_OK = 1;

        /// <summary>
        /// Picked points (cm) as one matrix in mm: 3 rows, or 6 with the normals of the closest
        /// picked face when faces were picked. Zig-zag stores them in reverse order.
        /// </summary>
        public static void Points_2_Mat(Options OPTS, List<Inventor.Point> in_point_list, List<Inventor.Face> in_face_list, Inventor.TransientGeometry oTG, List<Mat> out_list_mat)
        {
            int npoints = in_point_list.Count;
            bool BUILD_NORMALS = in_face_list.Count > 0;
            Mat posemat = new Mat(BUILD_NORMALS ? 6 : 3, npoints);
            for (int i = 0; i < npoints; i++)
            {
                int ic = OPTS.CurveZigZag ? npoints - 1 - i : i;
                Inventor.Point point = in_point_list[i];
                // Inventor's lengths are centimetres: 12.5 cm becomes 125 mm.
                posemat[0, ic] = 10 * point.X;
                posemat[1, ic] = 10 * point.Y;
                posemat[2, ic] = 10 * point.Z;
                if (BUILD_NORMALS)
                {
                    double[] normal = Calculate_Normal(OPTS, point, in_face_list);
                    posemat[3, ic] = normal[0];
                    posemat[4, ic] = normal[1];
                    posemat[5, ic] = normal[2];
                }
            }
            out_list_mat.Add(posemat);
        }

        /// <summary>
        /// Curves (3 x N, cm) as matrices in mm, with 3 more rows for the normals of the closest
        /// picked face when faces were picked.
        /// </summary>
        public static void Curves_2_Mat(Options OPTS, List<Mat> in_curve3_list, List<Inventor.Face> in_face_list, Inventor.TransientGeometry oTG, List<Mat> out_list_mat6)
        {
            bool BUILD_NORMALS = in_face_list.Count > 0;
            foreach (Mat curve in in_curve3_list)
            {
                Mat posemat = new Mat(BUILD_NORMALS ? 6 : 3, curve.cols);
                for (int i = 0; i < curve.cols; i++)
                {
                    posemat[0, i] = 10 * curve[0, i];
                    posemat[1, i] = 10 * curve[1, i];
                    posemat[2, i] = 10 * curve[2, i];
                    if (BUILD_NORMALS)
                    {
                        double[] normal = Calculate_Normal(OPTS, oTG.CreatePoint(curve[0, i], curve[1, i], curve[2, i]), in_face_list);
                        posemat[3, i] = normal[0];
                        posemat[4, i] = normal[1];
                        posemat[5, i] = normal[2];
                    }
                }
                out_list_mat6.Add(posemat);
            }
        }

        /// <summary>
        /// The normal of the closest face at the point (cm). Faces within NormalCalcToleranceMM of
        /// the closest one add their normals (at an edge the sum bisects them). (0,0,1) when no face
        /// was picked; inverted when InvertNormals is set.
        /// </summary>
        public static double[] Calculate_Normal(Options OPTS, Inventor.Point point, List<Inventor.Face> in_face_list)
        {
            double[] normal_closest = { 0, 0, 1 };
            double dist_min = 1e9;
            double dist_tolerance = 1e9;
            foreach (Inventor.Face face in in_face_list)
            {
                Inventor.Point closest = face.GetClosestPointTo(point);
                double new_dist = point.DistanceTo(closest) * 10 * OPTS.Scale;
                if (new_dist >= dist_min)
                {
                    continue;
                }
                double[] coords = { closest.X, closest.Y, closest.Z };
                double[] normal = new double[3];
                face.Evaluator.GetNormalAtPoint(ref coords, ref normal);
                if (new_dist < dist_tolerance)
                {
                    dist_tolerance = new_dist - OPTS.NormalCalcToleranceMM;
                    dist_min = new_dist + OPTS.NormalCalcToleranceMM;
                    normal_closest = normal;
                }
                else
                {
                    normal_closest = new[] { normal_closest[0] + normal[0], normal_closest[1] + normal[1], normal_closest[2] + normal[2] };
                }
            }
            if (OPTS.InvertNormals)
            {
                normal_closest = new[] { -normal_closest[0], -normal_closest[1], -normal_closest[2] };
            }
            return normal_closest;
        }

        /// <summary>
        /// A curve as points (3 x N, cm) along it, within the chord tolerance ToleranceMM.
        /// </summary>
        public static Mat Convert_Curve_2_MatPts_CM(Options OPTS, Inventor.CurveEvaluator evaluator)
        {
            evaluator.GetParamExtents(out double min_param, out double max_param);
            evaluator.GetStrokes(min_param, max_param, OPTS.ToleranceMM / 10, out int count, out double[] coords);
            Mat points = new Mat(3, count);
            for (int i = 0; i < count; i++)
            {
                points[0, i] = coords[3 * i];
                points[1, i] = coords[3 * i + 1];
                points[2, i] = coords[3 * i + 2];
            }
            return points;
        }

        /// <summary>
        /// An edge as its start and end vertices (3 x 2, cm).
        /// </summary>
        public static Mat Convert_vertex_2_MatPts(Options OPTS, Inventor.Edge edge)
        {
            Mat points = new Mat(3, 2);
            Inventor.Point[] ends = { edge.StartVertex.Point, edge.StopVertex.Point };
            for (int i = 0; i < 2; i++)
            {
                points[0, i] = ends[i].X;
                points[1, i] = ends[i].Y;
                points[2, i] = ends[i].Z;
            }
            return points;
        }

        // Creates a new RoboDK API and handles starting RoboDK if not available
        public static RoboDK new_RoboDK(Options opt, ref double status, ref string message)
        {
            // We can check if RoboDK is installed (useful if the end-user didn't install RoboDK, for example when using this library to export programs from RoboDK)
            if (!RoboDK.RoboDKInstallFound())
            {
                message = "RoboDK install not found. Download and install RoboDK from RoboDK's website (https://robodk.com/download)";
                Process.Start("https://robodk.com/download?RDK&utm_source=RoboDKInv&utm_medium=Plugin");
                return null;
            }

            string RDK_ARGS_INTERNAL = opt.RDK_ARGS; // add custom arguments for the RoboDK API
            if (opt.RDK_AIDefaults)
            {
                RDK_ARGS_INTERNAL = "/INVENTORDEFAULTS " + RDK_ARGS_INTERNAL;
            }
            else
            {
                RDK_ARGS_INTERNAL = "/ROBODKDEFAULTS " + RDK_ARGS_INTERNAL;
            }
            RoboDK RDK = new RoboDK("localhost", false, opt.RDK_COM, RDK_ARGS_INTERNAL, "");
            if (!RDK.Connected())
            {
                message = "Can't connect to the RoboDK API. Did you properly install RoboDK?";
                return null;
            }
            return RDK;
        }

        public static void RoboDK_Item_MapTopAsZ(RoboDK.Item item, bool apply_mapping)
        {
            if (apply_mapping && item != null)
            {
                // Rotates only the geometry, not the item's frame: 90 degrees about Y then 90
                // degrees about Z, so the part's top axis lands on Z while the item keeps its
                // place in the station tree.
                item.setGeometryPose(Mat.roty(Math.PI / 2) * Mat.rotz(Math.PI / 2), true);
            }
        }

        /// <summary>
        /// Shortcut to convert a step file into a RoboDK item
        /// </summary>
        public static RoboDK.Item Part_2_RoboDK(Options opt, string file, ref double status, ref string message, bool show_robodk = false)
        {
            RoboDK RDK = new_RoboDK(opt, ref status, ref message);
            if (RDK == null)
            {
                return null;
            }
            RoboDK.Item obj = RDK.getItem(opt.NameObject, RoboDK.ITEM_TYPE_OBJECT);

            RoboDK.Item robot = null;
            // When an object is overridden, its parent is kept as the place to load the new file,
            // as long as that parent is a frame.
            if (opt.ObjectOverride && obj.Valid())
            {
                robot = obj.Parent();
                obj.Delete();
            }
            if (robot == null || robot.Type() != RoboDK.ITEM_TYPE_FRAME)
            {
                robot = RDK_Get_RobotReference(opt, RDK);
            }

            if (file.EndsWith("stp", StringComparison.CurrentCultureIgnoreCase) || file.EndsWith("step", StringComparison.CurrentCultureIgnoreCase) || file.EndsWith("igs", StringComparison.CurrentCultureIgnoreCase) || file.EndsWith("iges", StringComparison.CurrentCultureIgnoreCase))
            {
                // These station commands apply to the following import only when it is a STEP or
                // IGES file.
                RDK.Command("ImportCurvesAndPointsRead", "0"); // do not measure face normals to not skip curves on faces
                RDK.Command("ImportCurvesAndPointsExtract", "0"); // do not extract points but keep curves
            }

            if (opt.ShowObjectCurves > 0)
            {
                // A ShowObjectCurves value of 1 shows curves and 2 or more hides them; 0 leaves
                // RoboDK's setting as it is.
                RDK.Command("DisplayCurves", opt.ShowObjectCurves == 1 ? "1" : "0");
            }

            RoboDK.Item file_item = RDK.AddFile(file, robot);

            if (!file_item.Valid())
            {
                message = "Failed to load file: " + file;
                return null;
            }
            message = "File loaded successfully";
            if (show_robodk)
            {            
                RDK.ShowRoboDK();
            }
            return file_item;
        }

        /// <summary>
        /// Return true if an item is available
        /// </summary>
        public static bool ItemValid(RoboDK.Item itm)
        {
            if (itm == null)
            {
                return false;
            }
            return itm.Valid();
        }

        /// <summary>
        /// Returns the reference frame named in the options (or "Reference Inventor").
        /// If it does not exist, it is created on the robot base when a robot is found, otherwise absolute to the station.
        /// </summary>
        public static RoboDK.Item RDK_Get_RobotReference(Options opt, RoboDK rdk)
        {
            string name_frame = opt.NameRef.Length > 0 ? opt.NameRef : "Reference Inventor";
            RoboDK.Item itm_reference = rdk.getItem(name_frame, RoboDK.ITEM_TYPE_FRAME);
            if (itm_reference.Valid())
            {
                return itm_reference;
            }

            RoboDK.Item robot = rdk.getItem(opt.NameRobot, RoboDK.ITEM_TYPE_ROBOT);
            if (robot.Valid())
            {
                // A frame linked to the robot comes first; if none exists, a new frame is added on
                // the robot's base frame, offset 500 mm in X and Y.
                itm_reference = robot.getLink(RoboDK.ITEM_TYPE_FRAME);
                if (itm_reference.Valid())
                {
                    return itm_reference;
                }
                RoboDK.Item robotbase = robot.Parent();
                if (robotbase.Type() == RoboDK.ITEM_TYPE_FRAME && !itm_reference.Valid() && robotbase.Valid())
                {
                    itm_reference = rdk.AddFrame(name_frame, robotbase);
                    itm_reference.setPose(Mat.transl(500, 500, 0));
                }
            }
            else
            {
                itm_reference = rdk.getItem(name_frame, RoboDK.ITEM_TYPE_FRAME);
                if (itm_reference.Valid())
                {
                    return itm_reference;
                }
            }
            if (!ItemValid(itm_reference))
            {
                // Last resort: a station-level frame 1000 mm along X.
                itm_reference = rdk.AddFrame(name_frame, null);// remove parent to make it absolute to the station
                itm_reference.setPose(Mat.transl(1000, 0, 0));
            }
            return itm_reference;
        }

        /// <summary>
        /// Shortcut to open an RDK project (only if it's not open)
        /// </summary>
        static bool RDK_LoadProject(RoboDK rdk, string rdk_project_file, ref string message)
        {
            // An empty path means the station currently open is used.
            if (rdk_project_file.Length == 0)
            {
                return true;
            }
            // if the station file is not loaded, load it now:
            if (!rdk.getParam("FILE_OPENSTATION").Contains(rdk_project_file))
            {
                if (!File.Exists(rdk_project_file))
                {
                    message = "The RoboDK project file does not exist (" + rdk_project_file + "). Load this project or do not specify a RoboDK project to use the currently open project in RoboDK.";
                    return false;
                }

                if (!rdk.AddFile(rdk_project_file, null).Valid())
                {
                    message = "The RoboDK file (RDK) is not valid. Ignore the RoboDK station parameter or provide the path of a valid file.";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Transform curves or list of points into RoboDK item curve(s)/point(s)
        /// Returns STATUS_OK if the procedure was completed. It doesn't mean it was successful as the error message might still be populated.
        /// </summary>
        public static int Mat_2_RoboDK(Options opt, System.Collections.Generic.List<Mat> list_mat, ref double status, ref string message, ref RoboDK.Item inout_object_join, bool show_robodk = false)
        {
            RoboDK RDK = new_RoboDK(opt, ref status, ref message);
            if (RDK == null)
            {
                // Returns -1 (STATUS_ERROR) when RoboDK is missing and 0 (STATUS_NEUTRAL) when the
                // project does not load; the text is in message.
                return -1;
            }
            if (!RDK_LoadProject(RDK, opt.NameRDK, ref message))
            {
                return 0;
            }

            bool REUSE_CURVE_ITEM = false; // Use true to accumulate the results (update the progress bar only)
            if (inout_object_join != null)
            {
                REUSE_CURVE_ITEM = true;
            }

            // A joined item given by the caller is extended. Otherwise the named object is looked
            // up so its project, frame and tool can be reused before it is replaced.
            RoboDK.Item obj_curve = inout_object_join != null ? inout_object_join : RDK.getItem(opt.NameObject, RoboDK.ITEM_TYPE_OBJECT);
            RoboDK.Item robot = RDK.getItem(opt.NameRobot, RoboDK.ITEM_TYPE_ROBOT);
            RoboDK.Item itm_reference = opt.NameRef.Length == 0 ? null : RDK.getItem(opt.NameRef, RoboDK.ITEM_TYPE_FRAME); //e.g., the model name
            RoboDK.Item itm_tool = opt.NameTool.Length == 0 ? null : RDK.getItem(opt.NameTool, RoboDK.ITEM_TYPE_TOOL);//e.g., 'Ball tool 16mm'
            RoboDK.Item objtask = null;

            if (obj_curve.Valid())
            {
                objtask = obj_curve.getLink(RoboDK.ITEM_TYPE_MACHINING);// RoboDK.ITEM_TYPE_MACHINING = 11.
                if (objtask.Valid())
                {
                    if (itm_reference == null || !itm_reference.Valid())
                    {
                        itm_reference = objtask.getLink(RoboDK.ITEM_TYPE_FRAME);// RoboDK.ITEM_TYPE_FRAME = 3.
                    }
                    if (itm_tool == null || !itm_tool.Valid())
                    {
                        itm_tool = objtask.getLink(RoboDK.ITEM_TYPE_TOOL);// RoboDK.ITEM_TYPE_TOOL = 4.
                    }
                }
                else
                {
                    objtask = null;
                }

                // If no frame can be found, the old object's parent frame is used so the new
                // object lands in the same place.
                if (!ItemValid(itm_reference) && ItemValid(obj_curve))
                {
                    RoboDK.Item frompart = obj_curve.Parent();
                    if (frompart.Type() == RoboDK.ITEM_TYPE_FRAME)
                    {
                        itm_reference = frompart;
                    }
                }

                // Without a join, the old object is deleted only when ObjectOverride is set. In
                // both cases a new item is created, so the first AddCurve or AddPoints call makes
                // a fresh object.
                if (!REUSE_CURVE_ITEM)
                {
                    if (opt.ObjectOverride)
                    {
                        obj_curve.Delete();
                    }
                    obj_curve = null;
                }

            }

            if (!REUSE_CURVE_ITEM && !ItemValid(itm_reference))
            {
                itm_reference = RDK_Get_RobotReference(opt, RDK);
            }

            foreach (Mat line_xyz in list_mat)
            {
                // Update object
                if (opt.CreatePoints)
                {
                    obj_curve = RDK.AddPoints(line_xyz, obj_curve, REUSE_CURVE_ITEM, 0);
                }
                else
                {
                    obj_curve = RDK.AddCurve(line_xyz, obj_curve, REUSE_CURVE_ITEM, 0);
                }
                // After the first matrix the item exists, so the following matrices are appended
                // to it and it is named and parented only once.
                if (!REUSE_CURVE_ITEM)
                {
                    obj_curve.setName(opt.NameObject);
                    if (itm_reference != null && itm_reference.Valid())
                    {
                        obj_curve.setParent(itm_reference);
                    }
                    REUSE_CURVE_ITEM = true;
                }
            }

            // obj_curve stays null if list_mat is empty and no joined item was given; nothing is
            // then mapped.
            RoboDK_Item_MapTopAsZ(obj_curve, opt.MapTopAsZ);

            // Update the CAM program, simulate or produce programs

            if (UpdateProgram(opt, RDK, robot, itm_reference, itm_tool, obj_curve, "", objtask, ref status, ref message) != STATUS_OK)
            {
                return STATUS_ERROR;
            }

            // Show the RoboDK station
            if (show_robodk)
            {
                RDK.FitAll();
                RDK.ShowRoboDK();
            }

            return STATUS_OK;
        }

        /// <summary>
        /// Creates movements for the provided object and reference frame using the robot specified by its name (NAME_ROBOT)
        /// </summary>
        static int UpdateProgram(Options opt, RoboDK rdk, RoboDK.Item item_robot, RoboDK.Item item_ref, RoboDK.Item item_tool, RoboDK.Item item_object, string file_nc, RoboDK.Item item_mill, ref double prog_status, ref string message)
        {
            // Below the generate/update level, only the geometry is sent and the user is told to
            // update by hand.
            if (opt.UpdateLevel >= StatusUpdate.UPDATE)
            {
                if (!ItemValid(item_mill))
                {
                    // Check if the machining project exists:
                    string nameproj = opt.NameObject + " Settings";
                    // The project name is the program name, or failing that the object name, plus
                    // " Settings", so the same project is found again on later runs.
                    if (opt.NameProgram.Length > 0)
                    {
                        nameproj = opt.NameProgram + " Settings";
                    }
                    item_mill = rdk.getItem(nameproj, RoboDK.ITEM_TYPE_MACHINING);
                    if (!ItemValid(item_robot))
                    {
                        message = "There are no robots available in the RoboDK station. Load a robot first by selecting File->Open. If you specify a robot name make sure it exists in the RoboDK station and the name matches the robot name.";
                        return STATUS_NEUTRAL;
                    }
                    // If the project was not found, create a new one:
                    if (!item_mill.Valid())
                    {
                        item_mill = rdk.AddMachiningProject(nameproj, item_robot);
                    }
                }
                if (!item_mill.Valid())
                {
                    message = "Unknown problems adding a curve follow project in RoboDK.";
                    return STATUS_ERROR;
                }
                RoboDK.Item programs = null; // settings for posts and subprograms will be retrieved and also applied to the program created

                item_mill.setMachiningParameters(file_nc, item_object, "");
                if (item_ref != null && item_ref.Valid())
                {
                    item_mill.setPoseFrame(item_ref);
                }
                if (item_tool != null && item_tool.Valid())
                {
                    item_mill.setPoseTool(item_tool);
                }

                // Update returns a fraction of the path that succeeded. It is turned into a
                // percentage, so 1.0 becomes 100 and 0 or less means the start can't be reached.
                prog_status = item_mill.Update(opt.CheckCollisions ? RoboDK.COLLISION_ON : RoboDK.COLLISION_OFF); // update path preview
                message = rdk.LAST_STATUS_MESSAGE;
                if (prog_status >= 0)
                {
                    programs = item_mill.getLink(RoboDK.ITEM_TYPE_PROGRAM); // RoboDK.ITEM_TYPE_PROGRAM = 8
                }
                prog_status = prog_status > 0 ? prog_status * 100 : prog_status; // 0: path did not reach destination; 1: path has collisions

                // Returns here before the program link is used, since programs is only set when
                // the update did not fail.
                if (prog_status <= 0)
                {
                    message = "Can't simulate or generate programs because the robot can't reach the start point";
                    return STATUS_NEUTRAL;
                }

                if (opt.UpdateLevel == StatusUpdate.UPDATE_SIMULATE)
                {
                    if (prog_status > 0)
                    {
                        programs.RunProgram();
                    }
                }
                else if (opt.UpdateLevel == StatusUpdate.UPDATE_GENERATE)
                {
                    if (prog_status > 0)
                    {
                        // 3 asks RoboDK to generate the program and 4 to generate and send it.
                        programs.MakeProgram(opt.NameProgram, 3); // Generate 
                        message = rdk.LAST_STATUS_MESSAGE;
                    }
                }
                else if (opt.UpdateLevel == StatusUpdate.UPDATE_SEND)
                {
                    if (prog_status > 0)
                    {
                        programs.MakeProgram(opt.NameProgram, 4); // Generate and send
                        message = rdk.LAST_STATUS_MESSAGE;
                    }
                }
            }
            else
            {
                message = "Success! Update the project in RoboDK (Ctrl+U) to check if the program is feasible. Then, generate programs (F6).";
            }
            return STATUS_OK;
        }

    }
}
