/*
 * Converts SolidWorks geometry (picked points, or curve matrices in metres) into RoboDK matrices
 * in millimetres, optionally adding a surface normal per column taken from the nearest selected
 * face or reference plane, and sends the result to a running RoboDK instance. Points_2_Mat and
 * Curves_2_Mat call Calculate_Normal once per point whenever any face or plane was given.
 * Mat_2_RoboDK connects through new_RoboDK, optionally loads a station, and creates or extends a
 * curve or point object under a frame chosen by RDK_Get_RobotReference. It then hands that object
 * to UpdateProgram, which finds or creates a machining project and updates, simulates or generates
 * the program according to the options. Part_2_RoboDK uses the same connection and frame path to
 * import a whole file instead. The RoboDK-facing methods report problems through the message
 * reference argument.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using SolidWorks.Interop.sldworks;
using System.IO;
using RoboDk;

namespace ToolsRoboDKSW
{
    /// <summary>
    /// Tools specific for robodksw. Includes reference update
    /// </summary>
    public class CommonTools
    {
        // Define status variables in the plugin
        public const int STATUS_ERROR = -1;
        public const int STATUS_NEUTRAL = 0;
        public const int STATUS_OK = 1;

        /// <summary>
        /// Packs all points into one matrix with one column per point. Rows 0-2 hold the position
        /// in mm (SolidWorks value times 1000). When any face or plane is given, rows 3-5 hold the
        /// normal from Calculate_Normal, which is not scaled. The single matrix is appended to
        /// out_list_mat, so the whole point set becomes one RoboDK item.
        /// </summary>
        public static void Points_2_Mat(Options OPTS, System.Collections.Generic.List<SolidWorks.Interop.sldworks.MathPoint> in_point_list, System.Collections.Generic.List<SolidWorks.Interop.sldworks.Face> in_face_list, System.Collections.Generic.List<SolidWorks.Interop.sldworks.RefPlane> in_plane_list, SolidWorks.Interop.sldworks.MathUtility swMathUtility, System.Collections.Generic.List<Mat> out_list_mat)
        {
            int npoints = in_point_list.Count;

            // Faces or planes switch on normals, as in Curves_2_Mat.
            bool BUILD_NORMALS = in_face_list.Count > 0 || in_plane_list.Count > 0;

            Mat posemat = new Mat(BUILD_NORMALS ? 6 : 3, npoints);
            int col_start = 0;
            int col_end = npoints;
            int coldir = 1;

            // With CurveZigZag the columns are filled from the last one backwards, so input point
            // i lands in column npoints-1-i; with 4 points, point 0 goes to column 3 and point 3
            // to column 0.
            if (OPTS.CurveZigZag)
            {
                col_start = npoints - 1;
                col_end = -1;
                coldir = -1;
            }

            int ic = col_start;
            int i = 0;

            // i walks the input in order while ic walks the columns in either direction, and both
            // advance once per pass, so exactly npoints columns are filled. An empty list fills
            // nothing, and an empty matrix is still added.
            while (ic != col_end)
            {
                SolidWorks.Interop.sldworks.MathPoint point = in_point_list[i];
                posemat[0, ic] = 1000 * point.ArrayData[0];
                posemat[1, ic] = 1000 * point.ArrayData[1];
                posemat[2, ic] = 1000 * point.ArrayData[2];
                if (BUILD_NORMALS)
                {
                    double[] point_normal_mm = Calculate_Normal(OPTS, point, in_face_list, in_plane_list, swMathUtility);
                    posemat[3, ic] = point_normal_mm[0];
                    posemat[4, ic] = point_normal_mm[1];
                    posemat[5, ic] = point_normal_mm[2];
                }
                ic += coldir;
                i++;
            }

            out_list_mat.Add(posemat);
        }

        /// <summary>
        /// Transform curves to an RoboDK compatible format
        /// </summary>
        /// Transforms all curves into a format that can be imported into a RoboDK station directly. Curves and surface normals are referenced to each face and/or plane.
        public static void Curves_2_Mat(Options OPTS, System.Collections.Generic.List<Mat> in_curve3_list, System.Collections.Generic.List<SolidWorks.Interop.sldworks.Face> in_face_list, System.Collections.Generic.List<SolidWorks.Interop.sldworks.RefPlane> in_plane_list, SolidWorks.Interop.sldworks.MathUtility swMathUtility, System.Collections.Generic.List<Mat> out_list_mat6)
        {
            // point guided by curve, normal guided by surface part (or part's frame is all other cases)
            bool BUILD_NORMALS = in_face_list.Count > 0 || in_plane_list.Count > 0;

            // Without faces or planes, each 3-row input matrix is converted to mm in place and
            // that same Mat object is appended, so the caller's list entries change as well.
            if (!BUILD_NORMALS)
            {
                for (int j = 0; j < in_curve3_list.Count; j++)
                {
                    Mat posemat = in_curve3_list[j];
                    for (int i = 0; i < posemat.cols; i++)
                    {
                        posemat[0, i] = 1000 * posemat[0, i]; // mm
                        posemat[1, i] = 1000 * posemat[1, i]; // mm
                        posemat[2, i] = 1000 * posemat[2, i]; // mm
                    }
                    out_list_mat6.Add(posemat);
                }
                return;
            }

            // With normals, a new 6-row matrix is built per curve and the input matrix stays in
            // metres.
            for (int j = 0; j < in_curve3_list.Count; j++)
            {
                Mat posemat = in_curve3_list[j];
                Mat posemat6 = new Mat(6, posemat.cols);
                for (int i = 0; i < posemat.cols; i++)
                {
                    posemat6[0, i] = 1000 * posemat[0, i]; // mm
                    posemat6[1, i] = 1000 * posemat[1, i]; // mm
                    posemat6[2, i] = 1000 * posemat[2, i]; // mm
                    // The lookup point is built from the unscaled metre values, because
                    // Calculate_Normal compares it with SolidWorks geometry in model units.
                    double[] point6 = { posemat[0, i], posemat[1, i], posemat[2, i] };
                    SolidWorks.Interop.sldworks.MathPoint point = (SolidWorks.Interop.sldworks.MathPoint)swMathUtility.CreatePoint(point6);
                    double[] point_normal_mm = Calculate_Normal(OPTS, point, in_face_list, in_plane_list, swMathUtility);
                    posemat6[3, i] = point_normal_mm[0];
                    posemat6[4, i] = point_normal_mm[1];
                    posemat6[5, i] = point_normal_mm[2];
                }
                out_list_mat6.Add(posemat6);
            }            
        }

        /// <summary>
        /// Calculate the normal of a point that is defined by a pose and a list of faces and planes
        /// </summary>
        /// <param name="point_abs">Point absolute (pose)</param>
        /// <param name="in_face_list">List of surfaces</param>
        /// <param name="in_plane_list">List of planes</param>
        /// <param name="swMathUtility">Math Utility provided by SolidWorks</param>
        public static double[] Calculate_Normal(Options OPTS, SolidWorks.Interop.sldworks.MathPoint point_abs, System.Collections.Generic.List<SolidWorks.Interop.sldworks.Face> in_face_list, System.Collections.Generic.List<SolidWorks.Interop.sldworks.RefPlane> in_plane_list, SolidWorks.Interop.sldworks.MathUtility swMathUtility)
        {
            // Faces are scanned first, then planes, as one combined index range. For each one, the
            // point is moved into the owning component's frame, the closest point on the face or
            // plane is found, and the normal there is turned back into the assembly frame.
            double[] xyz_nearest = new double[3];
            // Returned unchanged, apart from the optional inversion, when no face or plane yields
            // a candidate.
            SolidWorks.Interop.sldworks.MathVector normal_closest = swMathUtility.CreateVector(new double[] { 0, 0, 1 });
            // dist_min is the limit below which a candidate is considered at all, and
            // dist_tolerance the limit below which it replaces the current normal. Both start far
            // above any real distance, so the first candidate always replaces.
            double dist_min = 1e9;
            double dist_tolerance = 1e9;
            int nfaces = in_face_list.Count + in_plane_list.Count;
            int nfaces_in = in_face_list.Count;

            for (var j = 0; j < nfaces; j++)
            {
                SolidWorks.Interop.sldworks.Face surf = null;
                SolidWorks.Interop.sldworks.RefPlane plane = null;
                if (j < in_face_list.Count)
                {
                    surf = in_face_list[j];
                }
                else
                {
                    // Plane indexes follow the faces: with 2 faces, j = 2 reads plane 0.
                    plane = in_plane_list[j - nfaces_in];
                }

                bool hasTransf = false;
                SolidWorks.Interop.sldworks.MathTransform tf = null;
                SolidWorks.Interop.sldworks.MathPoint point = point_abs;

                SolidWorks.Interop.sldworks.Entity entity = null;
                if (surf != null)
                {
                    entity = (SolidWorks.Interop.sldworks.Entity)surf;
                }
                else
                {
                    entity = (SolidWorks.Interop.sldworks.Entity)plane;
                }

                if (entity != null)
                {
                    // When the entity belongs to a component, its geometry is in that component's
                    // frame, so the query point is moved by the inverse component transform. tf is
                    // kept so the normal can be rotated back afterwards.
                    SolidWorks.Interop.sldworks.Component2 comp = entity.GetComponent();
                    if (comp != null)
                    {
                        hasTransf = true;
                        tf = comp.Transform2;
                        SolidWorks.Interop.sldworks.MathTransform tfinv = tf.Inverse();
                        point = point_abs.MultiplyTransform(tfinv);
                    }
                }

                double[] xyz = null;
                SolidWorks.Interop.sldworks.Surface surfobj = null;
                if (surf != null)
                {
                    surfobj = surf.GetSurface();
                    if (surfobj == null)
                    {
                        // no surface available
                        continue;
                    }
                    xyz = surfobj.GetClosestPointOn(point.ArrayData[0], point.ArrayData[1], point.ArrayData[2]);
                }
                else
                {
                    // The closest point is the point projected along the plane's normal (its local
                    // Z axis turned by the plane transform) onto the plane through its origin.
                    SolidWorks.Interop.sldworks.MathTransform tf_plane = plane.Transform;
                    double[] origin = ((SolidWorks.Interop.sldworks.MathPoint)swMathUtility.CreatePoint(new double[] { 0, 0, 0 })).MultiplyTransform(tf_plane).ArrayData;
                    double[] n = swMathUtility.CreateVector(new double[] { 0, 0, 1 }).MultiplyTransform(tf_plane).ArrayData;
                    // h is the signed distance from the point to the plane along n, and
                    // subtracting h*n gives the foot point. For a plane through (0,0,0) with n =
                    // (0,0,1) and point (0.1, 0.2, 0.3), h = 0.3 and the closest point is (0.1,
                    // 0.2, 0).
                    double h = (point.ArrayData[0] - origin[0]) * n[0] + (point.ArrayData[1] - origin[1]) * n[1] + (point.ArrayData[2] - origin[2]) * n[2];
                    xyz = new double[] { point.ArrayData[0] - h * n[0], point.ArrayData[1] - h * n[1], point.ArrayData[2] - h * n[2] };
                }

                double[] xyz_diff = { point.ArrayData[0] - xyz[0], point.ArrayData[1] - xyz[1], point.ArrayData[2] - xyz[2] };
                SolidWorks.Interop.sldworks.MathVector axis_vect = swMathUtility.CreateVector(xyz_diff);
                // Model metres to mm, scaled by OPTS.Scale, to compare with NormalCalcToleranceMM.
                double new_dist = axis_vect.GetLength() * 1000 * OPTS.Scale;

                // Example with NormalCalcToleranceMM = 0.5: a first face at 10 mm replaces the
                // normal and sets the window to 9.5 .. 10.5. A second face at 10.2 mm passes this
                // test but not the next, so its normal is added, blending the normals of faces
                // that meet at an edge. A face at 3 mm then replaces the sum and resets the window
                // to 2.5 .. 3.5.
                if (new_dist < dist_min)
                {
                    xyz_nearest[0] = xyz[0];
                    xyz_nearest[1] = xyz[1];
                    xyz_nearest[2] = xyz[2];
                    double[] point_closest;
                    if (surf != null)
                    {
                        // Only the first three returned values are used, in the same role as the
                        // plane normal in the other branch.
                        point_closest = surfobj.EvaluateAtPoint(xyz_nearest[0], xyz_nearest[1], xyz_nearest[2]);
                    }
                    else
                    {
                        double[] vect0 = { 0, 0, 1 };
                        SolidWorks.Interop.sldworks.MathTransform tf_rot = plane.Transform;
                        SolidWorks.Interop.sldworks.MathVector vect = swMathUtility.CreateVector(vect0);
                        SolidWorks.Interop.sldworks.MathVector vect_rot = vect.MultiplyTransform(tf_rot);
                        point_closest = vect_rot.ArrayData;
                    }
                    double[] point_closest_abs = { point_closest[0], point_closest[1], point_closest[2] };
                    SolidWorks.Interop.sldworks.MathVector point_surf_new = swMathUtility.CreateVector(point_closest_abs);
                    // The normal was computed in the component frame, and the component transform
                    // turns it back into the assembly coordinates of point_abs.
                    if (hasTransf)
                    {
                        point_surf_new = point_surf_new.MultiplyTransform(tf);
                    }

                    // When the face runs opposite to its underlying surface, the surface normal is
                    // flipped so it follows the face orientation.
                    if (surf != null && !surf.FaceInSurfaceSense())
                    {
                        point_surf_new = point_surf_new.Scale(-1);
                    }

                    if (new_dist < dist_tolerance)
                    {
                        dist_tolerance = new_dist - OPTS.NormalCalcToleranceMM;
                        dist_min = new_dist + OPTS.NormalCalcToleranceMM;
                        normal_closest = point_surf_new;
                    }
                    else
                    {
                        // Summed normals are not rescaled, so the returned vector can be longer
                        // than one.
                        normal_closest = normal_closest.Add(point_surf_new);
                    }
                }
            }

            // The inversion applies to the final result, including the default (0,0,1).
            if (OPTS.InvertNormals)
            {
                normal_closest = normal_closest.Scale(-1);
            }

            return normal_closest.ArrayData;
        }

        // Creates a new RoboDK API and handles starting RoboDK if not available
        public static RoboDK new_RoboDK(Options opt, ref double status, ref string message)
        {
            // We can check if RoboDK is installed (useful if the end-user didn't install RoboDK, for example when using this library to export programs from RoboDK)
            if (!RoboDK.RoboDKInstallFound())
            {
                // The download page is opened for the user and null is returned; callers treat
                // null as failure and pass on this message.
                message = "RoboDK install not found. Download and install RoboDK from RoboDK's website (https://robodk.com/download)";
                Process.Start("https://robodk.com/download?RDK&utm_source=RoboDKSW&utm_medium=Plugin");
                return null;
            }

            // One of the two defaults switches is always prepended, so it comes before any custom
            // arguments from the options.
            string RDK_ARGS_INTERNAL = opt.RDK_ARGS; // add custom arguments for the RoboDK API
            if (opt.RDK_SWDefaults)
            {
                RDK_ARGS_INTERNAL = "/SWDEFAULTS " + RDK_ARGS_INTERNAL;
            }
            else
            {
                RDK_ARGS_INTERNAL = "/ROBODKDEFAULTS " + RDK_ARGS_INTERNAL;
            }
            // Connects to RoboDK on this machine using opt.RDK_COM; if no connection results, null
            // is returned with a message.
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
                // When requested, sets the item's geometry pose to the product of a 90 degree Y
                // rotation and a 90 degree Z rotation; a null item is ignored.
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
            // With ObjectOverride, an existing object with the configured name is deleted and its
            // parent is kept, so the new import goes to the same place. If that parent is not a
            // frame, or no object existed, the reference frame lookup decides.
            if (opt.ObjectOverride && obj.Valid())
            {
                robot = obj.Parent();
                obj.Delete();
            }
            if (robot == null || robot.Type() != RoboDK.ITEM_TYPE_FRAME)
            {
                robot = RDK_Get_RobotReference(opt, RDK);
            }

            // These import settings are sent only for STEP and IGES files, and before AddFile so
            // they apply to this import.
            if (file.EndsWith("stp", StringComparison.CurrentCultureIgnoreCase) || file.EndsWith("step", StringComparison.CurrentCultureIgnoreCase) || file.EndsWith("igs", StringComparison.CurrentCultureIgnoreCase) || file.EndsWith("iges", StringComparison.CurrentCultureIgnoreCase))
            {
                RDK.Command("ImportCurvesAndPointsRead", "0"); // do not measure face normals to not skip curves on faces
                RDK.Command("ImportCurvesAndPointsExtract", "0"); // do not extract points but keep curves
            }

            if (opt.ShowObjectCurves > 0)
            {
                // A value of 1 turns curve display on and any other positive value turns it off;
                // zero or below leaves RoboDK's current setting.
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
            // Lets callers test items that may be null without a separate null check.
            if (itm == null)
            {
                return false;
            }
            return itm.Valid();
        }

        /// <summary>
        /// Returns the reference frame named in the options (or "Reference SW").
        /// If it does not exist, it is created on the robot base when a robot is found, otherwise absolute to the station.
        /// </summary>
        public static RoboDK.Item RDK_Get_RobotReference(Options opt, RoboDK rdk)
        {
            // Lookup order: the named frame, then a frame linked to the configured robot, then a
            // new frame at 500, 500, 0 mm under the robot's parent frame, and finally a new
            // station-level frame at 1000, 0, 0 mm.
            string name_frame = opt.NameRef.Length > 0 ? opt.NameRef : "Reference SW";
            RoboDK.Item itm_reference = rdk.getItem(name_frame, RoboDK.ITEM_TYPE_FRAME);
            if (itm_reference.Valid())
            {
                return itm_reference;
            }

            RoboDK.Item robot = rdk.getItem(opt.NameRobot, RoboDK.ITEM_TYPE_ROBOT);
            if (robot.Valid())
            {
                itm_reference = robot.getLink(RoboDK.ITEM_TYPE_FRAME);
                if (itm_reference.Valid())
                {
                    return itm_reference;
                }
                RoboDK.Item robotbase = robot.Parent();
                // A frame is only created here when the robot sits directly under a frame.
                // Otherwise itm_reference stays invalid and the station-level frame below is
                // created.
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
            // An empty path means the project already open in RoboDK is used.
            if (rdk_project_file.Length == 0)
            {
                return true;
            }
            // if the station file is not loaded, load it now:
            if (!rdk.getParam("FILE_OPENSTATION").Contains(rdk_project_file))
            {
                // The open-station check is a substring test on the path, so the file is loaded
                // only when it is not part of the open station's path.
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
            // Returns -1 (STATUS_ERROR) when there is no connection and 0 (STATUS_NEUTRAL) when
            // the station can't be loaded, each with a message.
            RoboDK RDK = new_RoboDK(opt, ref status, ref message);
            if (RDK == null)
            {
                return -1;
            }
            if (!RDK_LoadProject(RDK, opt.NameRDK, ref message))
            {
                return 0;
            }

            bool REUSE_CURVE_ITEM = false; // Use true to accumulate the results (update the progress bar only)
            // A joined item from an earlier call makes every matrix append to it, so repeated
            // calls build one object.
            if (inout_object_join != null)
            {
                REUSE_CURVE_ITEM = true;
            }

            RoboDK.Item obj_curve = inout_object_join != null ? inout_object_join : RDK.getItem(opt.NameObject, RoboDK.ITEM_TYPE_OBJECT);
            RoboDK.Item robot = RDK.getItem(opt.NameRobot, RoboDK.ITEM_TYPE_ROBOT);
            RoboDK.Item itm_reference = opt.NameRef.Length == 0 ? null : RDK.getItem(opt.NameRef, RoboDK.ITEM_TYPE_FRAME); //e.g., the model name
            RoboDK.Item itm_tool = opt.NameTool.Length == 0 ? null : RDK.getItem(opt.NameTool, RoboDK.ITEM_TYPE_TOOL);//e.g., 'Ball tool 16mm'
            RoboDK.Item objtask = null;

            // An existing object supplies defaults. Its machining project's frame and tool fill in
            // where none were named, and otherwise its parent frame serves as the reference.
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

                if (!ItemValid(itm_reference) && ItemValid(obj_curve))
                {
                    RoboDK.Item frompart = obj_curve.Parent();
                    if (frompart.Type() == RoboDK.ITEM_TYPE_FRAME)
                    {
                        itm_reference = frompart;
                    }
                }

                // Unless joining, the old object is no longer used. It is deleted with
                // ObjectOverride, otherwise left in the station, and a new object is created
                // below.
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

            // The first matrix creates the object, names it and places it under the reference.
            // Setting REUSE_CURVE_ITEM then makes every later matrix add to that same object.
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
                // Any result other than STATUS_OK, including the neutral case where the start
                // point can't be reached, is returned as STATUS_ERROR, and the message from
                // UpdateProgram is kept.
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
            // Below the update level, only the geometry is sent and the user is told to update by
            // hand.
            if (opt.UpdateLevel >= StatusUpdate.UPDATE)
            {
                // Without a given project, one named "<program or object name> Settings" is looked
                // up and created for the robot if missing. A valid robot is required even when
                // that project already exists.
                if (!ItemValid(item_mill))
                {
                    // Check if the machining project exists:
                    string nameproj = opt.NameObject + " Settings";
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

                // The project is pointed at the curve object and, where they are valid, at the
                // chosen frame and tool before the path is updated.
                item_mill.setMachiningParameters(file_nc, item_object, "");
                if (item_ref != null && item_ref.Valid())
                {
                    item_mill.setPoseFrame(item_ref);
                }
                if (item_tool != null && item_tool.Valid())
                {
                    item_mill.setPoseTool(item_tool);
                }

                prog_status = item_mill.Update(opt.CheckCollisions ? RoboDK.COLLISION_ON : RoboDK.COLLISION_OFF); // update path preview
                message = rdk.LAST_STATUS_MESSAGE;
                if (prog_status >= 0)
                {
                    programs = item_mill.getLink(RoboDK.ITEM_TYPE_PROGRAM); // RoboDK.ITEM_TYPE_PROGRAM = 8
                }
                // A positive result becomes a percentage, so 1 becomes 100 and 0.25 becomes 25;
                // zero or negative values pass through unchanged.
                prog_status = prog_status > 0 ? prog_status * 100 : prog_status; // 0: path did not reach destination; 1: path has collisions

                // Only positive results continue, so programs has been read from the project by
                // the time it is run or generated below.
                if (prog_status <= 0)
                {
                    message = "Can't simulate or generate programs because the robot can't reach the start point";
                    return STATUS_NEUTRAL;
                }

                // Update levels other than the three handled below only refresh the path preview
                // and still return STATUS_OK.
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
