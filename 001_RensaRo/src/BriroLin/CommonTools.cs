using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace BriroLin
{
    public class CommonTools
    {
        #region constantes
        public const int STATUS_ERROR = -1;
        public const int STATUS_NEUTRAL = 0;
        public const int STATUS_OK     = 1;

        #endregion

        public static void ClearListOfHighlightSet(List<SolidEdgeFramework.HighlightSet> listHighlightedInput)
        {
            if (listHighlightedInput != null)
            {
                // The loop runs backwards so removing the current entry does not shift the ones
                // still to visit.
                for (int i = listHighlightedInput.Count - 1; i >= 0; i--)
                {
                    var highlightedSetInput = listHighlightedInput[i];
                    // Each set is cleared, emptied and deleted in Solid Edge before it leaves the
                    // list, so no highlights stay on screen.
                    highlightedSetInput.ClearTransform();
                    highlightedSetInput.RemoveAll();
                    highlightedSetInput.Delete();
                    listHighlightedInput.Remove(highlightedSetInput);
                    highlightedSetInput = null;
                }

            }
        }

        #region CONVERT FUNCTIONS
        public static void Points_2_Mat(Options OPTS, List<double[]> in_point_list, List<SolidEdgeGeometry.Face> in_face_list, List<Mat> out_list_mat, object curDoc, List<Mat> in_face_list_poses)
        {
            int n = in_point_list.Count;
            bool has_normals = in_face_list.Count > 0;

            // Rows 3 to 5 carry the normal only when faces were given; otherwise the matrix is 3
            // rows and consumers must accept both shapes.
            Mat point_list = new Mat(has_normals ? 6 : 3, n);

            for (int i = 0; i < in_point_list.Count; i++)
            {
                double[] q = in_point_list[i];
                point_list[0, i] = q[0];
                point_list[1, i] = q[1];
                point_list[2, i] = q[2];
                if (has_normals)
                {
                    double[] nor = Calculate_Normal(OPTS, q, in_face_list, curDoc, in_face_list_poses);
                    point_list[3, i] = nor[0];
                    point_list[4, i] = nor[1];
                    point_list[5, i] = nor[2];
                }
            }

            out_list_mat.Add(point_list);

        }

        public static Mat Convert_Curve_2_MatPts_CM(Options OPTS, SolidEdgeGeometry.Edge curEdge, SolidEdgeFramework.Reference exReference = null)
        {
            Mat RefFrame = Mat.Identity4x4();
            if (exReference != null)
            {
                Array mat = null;
                mat = System.Array.CreateInstance(typeof(double), 0);
                exReference.GetMatrix(ref mat);
                // The reference matrix maps occurrence coordinates into assembly coordinates, so
                // points come out in the top-level frame.
                RefFrame = new Mat(mat as double[], true);
            }

            // get the points
            Array strokes = new double[0];
            Array start = new double[3];
            Array end = new double[3];

            curEdge.GetEndPoints(ref start, ref end);

            double p1, p2;
            curEdge.GetParamExtents(out p1, out p2);

            Array flat_param = new double[2];
            flat_param.SetValue(p1, 0);
            flat_param.SetValue(p2, 1);

            int NUM = 0;
            // The stroke tolerance is given in millimetres and passed to Solid Edge in metres,
            // e.g. 0.5 mm becomes 0.0005.
            curEdge.GetStrokeData(0.001 * OPTS.ToleranceMM, ref NUM, ref strokes, ref flat_param);

            List<double> list_p = new List<double>();
            // The first stroke point is always kept, which requires at least one stroke point.
            list_p.Add(Convert.ToDouble(strokes.GetValue(0)));
            list_p.Add(Convert.ToDouble(strokes.GetValue(1)));
            list_p.Add(Convert.ToDouble(strokes.GetValue(2)));

            // Spacing is measured from the last kept point, not the previous stroke point, so a
            // run of close points is dropped until the gap grows past RemoveDistanceMM.
            int lni = 0;//last_not_ignored
            double[] d;
            if (OPTS.RemoveExtraPoints || OPTS.AddExtraPoints)
            {
                d = strokes as double[];
                for (int i = 1; i < NUM; i++)
                {
                    double x0 = Convert.ToDouble(d.GetValue(lni * 3));
                    double y0 = Convert.ToDouble(d.GetValue(lni * 3 + 1));
                    double z0 = Convert.ToDouble(d.GetValue(lni * 3 + 2));
                    double x1 = Convert.ToDouble(d.GetValue(i * 3));
                    double y1 = Convert.ToDouble(d.GetValue(i * 3 + 1));
                    double z1 = Convert.ToDouble(d.GetValue(i * 3 + 2));
                    double dx = x1 - x0;
                    double dy = y1 - y0;
                    double dz = z1 - z0;
                    double dist = Math.Sqrt(dx * dx + dy * dy + dz * dz);
                    if (dist > OPTS.AddDistanceMM * 0.001 && OPTS.AddExtraPoints)
                    {
                        // A segment of length dist is split into floor(dist/step) equal parts;
                        // e.g. 25 mm with a 10 mm step gives 2 parts, adding the midpoint and the
                        // end point.
                        int steps = Convert.ToInt32(Math.Floor(dist / (OPTS.AddDistanceMM * 0.001)));
                        double dpx = x1 - x0;
                        double dpy = y1 - y0;
                        double dpz = z1 - z0;
                        for (int j = 1; j < steps + 1; j++)
                        {
                            double px = x0 + dpx * (j * (1.0 / Convert.ToDouble(steps)));
                            double py = y0 + dpy * (j * (1.0 / Convert.ToDouble(steps)));
                            double pz = z0 + dpz * (j * (1.0 / Convert.ToDouble(steps)));
                            list_p.Add(px);
                            list_p.Add(py);
                            list_p.Add(pz);
                        }
                        lni = i;
                    }
                    // When both options are on and a segment was both subdivided and long enough
                    // to keep, its end point is added twice.
                    if (dist > OPTS.RemoveDistanceMM * 0.001 && OPTS.RemoveExtraPoints)
                    {
                        // keep the point
                        lni = i;
                        list_p.Add(x1);
                        list_p.Add(y1);
                        list_p.Add(z1);
                    }
                }
                // NUM is recomputed because the point count now follows the filtered list and no
                // longer the stroke count.
                d = list_p.ToArray();
                NUM = d.Length / 3;
            }
            else
            {
                d = strokes as double[];
            }

            Mat posi = new Mat(3, NUM);

            for (int i = 0; i < NUM; i++)
            {
                double[] AXYZ = new double[3];
                AXYZ[0] = Convert.ToDouble(d.GetValue(i * 3));
                AXYZ[1] = Convert.ToDouble(d.GetValue(i * 3 + 1));
                AXYZ[2] = Convert.ToDouble(d.GetValue(i * 3 + 2));

                double[] pos = RefFrame * AXYZ;

                // The reference transform is applied in metres and only the result is scaled to
                // millimetres.
                posi[0, i] = pos[0] * UNITCHANGE;
                posi[1, i] = pos[1] * UNITCHANGE;
                posi[2, i] = pos[2] * UNITCHANGE;
            }

            return posi;
        }

        private static void ConverSketch3dToGlobal(double xIn, double yIn, double zIn,
                          out double xOut, out double yOut, out double zOut)
        {
            xOut = 0;
            yOut = 0;
            zOut = 0;

            return;
        }



        public static double[] Convert_vertex_2_MatPts(Options OPTS, SolidEdgeGeometry.Vertex inPoint, SolidEdgeFramework.Reference exReference)
        {
            Mat RefFrame = Mat.Identity4x4();
            if (exReference != null)
            {
                Array mat = null;
                mat = System.Array.CreateInstance(typeof(double), 0);
                exReference.GetMatrix(ref mat);
                RefFrame = new Mat(mat as double[], true);
            }

            // Get the points:
            Array points = System.Array.CreateInstance(typeof(double), 0);
            inPoint.GetPointData(ref points);
            double[] AXYZ = points as double[];

            double[] pos = RefFrame * AXYZ;

            pos[0] = pos[0] * UNITCHANGE;
            pos[1] = pos[1] * UNITCHANGE;
            pos[2] = pos[2] * UNITCHANGE;

            return pos;
        }


        public static void Curves_2_Mat(Options OPTS, List<Mat> in_curve_list, List<SolidEdgeGeometry.Face> in_face_list, List<Mat> out_list_mat6, object curDoc, List<Mat> in_face_list_poses)
        {
            // going back and forth is more efficient:
            int LIFT = 1; // 1: up, -1: down

            // Without faces, each output curve has only 3 rows, so no normals are computed.
            if (in_face_list.Count == 0)
            {
                //Process each curve
                for (int j = 0; j < in_curve_list.Count; j++)
                {
                    var cpts1 = in_curve_list[j];
                    Mat cpts2 = new Mat(3, cpts1.cols);


                    int i0 = 0;
                    int ispan = 1;
                    if (LIFT < 0)
                    {
                        // Reversal is done by filling the output from the last column backwards
                        // while the input is still read forwards.
                        i0 = cpts1.cols - 1;
                        ispan = -1;
                    }

                    for (int i = 0; i < cpts1.cols; i++)
                    {
                        cpts2[0, i0] = 1 * cpts1[0, i];
                        cpts2[1, i0] = 1 * cpts1[1, i];
                        cpts2[2, i0] = 1 * cpts1[2, i];
                        i0 = i0 + ispan;
                    }

                    out_list_mat6.Add(cpts2);

                    if (OPTS.CurveZigZag)
                    {
                        LIFT = -1 * LIFT;
                    }
                }

                return;
            }


            //Process each curve
            for (int j = 0; j < in_curve_list.Count; j++)
            {
                var cpts1 = in_curve_list[j];
                Mat cpts2 = new Mat(6, cpts1.cols);

                int i0 = 0;
                int ispan = 1;
                if (LIFT < 0)
                {
                    i0 = cpts1.cols - 1;
                    ispan = -1;
                }

                //For each curve add also the normal direction for each point 
                for (int i = 0; i < cpts1.cols; i++)
                {
                    double[] point_abs = new double[3] { cpts1[0, i], cpts1[1, i], cpts1[2, i] };
                    // The normal is computed from the original input column, so it stays with its
                    // own point when the order is reversed.
                    double[] normal_rel = Calculate_Normal(OPTS, point_abs, in_face_list, curDoc, in_face_list_poses);

                    cpts2[3, i0] = normal_rel[0];
                    cpts2[4, i0] = normal_rel[1];
                    cpts2[5, i0] = normal_rel[2];

                    cpts2[0, i0] = 1 * cpts1[0, i];
                    cpts2[1, i0] = 1 * cpts1[1, i];
                    cpts2[2, i0] = 1 * cpts1[2, i];
                    i0 = i0 + ispan;
                }

                out_list_mat6.Add(cpts2);

                if (OPTS.CurveZigZag)
                {
                    LIFT = -1 * LIFT;
                }
            }
        }
        #endregion

        #region FINISH FUNCTION
        public static double[] Calculate_Normal(Options OPTS, double[] point_abs, List<SolidEdgeGeometry.Face> in_face_list, object curDoc, List<Mat> in_face_list_poses)
        {
            double[] point_pass = new double[3];
            double closest_min = 1e9;
            double closest_min_tolerance = 1e9;

            // If no face lies within range, the default normal is +Z.
            var normal_rel_with_face_offset = new double[3] { 0, 0, 1 };
            int pose_cnt = 0;

            //foreach face, find the normal to the closest face by using MinimumDistance
            foreach (SolidEdgeGeometry.Face selFace in in_face_list)
            {
                //frame of the face
                Mat RefFrame = Mat.Identity4x4();
                if (in_face_list_poses.Count > 0)
                {
                    // Poses are taken in step with the faces, so when any poses are given there
                    // must be at least one per face in the same order.
                    RefFrame = in_face_list_poses[pose_cnt];
                    pose_cnt++;
                }
                Mat RefFrameInv = RefFrame.inv();

                // The point arrives in millimetres but the face pose works in metres, so it is
                // scaled down, mapped into the face frame, then scaled back in place because the
                // caller's array is modified here.
                point_abs[0] = point_abs[0] / UNITCHANGE;
                point_abs[1] = point_abs[1] / UNITCHANGE;
                point_abs[2] = point_abs[2] / UNITCHANGE;
                double[] mm_verts = RefFrameInv * point_abs;
                point_abs[0] = point_abs[0] * UNITCHANGE;
                point_abs[1] = point_abs[1] * UNITCHANGE;
                point_abs[2] = point_abs[2] * UNITCHANGE;
                double[] point = mm_verts;

                Array p1 = new double[2]; //dummy
                Array p2 = new double[2]; //dummy
                Array p3 = new double[2]; //dummy
                SolidEdgeGeometry.Face face = selFace;

                if (face != null)
                {
                    //closest point on the vertex
                    Array mmr = System.Array.CreateInstance(typeof(double), 0);
                    //closest point on the face
                    Array mmn = System.Array.CreateInstance(typeof(double), 0);

                    SolidEdgePart.PartDocument doc1 = curDoc as SolidEdgePart.PartDocument;
                    SolidEdgeAssembly.AssemblyDocument doc2 = curDoc as SolidEdgeAssembly.AssemblyDocument;
                    double[] point_pass_temp = new double[3];
                    Array pointParams = point;
                    Array pointResult = point_pass_temp;
                    selFace.GetPointAtParam(1, ref pointParams, ref pointResult);

                    try
                    {
                        if (doc1 != null)
                        {
                            // In a part document the query point itself is used as the face point,
                            // so the distance below is zero and every part face ties for closest.
                            point_pass_temp = mm_verts;
                        }
                        else if (doc2 != null) // this is an assembly. We need a dummy part to find the closest distance between the face and the point
                        {
                            // Occurrences is indexed from 1; the first occurrence whose part
                            // accepts a temporary coordinate system is used and the loop stops
                            // there.
                            for (int i = 1; i < (doc2.Occurrences.Count + 1); i++)
                            {
                                var curOccurrence = doc2.Occurrences.Item(i);
                                SolidEdgePart.PartDocument docp = curOccurrence.PartDocument as SolidEdgePart.PartDocument;
                                try
                                {

                                    // The point is already in the face frame here; the frame and
                                    // its inverse cancel, so the net effect is a change of scale
                                    // before the coordinate system is placed.
                                    point[0] = point[0] / UNITCHANGE;
                                    point[1] = point[1] / UNITCHANGE;
                                    point[2] = point[2] / UNITCHANGE;
                                    point = RefFrame * point;
                                    point = RefFrameInv * point;
                                    double xx = point[0] / UNITCHANGE;
                                    double yy = point[1] / UNITCHANGE;
                                    double zz = point[2] / UNITCHANGE;
                                    // Create a Temporary Coordinate System at the selected point
                                    SolidEdgePart.CoordinateSystem tempCSys = (SolidEdgePart.CoordinateSystem)docp.CoordinateSystems.Add(xx, yy, zz, 0, 0, 0, Type.Missing);
                                    SolidEdgeGeometry.Edge edge = tempCSys.get_Axis(SolidEdgePart.CoordinateSystemFeatureConstants.seCoordinateSystemFeatureXAxis) as SolidEdgeGeometry.Edge;

                                    // Get the closest point on the face to the CSys origin
                                    double distance2 = 0;
                                    // The start vertex of the temporary X axis sits at the
                                    // coordinate system origin, so this gives the face point
                                    // nearest the query point.
                                    docp.MinimumDistance(edge.StartVertex, selFace, ref distance2, ref mmr, ref mmn);

                                    point_pass_temp = mmn as double[];

                                    // The temporary coordinate system is removed after each query
                                    // so repeated calls do not pile features up in the part; if
                                    // MinimumDistance throws, it is left behind.
                                    tempCSys.Delete();
                                    break;
                                }
                                catch
                                {
                                    //skip
                                }
                            }

                        }
                    }
                    catch (Exception)
                    {
                        //all good
                    }

                    double[] dist_to_point = new double[] {
                                point[0] - point_pass_temp[0],
                                point[1] - point_pass_temp[1],
                                point[2] - point_pass_temp[2] };

                    // This is the length of the array, always 3, not the geometric distance, so
                    // every face gives the same value and the first face sets the band.
                    double dist = UNITCHANGE * dist_to_point.Length;

                    if (dist < closest_min)
                    {
                        point_pass[0] = point_pass_temp[0];
                        point_pass[1] = point_pass_temp[1];
                        point_pass[2] = point_pass_temp[2];

                        double[] dist2 = new double[3];
                        Array param_normal = System.Array.CreateInstance(typeof(double), 0);
                        Array arrayPoints = point_pass;
                        Array topo = System.Array.CreateInstance(typeof(int), 1);
                        face.GetParamAtPoint(1, ref arrayPoints, ref p1, ref p2, ref p3, ref topo);
                        face.GetNormal(1, ref p3, ref param_normal);

                        point_pass = arrayPoints as double[];
                        dist2 = param_normal as double[];

                        //Do not normalize!
                        double[] normal_typical_aux = new double[3] { dist2[0], dist2[1], dist2[2] };
                        // Only the rotation of the face pose is applied, because a direction must
                        // not pick up the translation.
                        double[] normal_rel = RefFrame.Rot3x3() * normal_typical_aux;


                        // A face well inside the tolerance band replaces the normal and narrows
                        // the band to dist plus or minus NormalCalcToleranceMM; a face inside the
                        // band only adds its normal, so normals of nearby faces sum.
                        if (dist < closest_min_tolerance)
                        {
                            closest_min_tolerance = dist - OPTS.NormalCalcToleranceMM;
                            closest_min = dist + OPTS.NormalCalcToleranceMM;
                            normal_rel_with_face_offset = normal_rel;
                        }
                        else
                        {
                            normal_rel_with_face_offset[0] += normal_rel[0];
                            normal_rel_with_face_offset[1] += normal_rel[1];
                            normal_rel_with_face_offset[2] += normal_rel[2];
                        }
                    }
                }
            }


            // Inversion comes after summing so it flips the combined normal once.
            if (OPTS.InvertNormals)
            {
                normal_rel_with_face_offset[0] = normal_rel_with_face_offset[0] * -1;
                normal_rel_with_face_offset[1] = normal_rel_with_face_offset[1] * -1;
                normal_rel_with_face_offset[2] = normal_rel_with_face_offset[2] * -1;
            }

            double[] normal_rel_result = new double[3] { normal_rel_with_face_offset[0], normal_rel_with_face_offset[1], normal_rel_with_face_offset[2] };

            return normal_rel_result;
        }





        #endregion

        #region ROBODK FUNCTIONS
        public static RoboDK new_RoboDK(Options opt, ref double status, ref string message)
        {
            // Without a RoboDK install the download page is opened and null returned; callers must
            // check for null.
            if (!RoboDK.RoboDKInstallFound())
            {
                message = "RoboDK install not found. Download and install RoboDK from RoboDK's website (https://robodk.com/download)";
                Process.Start("https://robodk.com/download?RDK&utm_source=RoboDKSW&utm_medium=Plugin");
                return null;
            }
            string strArguments = opt.RDK_ARGS;
            RoboDK rdk = new RoboDK(

                    "localhost",   // ip
                    false,  // blocking_connection             
                opt.RDK_COM,    // http_port:COM Port RoboDK
                strArguments,  // sArgs
                "" // start_folder
            );
            if (!rdk.Connected())
            {
                message = "Can't connect to the RoboDK API. Did you properly install RoboDK?";
                return null;
            }

            // This command picks which default settings RoboDK uses for imported geometry.
            if (opt.RDK_AIDefaults)
            {
                rdk.Command("SOLIDEDGEDEFAULTS", "");
            }
            else
            {
                rdk.Command("ROBODKDEFAULTS", "");
            }

            return rdk;
        }

        public static void RoboDK_Item_MapTopAsZ(RoboDK.Item item, bool apply_mapping)
        {
            if (apply_mapping)
            {
                // This rotates the geometry about Y and then Z by 90 degrees each, so the CAD top
                // axis becomes Z in RoboDK.
                item.setGeometryPose(Mat.roty(90.0 * Math.PI / 180) * Mat.rotz(90.0 * Math.PI / 180), true); //Turn 2x rotations.
            }
        }

        public static RoboDK.Item Part_2_RoboDK(Options opt, SolidEdgeFramework.SolidEdgeDocument curDoc, ref double status, ref string message, bool show_robodk = false)
        {
            // A new random temporary folder per export keeps earlier exports from clashing with
            // this one.
            string path = System.IO.Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(path);
            string exportFolder = path;

            string exportPath;

            if (opt.NameObject != "")
            {
                // The extension is stripped so the chosen export format decides the file type; the
                // default is IGES.
                exportPath = System.IO.Path.Combine(exportFolder, Path.GetFileNameWithoutExtension(opt.NameObject));
            }
            else
            {
                exportPath = System.IO.Path.Combine(exportFolder, Path.GetFileNameWithoutExtension(curDoc.Name));
            }

            if (opt.ExportFormat == "Default")
			{
                exportPath += ".igs";
            }
            else
            {
                exportPath = exportPath + "." + opt.ExportFormat;
            }

            curDoc.SaveAs(exportPath);

            RoboDK rdk = new_RoboDK(opt, ref status, ref message);
            if (rdk == null) return null;

            RoboDK.Item toOverrideObject = rdk.getItem(opt.NameObject, RoboDK.ITEM_TYPE_OBJECT);
            RoboDK.Item parent = null;
            // An overridden object's parent frame is recorded before deletion so the new import
            // lands in the same frame.
            if (opt.ObjectOverride && toOverrideObject.Valid())
            {
                parent = toOverrideObject.Parent();
                toOverrideObject.Delete();
            }

            // Get item parent (try to recover)
            if (parent == null || parent.Type() != RoboDK.ITEM_TYPE_FRAME)
            {
                parent = RDK_Get_RobotReference(opt, rdk);
            }

            if (exportPath.EndsWith("stp", StringComparison.CurrentCultureIgnoreCase)
                || exportPath.EndsWith("step", StringComparison.CurrentCultureIgnoreCase)
                || exportPath.EndsWith("igs", StringComparison.CurrentCultureIgnoreCase)
                || exportPath.EndsWith("iges", StringComparison.CurrentCultureIgnoreCase))
            {
                // For STEP and IGES files RoboDK is told not to pull curves and points out of the
                // file on import, so only the body is loaded.
                rdk.Command("ImportCurvesAndPointsRead", "0");  // Disable file extraction upon import
                rdk.Command("ImportCurvesAndPointsExtract", "0");  // Disable curve extraction from 2D/3D items
            }

            if (opt.ShowObjectCurves > 0)
            {
                // Curve display changes only when the option is above zero; 1 shows curves and any
                // larger value hides them.
                rdk.Command("DisplayCurves", (opt.ShowObjectCurves == 1 ? "1" : "0"));
            }
            RoboDK.Item objectPart = rdk.AddFile(exportPath, parent);

            if (!objectPart.Valid())
            {
                message = "Failed to load file: " + exportPath;
                return null;
            }

            message = "File loaded successfully";
            if (show_robodk)
            {
                rdk.ShowRoboDK();
            }

            return objectPart;

        }
        public static bool ItemValid(RoboDK.Item itm)
        {
            return itm != null && itm.Valid();
        }
        public static RoboDK.Item RDK_Get_RobotReference(Options opt, RoboDK rdk)
        {
            RoboDK.Item robot_ref = null;
            // The default frame name applies when no reference name is set.
            string name_ref = opt.NameRef.Length > 0 ? opt.NameRef : "Reference SE";

            robot_ref = rdk.getItem(name_ref, RoboDK.ITEM_TYPE_FRAME);

            // Check if we got a reference already
            if (robot_ref.Valid()) return robot_ref;

            // Else we'll try to find the reference in the Robot
            RoboDK.Item obj_robot = rdk.getItem(opt.NameRobot, RoboDK.ITEM_TYPE_ROBOT);
            if (obj_robot.Valid())
            {
                robot_ref = obj_robot.getLink(RoboDK.ITEM_TYPE_FRAME);
                if (robot_ref.Valid()) return robot_ref;


                RoboDK.Item other_base = obj_robot.Parent();
                // Add a new reference
                if (other_base.Type() == RoboDK.ITEM_TYPE_FRAME && !robot_ref.Valid() && other_base.Valid())
                {
                    robot_ref = rdk.AddFrame(name_ref, other_base);
                    robot_ref.setPose(Mat.transl(500, 500, 0));
                }

            }
            else
            {
                robot_ref = rdk.getItem(name_ref, RoboDK.ITEM_TYPE_FRAME);

                // Check if we got a reference already
                if (robot_ref.Valid()) return robot_ref;
            }

            // getItem returns an item object rather than null, so this branch runs only if that
            // holds; a frame at 1000, 0, 0 from the station root is then made.
            if (robot_ref == null)
            {
                robot_ref = rdk.AddFrame(name_ref);
                robot_ref.setPose(Mat.transl(1000, 0, 0));
            }

            return robot_ref;
        }

        private static bool RDK_LoadProject(RoboDK rdk, string rdk_project_file, ref string message)
        {
            // An empty project path means the currently open station is used.
            if (rdk_project_file.Length == 0)
            {
                return true;
            }

            // check that we have the latest project opened
            string sOpenstation = rdk.getParam("FILE_OPENSTATION");
            // A substring match stands in for the open-station check, so a file whose path is
            // contained in the open station's path also counts as loaded.
            bool found_file = sOpenstation.Contains(rdk_project_file);
            if (!found_file)
            {
                if (!System.IO.File.Exists(rdk_project_file))
                {
                    message = "The RoboDK project file does not exist (" + rdk_project_file + "). Load this project or do not specify a RoboDK project to use the currently open project in RoboDK.";
                    return false;
                }

                RoboDK.Item rdk_proj = rdk.AddFile(rdk_project_file);

                if (!rdk_proj.Valid())
                {
                    message = "The RoboDK file (RDK) is not valid. Ignore the RoboDK station parameter or provide the path of a valid file.";
                    return false;
                }
            }
            return true;
        }

        public static int Mat_2_RoboDK(Options opt, List<Mat> list_mat, ref double status, ref string message, ref RoboDK.Item inout_object_join, bool show_robodk = false)
        {
            RoboDK rdk = new_RoboDK(opt, ref status, ref message);
            if (rdk == null) return STATUS_ERROR;

            if (!RDK_LoadProject(rdk, opt.NameRDK, ref message))
            {
                return STATUS_NEUTRAL;
            }

            bool GotPath = false;

            //make sure a part or path was selected
            if (inout_object_join != null)
            {
                // A joined item from an earlier import is kept and extended instead of being
                // replaced.
                GotPath = true; // from previous Click>Update operation (Part_2_RoboDK). Useful in case we already imported a part and we don't want to re-import it
            }

            RoboDK.Item item_object = inout_object_join != null ? inout_object_join : rdk.getItem(opt.NameObject, RoboDK.ITEM_TYPE_OBJECT);
            RoboDK.Item item_robot = rdk.getItem(opt.NameRobot, RoboDK.ITEM_TYPE_ROBOT);

            RoboDK.Item ref_base = null;
            if (opt.NameRef.Length > 0) ref_base = rdk.getItem(opt.NameRef, RoboDK.ITEM_TYPE_FRAME);
            RoboDK.Item item_tool = null;
            if (opt.NameTool.Length > 0) item_tool = rdk.getItem(opt.NameTool, RoboDK.ITEM_TYPE_TOOL);


            //Try to get the machining project associated with the object:
            RoboDK.Item item_mill = null;
            if (item_object.Valid())
            {
                item_mill = item_object.getLink(RoboDK.ITEM_TYPE_MACHINING);
                if (item_mill.Valid())
                {
                    if (ref_base == null || !ref_base.Valid())
                    {
                        ref_base = item_mill.getLink(RoboDK.ITEM_TYPE_FRAME);
                    }
                    if (item_tool == null || !item_tool.Valid())
                    {
                        item_tool = item_mill.getLink(RoboDK.ITEM_TYPE_TOOL);
                    }
                }
                else
                {
                    item_mill = null;
                }

                //Try to retrieve the base reference
                if (!ItemValid(ref_base) && ItemValid(item_object))
                {
                    RoboDK.Item object_parent = item_object.Parent();
                    if (object_parent.Type() == RoboDK.ITEM_TYPE_FRAME)
                    {
                        ref_base = object_parent;
                    }
                }

                //Delete the object if it doesn't match the type we expect
                if (!GotPath)
                {
                    // Without a joined item, any old object with the same name is deleted so the
                    // new points replace it; its machining link and frame are read first.
                    item_object.Delete();
                    item_object = null;
                }
            }


            if (!GotPath && !ItemValid(ref_base))
            {
                //Retrieve robot base reference        
                ref_base = RDK_Get_RobotReference(opt, rdk);
            }

            // Build a list of points
            foreach (Mat tmp in list_mat)
            {
                if (opt.CreatePoints)
                {
                    // Only the first set creates a new item; after GotPath is set, later sets are
                    // appended to the same item.
                    item_object = rdk.AddPoints(tmp, item_object, GotPath /*keep_points_option*/);
                }
                else
                {
                    item_object = rdk.AddCurve(tmp, item_object, GotPath /*keep_points_option*/);
                }

                if (!GotPath)
                {
                    item_object.setName(opt.NameObject);

                    if (ref_base != null && ref_base.Valid())
                    {
                        item_object.setParent(ref_base);
                    }
                    GotPath = true; // in case we have multiple sets of points/point sets
                }
            }

            // UpdateProgram signals success with 1 (STATUS_OK); neutral and error results both
            // turn into an error here.
            if (UpdateProgram(opt, rdk, item_robot, ref_base, item_tool, item_object, "", item_mill, ref status, ref message) != 1)
            {
                return STATUS_ERROR;
            }

            if (show_robodk)
            {
                rdk.FitAll();
                rdk.ShowRoboDK();
            }

            return STATUS_OK;
        }

        private static int UpdateProgram(Options opt, RoboDK rdk, RoboDK.Item item_robot, RoboDK.Item item_ref, RoboDK.Item item_tool, RoboDK.Item item_object, string file_nc, RoboDK.Item item_mill, ref double prog_status, ref string message)
        {
            if (opt.UpdateLevel >= StatusUpdate.UPDATE_SIMULATE)
            {
                // Create a program if it was not provided
                if (!ItemValid(item_mill))
                {
                    // The machining project name comes from the program name when it is set,
                    // otherwise from the object name, with " Settings" added.
                    string program_name = opt.NameObject + " Settings";
                    if (opt.NameProgram.Length > 0)
                    {
                        program_name = opt.NameProgram + " Settings";
                    }

                    // Check if most of the items are valid
                    item_mill = rdk.getItem(program_name, RoboDK.ITEM_TYPE_MACHINING);

                    // A robot is needed only when a new project must be created; an existing
                    // linked project works without one.
                    if (!ItemValid(item_robot))
                    {
                        message = "There are no robots available in the RoboDK station. Load a robot first by selecting File->Open. If you specify a robot name make sure it exists in the RoboDK station and the name matches the robot name.";
                        return STATUS_NEUTRAL;
                    }

                    if (!item_mill.Valid())
                    {
                        item_mill = rdk.AddMachiningProject(program_name, item_robot);
                    }
                }

                if (!item_mill.Valid())
                {
                    message = "Unknown problems adding a curve follow project in RoboDK.";
                    return STATUS_ERROR;
                }

                RoboDK.Item item_program = null;
                // Passing the object with an empty file path makes the project follow the curves
                // or points of that object.
                item_mill.setMachiningParameters(file_nc, item_object, "");
                if (item_ref != null && item_ref.Valid())
                {
                    item_mill.setPoseFrame(item_ref);
                }

                if (item_tool != null && item_tool.Valid())
                {
                    item_mill.setPoseTool(item_tool);
                }

                // Update may run up to 3600 seconds; a negative result means failure, and a
                // positive ratio is scaled to a percentage.
                prog_status = item_mill.Update(opt.CheckCollisions ? RoboDK.COLLISION_ON : RoboDK.COLLISION_OFF, 3600);
                message = rdk.LAST_STATUS_MESSAGE;

                if (prog_status >= 0)
                {
                    item_program = item_mill.getLink(RoboDK.ITEM_TYPE_PROGRAM);
                }

                prog_status = prog_status > 0 ? prog_status * 100 : prog_status;
                // Zero or negative means the program is not feasible, so nothing is run, generated
                // or sent.
                if (prog_status <= 0)
                {
                    message = "Can't simulate or generate programs because the robot can't reach the start point";
                    return STATUS_NEUTRAL;
                }

                if (opt.UpdateLevel == StatusUpdate.UPDATE_SIMULATE)
                {
                    if (prog_status > 0)
                    {
                        item_program.RunProgram();
                    }
                }
                else if (opt.UpdateLevel == StatusUpdate.UPDATE_GENERATE)
                {
                    if (prog_status > 0)
                    {
                        item_program.MakeProgram(opt.NameProgram, RoboDK.RUNMODE_MAKE_ROBOTPROG);
                        message = rdk.LAST_STATUS_MESSAGE;
                    }
                }
                else if (opt.UpdateLevel == StatusUpdate.UPDATE_SEND)
                {
                    if (prog_status > 0)
                    {
                        item_program.MakeProgram(opt.NameProgram, RoboDK.RUNMODE_MAKE_ROBOTPROG_AND_UPLOAD);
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
        #endregion

        /// <summary>unit change to mm</summary>
        public static double UNITCHANGE = 1000;
    }
}
