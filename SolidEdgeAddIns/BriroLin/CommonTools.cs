/*
 * Converts Solid Edge geometry into RoboDK point and curve data and drives the RoboDK machining
 * workflow. Edges, vertices and 2D sketch elements become 3xN matrices scaled by UNITCHANGE.
 * Points_2_Mat and Curves_2_Mat can add a surface normal to each column to make 6xN matrices; they
 * create one temporary coordinate system in the document, pass it to Calculate_Normal for every
 * point and delete it when done. Mat_2_RoboDK and Part_2_RoboDK connect through new_RoboDK and
 * resolve a target frame with RDK_Get_RobotReference. Mat_2_RoboDK then hands the object to
 * UpdateProgram, which updates, simulates, generates or uploads the program depending on
 * Options.UpdateLevel.
 */
using System;
using RoboDk;
using System.Collections.Generic;
using System.IO;
using SolidEdgeFrameworkSupport;
using SolidEdgePart;
using SolidEdgeAssembly;
using SolidEdgeFramework;
using System.Diagnostics;
using SolidEdgeGeometry;

namespace BriroLin
{
    public class CommonTools
    {
        /// <summary>
        /// Every coordinate read from Solid Edge is multiplied by this factor before it enters a
        /// point matrix, and Calculate_Normal uses it to scale point-to-face distances. Because the
        /// field is public, static and writable, changing it affects every later conversion in the
        /// process.
        /// </summary>
        public static double UNITCHANGE = 1000;   // 1000 for millimeters or 1 for meters

        /// <summary>
        /// Return codes of Mat_2_RoboDK and UpdateProgram: error when no connection or update
        /// fails, neutral when a project, robot or reachable start point is missing, and OK on
        /// success.
        /// </summary>
        public const int STATUS_ERROR = -1;
        public const int STATUS_NEUTRAL = 0;
        public const int STATUS_OK = 1;

        /// <summary>
        /// Releases the given highlight sets in Solid Edge and leaves the list empty; a null list
        /// is ignored.
        /// </summary>
        public static void ClearListOfHighlightSet(List<HighlightSet> listHighlightedInput)
        {
            if (listHighlightedInput != null)
            {
                // Walks from the end so that removing the current entry never shifts an entry not
                // yet visited.
                for (int i = listHighlightedInput.Count - 1; i >= 0; i--)
                {
                    HighlightSet a = listHighlightedInput[i];
                    a.ClearTransform();
                    a.RemoveAll();
                    a.Delete();
                    listHighlightedInput.Remove(a);
                    a = null;
                }
            }
        }

        /// <summary>
        /// Transform the input list to a list of 6 dimensional matrices
        /// </summary>
        /// <param name="OPTS"></param>
        /// <param name="in_point_list"></param>
        /// <param name="in_face_list"></param>
        /// <param name="out_list_mat"></param>
        /// <param name="curDoc"></param>
        /// <param name="in_face_list_poses"></param>
        public static void Points_2_Mat(Options OPTS, List<double[]> in_point_list, List<Face> in_face_list, List<Mat> out_list_mat, object curDoc, List<Mat> in_face_list_poses)
        {
            // One column per input point; six rows (position plus normal) when any face is given,
            // otherwise three. For example, 4 points and 2 faces give a 6x4 matrix, appended as a
            // single entry to out_list_mat.
            int count = in_point_list.Count;
            bool has_normals = in_face_list.Count > 0;
            Mat ptos_joint = new Mat(has_normals ? 6 : 3, count);

            // curDoc is expected to be a part or an assembly; the temporary coordinate system is
            // created in whichever it is and reused for every normal query.
            PartDocument objPartDoc = curDoc as PartDocument;
            AssemblyDocument objAssemblyDoc = curDoc as AssemblyDocument;

            CoordinateSystem tempCoord;
            if (objPartDoc != null)
            {
                tempCoord = (CoordinateSystem)objPartDoc.CoordinateSystems.Add();
            }
            else
            {
                tempCoord = (CoordinateSystem)objAssemblyDoc.CoordinateSystems.Add();
            }
            for (int i = 0; i < in_point_list.Count; i++)
            {
                double[] pnt_m = in_point_list[i];
                ptos_joint[0, i] = pnt_m[0];
                ptos_joint[1, i] = pnt_m[1];
                ptos_joint[2, i] = pnt_m[2];
                if (has_normals)
                {
                    // pnt_m is the caller's own array; Calculate_Normal scales it by 0.001 and
                    // back by UNITCHANGE, so with the default 1000 it ends with its original
                    // values.
                    double[] normal = Calculate_Normal(OPTS, pnt_m, in_face_list, curDoc, in_face_list_poses, tempCoord);
                    ptos_joint[3, i] = normal[0];
                    ptos_joint[4, i] = normal[1];
                    ptos_joint[5, i] = normal[2];
                }
            }
            out_list_mat.Add(ptos_joint);
            // The helper coordinate system is removed only after every point has been processed.
            tempCoord.Delete();
        }

        /// <summary>
        /// Convert a Solid Edge edge to a 3D matrix
        /// </summary>
        /// <param name="curEdge"></param>
        /// <param name="exReference"></param>
        /// <returns></returns>
        public static Mat Convert_Curve_2_MatPts_CM(Options OPTS, Edge curEdge, Reference exReference = null)
        {
            // Points stay in the edge's own coordinates unless exReference supplies a 4x4 matrix,
            // which is then applied to every sampled point.
            Mat T_ref = Mat.Identity4x4();
            if (exReference != null)
            {
                //Part Case
                System.Array exMatrix = System.Array.CreateInstance(typeof(double), 0);
                exReference.GetMatrix(ref exMatrix);
                T_ref = new Mat((double[])exMatrix, copy: true);
            }
            System.Array edgePointCoord_Array = System.Array.CreateInstance(typeof(double), 0);
            System.Array startPoint = new double[3];
            System.Array endPoint = new double[3];
            System.Array paramExtents = new double[2];
            double[] extents;
            int curveDefinedByNPoints;

            curEdge.GetEndPoints(ref startPoint, ref endPoint);
            curEdge.GetParamExtents(out double minU, out double maxU);
            paramExtents.SetValue(minU, 0);
            paramExtents.SetValue(maxU, 1);
            // 0.1 / 100 equals 0.001, so the chord tolerance is ToleranceMM scaled by the same
            // factor later applied to AddDistanceMM and RemoveDistanceMM; ToleranceMM 2 gives
            // 0.002. The stroke array comes back as flat x,y,z triples.
            curEdge.GetStrokeData(0.1 / 100.0 * OPTS.ToleranceMM, out curveDefinedByNPoints, ref edgePointCoord_Array, ref paramExtents);

            // We add new points if the distance between points is longer than the add distance specified by user
            // We remove extra points if the distance between points is smaller than the remove distance specified by user
            List<double> new_edgePointCoord_Array = new List<double>();
            // The first stroke point is always kept, whatever the filter settings.
            new_edgePointCoord_Array.Add(Convert.ToDouble(edgePointCoord_Array.GetValue(0)));
            new_edgePointCoord_Array.Add(Convert.ToDouble(edgePointCoord_Array.GetValue(1)));
            new_edgePointCoord_Array.Add(Convert.ToDouble(edgePointCoord_Array.GetValue(2)));
            // i0 is the index of the last kept stroke point. Distances are measured from it rather
            // than from the previous stroke point, so a run of close points is dropped until one
            // lies far enough away.
            int i0 = 0;
            bool has_added_point = false;
            if (OPTS.RemoveExtraPoints || OPTS.AddExtraPoints)
            {
                for (int j = 1; j < curveDefinedByNPoints; j++)
                {
                    double x_i = Convert.ToDouble(edgePointCoord_Array.GetValue(i0 * 3 + 0));
                    double y_i = Convert.ToDouble(edgePointCoord_Array.GetValue(i0 * 3 + 1));
                    double z_i = Convert.ToDouble(edgePointCoord_Array.GetValue(i0 * 3 + 2));
                    double x_j = Convert.ToDouble(edgePointCoord_Array.GetValue(j * 3 + 0));
                    double y_j = Convert.ToDouble(edgePointCoord_Array.GetValue(j * 3 + 1));
                    double z_j = Convert.ToDouble(edgePointCoord_Array.GetValue(j * 3 + 2));
                    double dx_ij = x_j - x_i;
                    double dy_ij = y_j - y_i;
                    double dz_ij = z_j - z_i;
                    double dist_ij = Math.Sqrt(dx_ij * dx_ij + dy_ij * dy_ij + dz_ij * dz_ij);
                    // With AddDistanceMM 10 the threshold is 0.01; a gap above it is subdivided,
                    // while a gap below RemoveDistanceMM * 0.001 drops point j.
                    bool do_add_point = dist_ij > (OPTS.AddDistanceMM * 0.001) && OPTS.AddExtraPoints;
                    bool remove_pt_i = dist_ij < (OPTS.RemoveDistanceMM * 0.001) && OPTS.RemoveExtraPoints;
                    // Both flags can hold at once only when RemoveDistanceMM is larger than
                    // AddDistanceMM; point j is then kept as it is, without subdivision.
                    if (remove_pt_i && do_add_point)
                    {
                        // Remove point i by adding point j
                        i0 = j;
                        new_edgePointCoord_Array.Add(x_j);
                        new_edgePointCoord_Array.Add(y_j);
                        new_edgePointCoord_Array.Add(z_j);
                        has_added_point = true;
                    }
                    else if (do_add_point)
                    {
                        // Add point(s)
                        int new_count = Convert.ToInt32(Math.Floor(dist_ij / (OPTS.AddDistanceMM * 0.001)));
                        double dif_x = x_j - x_i;
                        double dif_y = y_j - y_i;
                        double dif_z = z_j - z_i;
                        for (int k = 1; k < new_count + 1; k++)
                        {
                            double new_x = x_i + dif_x * (k * (1.0 / Convert.ToDouble(new_count)));
                            double new_y = y_i + dif_y * (k * (1.0 / Convert.ToDouble(new_count)));
                            double new_z = z_i + dif_z * (k * (1.0 / Convert.ToDouble(new_count)));
                            new_edgePointCoord_Array.Add(new_x);
                            new_edgePointCoord_Array.Add(new_y);
                            new_edgePointCoord_Array.Add(new_z);
                        }
                        i0 = j;
                        has_added_point = true;
                    }
                    else if (remove_pt_i)
                    {
                        // Remove a point
                        has_added_point = false;
                    }
                    else
                    {
                        // Keep the point j
                        i0 = j;
                        new_edgePointCoord_Array.Add(x_j);
                        new_edgePointCoord_Array.Add(y_j);
                        new_edgePointCoord_Array.Add(z_j);
                        has_added_point = true;
                    }
                }


                // If the last stroke point was skipped, it is appended so the path always ends at
                // the edge end.
                if (!has_added_point)
                {
                    // Set the assumption the last point is added
                    double x_j = Convert.ToDouble(edgePointCoord_Array.GetValue((curveDefinedByNPoints - 1) * 3 + 0));
                    double y_j = Convert.ToDouble(edgePointCoord_Array.GetValue((curveDefinedByNPoints - 1) * 3 + 1));
                    double z_j = Convert.ToDouble(edgePointCoord_Array.GetValue((curveDefinedByNPoints - 1) * 3 + 2));
                    new_edgePointCoord_Array.Add(x_j);
                    new_edgePointCoord_Array.Add(y_j);
                    new_edgePointCoord_Array.Add(z_j);
                }

                //When there is a single point the segment might lose the final point that is considered the start
                extents = new_edgePointCoord_Array.ToArray();
                // From here on the count describes the filtered list, not the raw stroke data.
                curveDefinedByNPoints = extents.Length / 3;
            }
            else
            {
                // no filter
                extents = (double[])(System.Array)edgePointCoord_Array;
                curveDefinedByNPoints = extents.Length / 3;
            }
            // A result of one point or fewer falls back to the raw stroke points, so the matrix
            // keeps at least as many columns as Solid Edge returned.
            if (curveDefinedByNPoints <= 1)
            {
                // No points filtered, return original points
                extents = (double[])(System.Array)edgePointCoord_Array;
                curveDefinedByNPoints = extents.Length / 3;
            }

            // Each column is moved by T_ref and then scaled by UNITCHANGE, so with the default the
            // matrix holds the transformed points multiplied by 1000.
            Mat list_pnts = new Mat(3, curveDefinedByNPoints);
            for (int i = 0; i < curveDefinedByNPoints; i++)
            {
                double[] pnt_i = new double[3];
                pnt_i[0] = Convert.ToDouble(extents.GetValue(i * 3 + 0));
                pnt_i[1] = Convert.ToDouble(extents.GetValue(i * 3 + 1));
                pnt_i[2] = Convert.ToDouble(extents.GetValue(i * 3 + 2));
                double[] pnt_g = T_ref * pnt_i;
                list_pnts[0, i] = pnt_g[0]*UNITCHANGE;
                list_pnts[1, i] = pnt_g[1] * UNITCHANGE;
                list_pnts[2, i] = pnt_g[2] * UNITCHANGE;
            }
            return list_pnts;
        }


        /// <summary> Transform a 3D pose from a part or assembly sketch reference to an abslute coordinate reference </summary>
        /// <param name="yIn"></param>
        /// <param name="yOut"></param>
        /// <returns></returns>
        private static void ConverSketch3dToGlobal(double xIn, double yIn, double zIn, out double xOut, out double yOut, out double zOut)
        {
            xOut = 0;
            yOut = 0;
            zOut = 0;
        }

        /// <summary>
        /// Convert a Solid Edge sketch to a 3D matrix
        /// </summary>
        /// <param name="OPTS"></param>
        /// <param name="curLine"></param>
        /// <returns></returns>
        public static Mat Convert_SketchLine_2_MatPts_CM(Options OPTS, object curLine)
        {
            // Handles lines, circles, B-splines, ellipses and arcs. Only their key points are
            // returned, not a sampling along the curve, so a circle yields just its key points.
            Profile lineProfile = null;
            int keyPointCount = 0;
            Line2d objLine = curLine as Line2d;
            Circle2d objCircle = curLine as Circle2d;
            BSplineCurve2d objBSplineCurve2d = curLine as BSplineCurve2d;
            Ellipse2d objEllipse = curLine as Ellipse2d;
            Arc2d objArc = curLine as Arc2d;

            // The first cast that succeeds decides which element is used, both here and in the key
            // point loop below.
            if (objLine != null)
            {
                lineProfile = objLine.Parent as Profile;
                keyPointCount = objLine.KeyPointCount;
            }
            else if (objCircle != null)
            {
                lineProfile = objCircle.Parent as Profile;
                keyPointCount = objCircle.KeyPointCount;
            }
            else if (objBSplineCurve2d != null)
            {
                lineProfile = objBSplineCurve2d.Parent as Profile;
                keyPointCount = objBSplineCurve2d.KeyPointCount;
            }
            else if (objEllipse != null)
            {
                lineProfile = objEllipse.Parent as Profile;
                keyPointCount = objEllipse.KeyPointCount;
            }
            else if (objArc != null)
            {
                lineProfile = objArc.Parent as Profile;
                keyPointCount = objArc.KeyPointCount;
            }


            object refPlane = lineProfile.Plane as AsmRefPlane;

            // One column per key point, in the order of their index.
            Mat list_pnts = new Mat(3, keyPointCount);
            for (int i = 0; i < keyPointCount; i++)
            {
                double startX;
                double startY;
                double startZ;
                KeyPointType keyPointType;
                int keyPointNumber;
                if (objLine != null)
                {
                    objLine.GetKeyPoint(i, out startX, out startY, out startZ, out keyPointType, out keyPointNumber);
                }
                else if (objCircle != null)
                {
                    objCircle.GetKeyPoint(i, out startX, out startY, out startZ, out keyPointType, out keyPointNumber);
                }
                else if (objBSplineCurve2d != null)
                {
                    objBSplineCurve2d.GetKeyPoint(i, out startX, out startY, out startZ, out keyPointType, out keyPointNumber);
                }
                else if (objEllipse != null)
                {
                    objEllipse.GetKeyPoint(i, out startX, out startY, out startZ, out keyPointType, out keyPointNumber);
                }
                else if (objArc != null)
                {
                    objArc.GetKeyPoint(i, out startX, out startY, out startZ, out keyPointType, out keyPointNumber);
                }
                else
                {
                    startX = 0;
                    startY = 0;
                    startZ = 0;
                }
                // Only the 2D X and Y of the key point are passed; the parent profile maps them
                // onto its plane in model space. No extra reference transform is applied here,
                // unlike in the edge and vertex conversions.
                lineProfile.Convert2DCoordinate(startX, startY, out double xOut, out double yOut, out double zOut);
                double[] pnt_g = new double[] { xOut, yOut, zOut };
                list_pnts[0, i] = pnt_g[0]*UNITCHANGE;
                list_pnts[1, i] = pnt_g[1] * UNITCHANGE;
                list_pnts[2, i] = pnt_g[2] * UNITCHANGE;
            }
            return list_pnts;
        }


        /// <summary>
        /// Convert a Solid Edge vertex to a 3 dimensional vector
        /// </summary>
        /// <param name="OPTS"></param>
        /// <param name="inPoint"></param>
        /// <param name="exReference"></param>
        /// <returns></returns>
        public static double[] Convert_vertex_2_MatPts(Options OPTS, Vertex inPoint, Reference exReference)
        {
            // Uses the same optional exReference transform as Convert_Curve_2_MatPts_CM, so
            // vertices and edges taken from the same occurrence line up.
            Mat T_ref = Mat.Identity4x4();
            if (exReference != null)
            {
                //Part Case
                System.Array exMatrix = System.Array.CreateInstance(typeof(double), 0);
                exReference.GetMatrix(ref exMatrix);
                T_ref = new Mat((double[])exMatrix, copy: true);
            }

            System.Array arrayData = Array.CreateInstance(typeof(double), 0);
            // GetPointData fills the array with the vertex coordinates, which are transformed and
            // then scaled by UNITCHANGE in place.
            inPoint.GetPointData(ref arrayData);

            double[] arrayDataCoord = arrayData as double[];

            double[] pnt_g = T_ref * arrayDataCoord;
            pnt_g[0] = pnt_g[0] * UNITCHANGE;
            pnt_g[1] = pnt_g[1] * UNITCHANGE;
            pnt_g[2] = pnt_g[2] * UNITCHANGE;
            return pnt_g;
        }
        

        /// <summary>
        /// Transform the input list to a list of 6 degree of freedom matrices
        /// </summary>
        /// <param name="OPTS"></param>
        /// <param name="in_curve_list"></param>
        /// <param name="in_face_list"></param>
        /// <param name="out_list_mat6"></param>
        /// <param name="curDoc"></param>
        /// <param name="in_face_list_poses"></param>
        public static void Curves_2_Mat(Options OPTS, List<Mat> in_curve_list, List<Face> in_face_list, List<Mat> out_list_mat6, object curDoc, List<Mat> in_face_list_poses)
        {
            // Flip sets the direction of the current curve. With CurveZigZag it toggles after each
            // curve, so curves 0, 2, 4 keep their order and curves 1, 3, 5 are reversed, which
            // gives a back-and-forth path.
            int Flip = 1;

            // Without faces each curve is copied as a 3-row matrix; only the first three rows of
            // the input are read.
            if (in_face_list.Count == 0)
            {
                for (int i = 0; i < in_curve_list.Count; i++)
                {
                    Mat curve_in_mat = in_curve_list[i];
                    Mat curve_in_mat_fixed = new Mat(3, curve_in_mat.cols);
                    int cnt_i = 0;
                    int incrm = 1;
                    // Reversal writes from the last column backwards. For a 3-column curve, input
                    // column j lands in column 2 - j.
                    if (Flip < 0)
                    {
                        cnt_i = curve_in_mat.cols - 1;
                        incrm = -1;
                    }
                    for (int j = 0; j < curve_in_mat.cols; j++)
                    {
                        curve_in_mat_fixed[0, cnt_i] = curve_in_mat[0, j];
                        curve_in_mat_fixed[1, cnt_i] = curve_in_mat[1, j];
                        curve_in_mat_fixed[2, cnt_i] = curve_in_mat[2, j];
                        cnt_i = cnt_i + incrm;
                    }
                    out_list_mat6.Add(curve_in_mat_fixed);
                    if (OPTS.CurveZigZag) { Flip = -1 * Flip; }
                }
            }
            else
            {
                // With faces, every column also gets a normal, built with one temporary coordinate
                // system shared by all curves and deleted after the last one.
                PartDocument objPartDoc = curDoc as PartDocument;
                AssemblyDocument objAssemblyDoc = curDoc as AssemblyDocument;

                CoordinateSystem tempCoord;
                if (objPartDoc != null)
                {
                    tempCoord = (CoordinateSystem)objPartDoc.CoordinateSystems.Add();
                }
                else
                {
                    tempCoord = (CoordinateSystem)objAssemblyDoc.CoordinateSystems.Add();
                }

                for (int i = 0; i < in_curve_list.Count; i++)
                {
                    Mat curve_in_mat = in_curve_list[i];
                    Mat curve_in_mat_6 = new Mat(6, curve_in_mat.cols);
                    int cnt_i = 0;
                    int incrm = 1;
                    if (Flip < 0)
                    {
                        cnt_i = curve_in_mat.cols - 1;
                        incrm = -1;
                    }
                    for (int j = 0; j < curve_in_mat.cols; j++)
                    {
                        // A fresh array per point, because Calculate_Normal rescales the array it
                        // receives in place.
                        double[] pnt_m = new double[] { curve_in_mat[0, j], curve_in_mat[1, j], curve_in_mat[2, j] };
                        double[] normal = Calculate_Normal(OPTS, pnt_m, in_face_list, curDoc, in_face_list_poses, tempCoord);
                        curve_in_mat_6[3, cnt_i] = normal[0];
                        curve_in_mat_6[4, cnt_i] = normal[1];
                        curve_in_mat_6[5, cnt_i] = normal[2];
                        curve_in_mat_6[0, cnt_i] = curve_in_mat[0, j];
                        curve_in_mat_6[1, cnt_i] = curve_in_mat[1, j];
                        curve_in_mat_6[2, cnt_i] = curve_in_mat[2, j];
                        cnt_i = cnt_i + incrm;
                    }
                    out_list_mat6.Add(curve_in_mat_6);
                    if (OPTS.CurveZigZag) { Flip = -1 * Flip; }
                }
                tempCoord.Delete();
            }
        }


        /// <summary>
        /// Returns the normal of the face nearest to a point, averaging over faces that lie within
        /// NormalCalcToleranceMM of the best distance. The point (in UNITCHANGE units) is scaled to
        /// meters in place and restored by UNITCHANGE at the end. When no face answers a distance
        /// query, (0, 0, 1) is returned, negated if InvertNormals is set.
        /// </summary>
        public static double[] Calculate_Normal(Options OPTS, double[] point_abs_m, List<Face> in_face_list, object curDoc, List<Mat> in_face_list_poses, SolidEdgePart.CoordinateSystem tempCoord)
        {
            double min_dist_mm = 1E9;
            double min_dist_mm_best = 1E9;
            // Default normal, returned when no face produces a distance.
            double[] normal_avg1 = new double[3] { 0, 0, 1 };
            double[] normal_avg = normal_avg1;
            double[] point_rel = new double[3];
            point_abs_m[0] = point_abs_m[0] * 0.001;
            point_abs_m[1] = point_abs_m[1] * 0.001;
            point_abs_m[2] = point_abs_m[2] * 0.001;
            int i = 0;
            foreach (Face a_face in in_face_list)
            {
                Mat face_pose_rel_abs = Mat.Identity4x4();
                // Poses are read in step with the faces by position; with an empty pose list every
                // face uses the identity pose.
                if (in_face_list_poses.Count > 0)
                {
                    face_pose_rel_abs = in_face_list_poses[i];
                    i = i + 1;
                }
                // Expresses the point in the face's own frame, which is where the distance query
                // and the normal evaluation run.
                double[] point_rel_i = face_pose_rel_abs.inv() * (point_abs_m);
                System.Array uv1 = new double[2];
                System.Array uv2 = new double[2];
                System.Array uv3 = new double[2];
                Face _a_face = a_face;
                if (_a_face != null)
                {
                    System.Array array1 = Array.CreateInstance(typeof(double), 0);
                    System.Array array2 = Array.CreateInstance(typeof(double), 0);
                    double minDistance;

                    PartDocument objPartDoc = curDoc as PartDocument;
                    AssemblyDocument objAssemblyDoc = curDoc as AssemblyDocument;
                    // Stays null when no distance query answers; the face is then skipped.
                    point_rel = null;
                    // Any exception from the distance query is swallowed, leaving point_rel null
                    // for this face.
                    try
                    {
                        if (objPartDoc != null)
                        {
                            PartDocument part1 = objPartDoc;
                            // The temporary coordinate system is moved to the query point with
                            // zero rotation, so its geometry can serve as the distance operand.
                            tempCoord.SetOrientation(point_rel_i[0], point_rel_i[1], point_rel_i[2], 0, 0, 0);
                            // array2 receives the closest point on the face, which is used below
                            // both for the distance and for the normal.
                            part1.MinimumDistance(tempCoord[CoordinateSystemFeatureConstants.seCoordSysZAxis], a_face, out minDistance, ref array1, ref array2);
                            point_rel = array2 as double[];
                        }
                        else if (objAssemblyDoc != null)
                        {
                            // Occurrences are 1-based. The first occurrence whose distance call
                            // does not throw ends the loop; failing ones are skipped.
                            int OccCnt = 1;
                            while (OccCnt < objAssemblyDoc.Occurrences.Count + 1)
                            {
                                Occurrence curOcc = objAssemblyDoc.Occurrences.Item(OccCnt);
                                OccCnt++;
                                PartDocument partOCC = curOcc.PartDocument as PartDocument;
                                try
                                {
                                    tempCoord.SetOrientation(point_rel_i[0], point_rel_i[1], point_rel_i[2], 0, 0, 0);
                                    Edge tempEdge = tempCoord[CoordinateSystemFeatureConstants.seCoordSysYAxis] as Edge;
                                    partOCC.MinimumDistance(tempEdge.StartVertex, _a_face, out minDistance, ref array1, ref array2);
                                    point_rel = array2 as double[];
                                    break;
                                }
                                catch { }
                            }
                        }
                    }
                    catch (Exception) { }
                    if (point_rel == null)
                        continue;

                    double[] dif_i = new double[3] { point_rel_i[0] - point_rel[0], point_rel_i[1] - point_rel[1], point_rel_i[2] - point_rel[2] };
                    // Distance back in output units; with UNITCHANGE 1000 a gap of 0.002 becomes
                    // 2.
                    double dist_mm_i = UNITCHANGE*Math.Sqrt(dif_i[0] * dif_i[0] + dif_i[1] * dif_i[1] + dif_i[2] * dif_i[2]);
                    dif_i = null;
                    // min_dist_mm is the upper edge of the tolerance band around the best face
                    // found so far.
                    if (dist_mm_i < min_dist_mm)
                    {
                        System.Array normal = System.Array.CreateInstance(typeof(double), 0);
                        System.Array point = point_rel;
                        System.Array paramInfo = System.Array.CreateInstance(typeof(int), 1);
                        // Finds the face parameters of the closest point; the third array receives
                        // the parameters that GetNormal evaluates.
                        _a_face.GetParamAtPoint(1, ref point, ref uv1, ref uv2, ref uv3, ref paramInfo);
                        _a_face.GetNormal(1, ref uv3, ref normal);
                        double[] normal_i = normal as double[];
                        // Only the rotation of the face pose is applied, because a normal is a
                        // direction and must not be translated.
                        double[] normal_i_abs = face_pose_rel_abs.Rot3x3()*normal_i;
                        if (dist_mm_i < min_dist_mm_best)
                        {
                            // A clearly closer face resets the band. Example: tolerance 0.5 and a
                            // face at 3.0 give best 2.5 and max 3.5. A later face at 3.2 adds its
                            // normal to the sum, while one at 2.0 replaces it and resets the band
                            // to 1.5 to 2.5.
                            min_dist_mm_best = dist_mm_i - OPTS.NormalCalcToleranceMM;
                            min_dist_mm = dist_mm_i + OPTS.NormalCalcToleranceMM;
                            normal_avg = normal_i_abs;
                        }
                        else
                        {
                            // Faces inside the band add their normal component by component to the
                            // running sum.
                            normal_avg[0] = normal_avg[0] + normal_i_abs[0];
                            normal_avg[1] = normal_avg[1] + normal_i_abs[1];
                            normal_avg[2] = normal_avg[2] + normal_i_abs[2];
                        }
                    }
                }
            }
            if (OPTS.InvertNormals)
            {
                normal_avg[0] = normal_avg[0] * -1;
                normal_avg[1] = normal_avg[1] * -1;
                normal_avg[2] = normal_avg[2] * -1;
            }
            // Undoes the earlier scaling of the caller's array.
            point_abs_m[0] = point_abs_m[0] * UNITCHANGE;
            point_abs_m[1] = point_abs_m[1] * UNITCHANGE;
            point_abs_m[2] = point_abs_m[2] * UNITCHANGE;
            return normal_avg;
        }





        /// <summary>
        /// Returns a connected RoboDK instance with its defaults applied, or null with a message.
        /// When RoboDK is not installed, the download page is opened through the system's default
        /// handler for the link.
        /// </summary>
        public static RoboDK new_RoboDK(Options opt, ref double status, ref string message)
        {
            if (!RoboDK.RoboDKInstallFound())
            {
                message = "RoboDK install not found. Download and install RoboDK from RoboDK's website (https://robodk.com/download)";
                Process objProcess = new Process { StartInfo = { FileName = "https://robodk.com/download?RDK&utm_source=RoboDKSW&utm_medium=Plugin" } };
                objProcess.Start();//start the browser
                return null;
            }

            string rdk_args = opt.RDK_ARGS;
            // Connects to a local RoboDK without showing its window; the options choose COM or
            // socket access and the start arguments.
            RoboDK rdk = new RoboDK("localhost", show_rdk: false, use_rdk_com_api: opt.RDK_COM, start_args: rdk_args);
            if (!rdk.Connected()) { message = "Can't connect to the RoboDK API. Did you properly install RoboDK?"; return null; }
            // Sends one of two default settings commands, chosen by RDK_AIDefaults.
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
        /// <summary>
        /// Applies roty(90°) * rotz(90°) to the item's geometry in global coordinates, which sends
        /// X to Y, Y to Z and Z to X, so a model with Y up ends with Z up. Does nothing when the
        /// flag is false or the item is null.
        /// </summary>
        public static void RoboDK_Item_MapTopAsZ(RoboDK.Item item, bool apply_mapping)
        {
            if (apply_mapping && item != null)
            {
                item.setGeometryPose(Mat.roty(Math.PI / 2.0) * Mat.rotz(Math.PI / 2.0), global_coords: true);
            }
        }
        /// <summary>
        /// Exports the document to a fresh folder under the system temp path, loads it into RoboDK
        /// under the resolved frame, then deletes the folder. Returns the new item, or null with a
        /// message.
        /// </summary>
        public static RoboDK.Item Part_2_RoboDK(Options opt, SolidEdgeDocument curDoc, ref double status, ref string message, bool show_robodk = false)
        {
            //create a temporal folder
            string randomFilename = System.IO.Path.GetRandomFileName();
            string temporalFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), randomFilename);
            System.IO.Directory.CreateDirectory(temporalFolder);

            //save a copy of the document
            string fullnamepath_temporal;
            // The export name is NameObject when set, else the document name, without extension.
            // Example: NameObject "Bracket.par" with ExportFormat "stp" gives
            // "<temp>/<random>/Bracket.stp"; ExportFormat "Default" gives ".igs".
            if (opt.NameObject != "")
            {
                fullnamepath_temporal = System.IO.Path.Combine(temporalFolder, System.IO.Path.GetFileNameWithoutExtension(opt.NameObject));
            }
            else
            {
                fullnamepath_temporal = System.IO.Path.Combine(temporalFolder, System.IO.Path.GetFileNameWithoutExtension(curDoc.Name));
            }
            if (opt.ExportFormat == "Default")
            {
                fullnamepath_temporal = fullnamepath_temporal + ".igs";
            }
            else
            {
                fullnamepath_temporal = fullnamepath_temporal + "." + opt.ExportFormat;
            }

            // Writes the copy to the temporary path; the document passed in is the one saved.
            curDoc.SaveAs(fullnamepath_temporal);

            //attempt to connect to RoboDK or start it
            RoboDK rdk = CommonTools.new_RoboDK(opt, ref status, ref message);
            if (rdk == null) { return null; }

            // The object is looked up by NameObject even when that name is empty.
            RoboDK.Item item_obj = rdk.getItem(opt.NameObject, RoboDK.ITEM_TYPE_OBJECT);

            RoboDK.Item obj_ref = null;
            // With ObjectOverride, the existing object is deleted, and its parent is reused as the
            // target only if that parent is a frame (checked next).
            if (opt.ObjectOverride && item_obj.Valid())
            {
                // Get the reference frame of the currently selected object when overriding
                obj_ref = item_obj.Parent();
                item_obj.Delete();
            }
            if (obj_ref == null || obj_ref.Type() != RoboDK.ITEM_TYPE_FRAME)
            {
                obj_ref = RDK_Get_RobotReference(opt, rdk);
            }

            //make sure we only read the outside part of the file.
            //this only works if there is no robodk file loaded (except for igs and stp)
            if (fullnamepath_temporal.EndsWith("stp", StringComparison.CurrentCultureIgnoreCase)
                || fullnamepath_temporal.EndsWith("step", StringComparison.CurrentCultureIgnoreCase)
                || fullnamepath_temporal.EndsWith("igs", StringComparison.CurrentCultureIgnoreCase)
                || fullnamepath_temporal.EndsWith("iges", StringComparison.CurrentCultureIgnoreCase))
            {
                // This must be called BEFORE AddFile
                rdk.Command("ImportCurvesAndPointsRead", "0");
                rdk.Command("ImportCurvesAndPointsExtract", "0");
            }

            // ShowObjectCurves 1 sends "1" and any other positive value sends "0"; zero or below
            // leaves the RoboDK setting as it is.
            if (opt.ShowObjectCurves > 0)
            {
                rdk.Command("DisplayCurves", opt.ShowObjectCurves == 1 ? "1" : "0");
            }

            RoboDK.Item new_obj = rdk.AddFile(fullnamepath_temporal, obj_ref);
            // The folder is removed right after AddFile, whether or not the load succeeded, so
            // RoboDK must have read the file by then.
            System.IO.Directory.Delete(temporalFolder, true);
            if (!new_obj.Valid())
            {
                message = "Failed to load file: " + fullnamepath_temporal;
                return null;
            }
            message = "File loaded successfully";
            if (show_robodk) { rdk.ShowRoboDK(); }
            return new_obj;
        }
        /// <summary>
        /// Accepts null, which counts as not valid.
        /// </summary>
        public static bool ItemValid(RoboDK.Item itm)
        {
            return itm != null && itm.Valid();
        }
        /// <summary>
        /// Finds or creates the frame that receives imported objects. The order is: the frame named
        /// NameRef (or "Reference SE"); the frame linked to the robot NameRobot; a new frame under
        /// the robot's parent frame; and finally a new frame at the station root.
        /// </summary>
        public static RoboDK.Item RDK_Get_RobotReference(Options opt, RoboDK rdk)
        {
            RoboDK.Item obj_ref = null;

            // Valid the reference frame name
            string obj_ref_name = opt.NameRef.Length > 0 ? opt.NameRef : "Reference SE";
            obj_ref = rdk.getItem(obj_ref_name, RoboDK.ITEM_TYPE_FRAME);
            if (obj_ref.Valid()) { return obj_ref; }

            RoboDK.Item rob = rdk.getItem(opt.NameRobot, RoboDK.ITEM_TYPE_ROBOT);
            if (rob.Valid())
            {
                // Get the reference frame attached to the robot
                obj_ref = rob.getLink(RoboDK.ITEM_TYPE_FRAME);
                if (obj_ref.Valid()) { return obj_ref; }

                // Get the parent which should be the reference frame
                RoboDK.Item obj_ref_parent = rob.Parent();
                // obj_ref here is the robot's invalid link, so the check passes whenever the
                // robot's parent is a valid frame.
                if (obj_ref_parent.Type() == RoboDK.ITEM_TYPE_FRAME && !obj_ref.Valid() && obj_ref_parent.Valid())
                {
                    //assume that the parent of the robot is the reference frame we are looking for.
                    obj_ref = rdk.AddFrame(obj_ref_name, obj_ref_parent);
                    //move the frame into the robot workspace so that we see it straight away after setting it
                    obj_ref.setPose(Mat.transl(500, 500, 0));
                }
            }
            else
            {
                // Try to find a reference frame
                obj_ref = rdk.getItem(obj_ref_name, RoboDK.ITEM_TYPE_FRAME);
                if (obj_ref.Valid()) { return obj_ref; }
            }

            // Reached when the robot has neither a linked frame nor a frame as parent, or when
            // there is no robot and no named frame.
            if (obj_ref == null || !obj_ref.Valid())
            {
                obj_ref = rdk.AddFrame(obj_ref_name);
                // The fallback frame is offset by 1000 along X.
                obj_ref.setPose(Mat.transl(1000, 0, 0));
            }

            return obj_ref;
        }

        /// <summary>
        /// Makes sure the given station file is open in RoboDK. An empty path means the current
        /// station is used; a path already contained in the open station's file path is not loaded
        /// again.
        /// </summary>
        private static bool RDK_LoadProject(RoboDK rdk, string rdk_project_file, ref string message)
        {
            if (rdk_project_file.Length == 0) { return true; }
            if (!rdk.getParam("FILE_OPENSTATION").Contains(rdk_project_file))
            {
                if (!System.IO.File.Exists(rdk_project_file))
                {
                    message = "The RoboDK project file does not exist (" + rdk_project_file + "). Load this project or do not specify a RoboDK project to use the currently open project in RoboDK.";
                    return false;
                }
                // A missing file or a failed load returns false with a message, and Mat_2_RoboDK
                // then stops with STATUS_NEUTRAL.
                RoboDK.Item new_obj = rdk.AddFile(rdk_project_file);
                if (!new_obj.Valid())
                {
                    message = "The RoboDK file (RDK) is not valid. Ignore the RoboDK station parameter or provide the path of a valid file.";
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Sends each matrix in list_mat to RoboDK as points or a curve within one object and
        /// updates its machining project. A non-null inout_object_join makes the data join that
        /// object instead of the one named NameObject.
        /// </summary>
        public static int Mat_2_RoboDK(Options opt, List<Mat> list_mat, ref double status, ref string message, ref RoboDK.Item inout_object_join, bool show_robodk = false)
        {
            RoboDK rdk = new_RoboDK(opt, ref status, ref message);
            if (rdk == null) { return STATUS_ERROR; }
            if (!RDK_LoadProject(rdk, opt.NameRDK, ref message)) { return STATUS_NEUTRAL; }
            bool already_added = false;
            if (inout_object_join != null)
            {
                already_added = true;
            }
            // Without a join target, the object is looked up by NameObject.
            RoboDK.Item obj = inout_object_join != null ? inout_object_join : rdk.getItem(opt.NameObject, RoboDK.ITEM_TYPE_OBJECT);
            RoboDK.Item rob = rdk.getItem(opt.NameRobot, RoboDK.ITEM_TYPE_ROBOT);
            RoboDK.Item ref_frame = opt.NameRef.Length == 0 ? null : rdk.getItem(opt.NameRef, RoboDK.ITEM_TYPE_FRAME);
            RoboDK.Item tool_ptr = opt.NameTool.Length == 0 ? null : rdk.getItem(opt.NameTool, RoboDK.ITEM_TYPE_TOOL);
            RoboDK.Item item_mill = null;
            if (obj.Valid())
            {
                // A machining project already linked to the object supplies the frame and the tool
                // when none are named in the options.
                item_mill = obj.getLink(RoboDK.ITEM_TYPE_MACHINING);
                if (item_mill.Valid())
                {
                    if (ref_frame == null || !ref_frame.Valid()) { ref_frame = item_mill.getLink(RoboDK.ITEM_TYPE_FRAME); }
                    if (tool_ptr == null || !tool_ptr.Valid()) { tool_ptr = item_mill.getLink(RoboDK.ITEM_TYPE_TOOL); }
                }
                else
                {
                    item_mill = null;
                }
                // As a last choice before creating one, the object's parent is used as the frame
                // if it is a frame.
                if (!ItemValid(ref_frame) && ItemValid(obj))
                {
                    RoboDK.Item parent_frame = obj.Parent();
                    if (parent_frame.Type() == RoboDK.ITEM_TYPE_FRAME)
                    {
                        // Use the parent reference frame for the added object
                        ref_frame = parent_frame;
                    }
                }
                // Deleting and nulling obj makes the first AddCurve or AddPoints call below create
                // a new object.
                if (!already_added && opt.ObjectOverride)
                {
                    // Delete the object if we are overriding and ObjectAdd is not selected
                    obj.Delete();
                    obj = null;
                }
            }

            // A frame is only resolved or created when a new object will be made.
            if (!already_added && !ItemValid(ref_frame))
            {
                ref_frame = RDK_Get_RobotReference(opt, rdk);
            }
            // The first matrix creates the object (unless one was joined), and each later matrix
            // is added to that same object.
            foreach (Mat joint_route_m in list_mat)
            {
                if (opt.CreatePoints)
                {
                    obj = rdk.AddPoints(joint_route_m, obj, already_added: already_added);
                }
                else
                {
                    obj = rdk.AddCurve(joint_route_m, obj, already_added: already_added);
                }
                // Name and parent are set once, right after the object is created.
                if (!already_added)
                {
                    // Set the name and reference frame of the new object
                    obj.setName(opt.NameObject);
                    if (ref_frame != null && ref_frame.Valid())
                    {
                        // Set a reference frame
                        obj.setParent(ref_frame);
                    }
                    already_added = true;
                }
            }
            // Any result other than STATUS_OK, including STATUS_NEUTRAL, makes this method return
            // STATUS_ERROR. No NC file is passed, so the machining project is built from the
            // object's curves or points.
            if (UpdateProgram(opt, rdk, rob, ref_frame, tool_ptr, obj, "", item_mill, ref status, ref message) != 1)
            {
                return STATUS_ERROR;
            }
            // The view is only fitted and shown when the whole update succeeded.
            if (show_robodk) { rdk.FitAll(); rdk.ShowRoboDK(); }
            return STATUS_OK;
        }

        /// <summary>
        /// Ensures a machining project for the robot, attaches the object, frame and tool, updates
        /// it, and then simulates, generates or uploads the program depending on UpdateLevel. Below
        /// UPDATE_MINIMUM it only sets a message and returns STATUS_OK.
        /// </summary>
        private static int UpdateProgram(Options opt, RoboDK rdk, RoboDK.Item item_robot, RoboDK.Item item_ref, RoboDK.Item item_tool, RoboDK.Item item_object, string file_nc, RoboDK.Item item_mill, ref double prog_status, ref string message)
        {
            if (opt.UpdateLevel >= StatusUpdate.UPDATE_MINIMUM)
            {
                //Generate the project and update the status
                if ((item_mill == null || !item_mill.Valid()))
                {
                    // The project name is NameProgram or NameObject followed by " Settings". An
                    // existing project with that name is reused; otherwise one is created, which
                    // requires a valid robot.
                    string millname = opt.NameObject + " Settings";
                    if (opt.NameProgram.Length > 0) { millname = opt.NameProgram + " Settings"; }
                    item_mill = rdk.getItem(millname, RoboDK.ITEM_TYPE_MACHINING);
                    if (!ItemValid(item_robot))
                    {
                        message = "There are no robots available in the RoboDK station. Load a robot first by selecting File->Open. If you specify a robot name make sure it exists in the RoboDK station and the name matches the robot name.";
                        return STATUS_NEUTRAL;
                    }

                    if (!item_mill.Valid())
                    {
                        item_mill = rdk.AddMachiningProject(millname, item_robot);
                    }
                }
                if (!item_mill.Valid())
                {
                    message = "Unknown problems adding a curve follow project in RoboDK.";
                    return STATUS_ERROR;
                }

                RoboDK.Item prog = null;
                item_mill.setMachiningParameters(file_nc, item_object, "");
                if (item_ref != null && item_ref.Valid()) { item_mill.setPoseFrame(item_ref); }
                if (item_tool != null && item_tool.Valid()) { item_mill.setPoseTool(item_tool); }
                // Collision checking follows CheckCollisions; the returned value is the program
                // status used below.
                prog_status = item_mill.Update(opt.CheckCollisions ? RoboDK.COLLISION_ON : RoboDK.COLLISION_OFF, 3600, null, -1, -1);
                message = rdk.LAST_STATUS_MESSAGE;
                if (prog_status >= 0)
                {
                    prog = item_mill.getLink(RoboDK.ITEM_TYPE_PROGRAM);
                }
                // A positive status is scaled to a percentage, so 0.85 becomes 85; zero or a
                // negative value means the start point can't be reached.
                prog_status = prog_status > 0 ? 100 * prog_status : prog_status;
                if (prog_status <= 0)
                {
                    message = "Can't simulate or generate programs because the robot can't reach the start point";
                    return STATUS_NEUTRAL;
                }
                // Simulation runs the program; generation and sending both make the program under
                // NameProgram, and sending also uploads it. The message is then taken from
                // RoboDK's last status.
                if (opt.UpdateLevel == StatusUpdate.UPDATE_SIMULATE)
                {
                    //Update and Simulate

                    if (prog_status > 0)
                    {
                        prog.RunProgram();
                    }
                }
                else if (opt.UpdateLevel == StatusUpdate.UPDATE_GENERATE)
                {
                    // Update and generate the program
                    if (prog_status > 0)
                    {
                        prog.MakeProgram(opt.NameProgram);
                        message = rdk.LAST_STATUS_MESSAGE;
                    }

                }
                else if (opt.UpdateLevel == StatusUpdate.UPDATE_SEND)
                {
                    //Update and generate the program
                    if (prog_status > 0)
                    {
                        prog.MakeProgram(opt.NameProgram, RoboDK.RUNMODE_MAKE_ROBOTPROG_AND_UPLOAD);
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
