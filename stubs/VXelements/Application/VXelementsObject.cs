// Stand-in for the scanner application's published object: one scanner, one tracker, one viewpoint.
// A scan is a state change over time: started (InProgress, a row of points every 100 ms under a
// scanner moving along Y at its standoff distance above the plane Z = 0), stopped (Reconstructing),
// then Available with its points, triangles and positioning targets; each change is raised back to
// the clients' invokers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using VXelementsApi;
using VXelementsApi.Types;
using VXelementsRobotizationApi.Tracker;
using VXelementsRobotizationApi.Viewpoint;
using VXelementsRobotizationApi.VXscan;
using VXelementsAdvancedScanApi.VXscan;

namespace VXelementsStandIn
{
    public class VXelementsObject : MarshalByRefObject, VXelementsRobotizationApi.IVXelements, VXelementsAdvancedScanApi.IVXelements
    {
        private readonly Scanner mScanner;

        public VXelementsObject(int version, bool productivityStation)
        {
            ExecutingApiVersion = version;
            mScanner = new Scanner(productivityStation);
            Viewpoint = new Viewpoint(mScanner);
        }

        public int ExecutingApiVersion { get; }
        public ITrackerRobotization TrackerRobotization { get; } = new Tracker();
        public IVXscanRobotization VXscanRobotization => mScanner;
        public IVXelementsAdvancedScan VXelementsAdvancedScan => mScanner;
        public IViewpoint Viewpoint { get; }
        public bool SilentMessages { get; set; }

        public void NewSession()
        {
            mScanner.ResetScan();
            Console.WriteLine("[VXelements] new session");
        }

        public void ResetProject()
        {
            mScanner.ResetScan();
            Console.WriteLine("[VXelements] project reset");
        }

        /// <summary>A session file: one line "scan ID" per available scan, then its points "x y z".</summary>
        public void SaveSession(string FileName)
        {
            using (StreamWriter writer = new StreamWriter(FileName))
                foreach (Scan scan in mScanner.Scans.Where(s => s.Status == ScanStatus.Available))
                {
                    writer.WriteLine("scan " + scan.UniqueId);
                    foreach (double[] p in scan.Points)
                        writer.WriteLine(string.Join(" ", p.Select(v => v.ToString(CultureInfo.InvariantCulture))));
                }
            Console.WriteLine($"[VXelements] session saved to {FileName}");
        }

        public void LoadSession(string FileName)
        {
            mScanner.ResetScan();
            foreach (string line in File.ReadAllLines(FileName))
            {
                string[] words = line.Split(' ');
                if (words[0] == "scan")
                    mScanner.Scans.Add(new Scan(uint.Parse(words[1])) { Status = ScanStatus.Available });
                else
                    mScanner.Scans.Last().Points.Add(words.Select(w => double.Parse(w, CultureInfo.InvariantCulture)).ToArray());
            }
            mScanner.NextId = mScanner.Scans.Select(s => s.UniqueId).DefaultIfEmpty(0u).Max() + 1;
            Console.WriteLine($"[VXelements] session loaded from {FileName}: {mScanner.Scans.Count} scan(s)");
        }

        public override object InitializeLifetimeService() => null;

        internal static void Raise(Action raise)
        {
            try { raise(); }
            catch (Exception e) { Console.WriteLine("[VXelements] a client's event handler failed: " + e.Message); }
        }

        /// <summary>A detection status image: green when the target is detected, red when not.</summary>
        internal static byte[] StatusImage(bool detected)
        {
            using (Bitmap bitmap = new Bitmap(64, 48))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (MemoryStream stream = new MemoryStream())
            {
                graphics.Clear(detected ? Color.Green : Color.Red);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }

    public class Scan : MarshalByRefObject, IScanInformation, ITriangleModel, IPointsModel
    {
        public const int Columns = 11;
        internal readonly List<double[]> Points = new List<double[]>();

        public Scan(uint id) => UniqueId = id;

        public uint UniqueId { get; }
        public ScanStatus Status { get; internal set; } = ScanStatus.New;
        public object UserData { get; set; }
        internal bool SurfaceScanEnabled = true, PointScanEnabled = true;
        internal ScanMode Mode;

        internal int TriangleCount => SurfaceScanEnabled ? Math.Max(0, Points.Count / Columns - 1) * (Columns - 1) * 2 : 0;

        /// <summary>A scan also travels inside a result passed by value (NewScan's pair), where the client
        /// casts it to nothing: it goes typed by IScanInformation, which the clients have, so that they
        /// can call it without this application's types (Mono would leave the proxy without it).</summary>
        public override System.Runtime.Remoting.ObjRef CreateObjRef(Type requestedType)
        {
            System.Runtime.Remoting.ObjRef reference = base.CreateObjRef(requestedType);
            reference.TypeInfo.TypeName = typeof(IScanInformation).AssemblyQualifiedName;
            return reference;
        }

        /// <summary>Writes the triangles over the grid of points (rows of Columns points) as ASCII STL.</summary>
        internal void SaveStl(string fileName)
        {
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                writer.WriteLine($"solid scan{UniqueId}");
                for (int r = 0; r + 1 < Points.Count / Columns && SurfaceScanEnabled; r++)
                    for (int c = 0; c + 1 < Columns; c++)
                    {
                        int i = r * Columns + c;
                        Facet(writer, Points[i], Points[i + 1], Points[i + Columns]);
                        Facet(writer, Points[i + 1], Points[i + Columns + 1], Points[i + Columns]);
                    }
                writer.WriteLine($"endsolid scan{UniqueId}");
            }
        }

        private static void Facet(StreamWriter writer, params double[][] vertices)
        {
            double[] u = vertices[1].Zip(vertices[0], (a, b) => a - b).ToArray(), v = vertices[2].Zip(vertices[0], (a, b) => a - b).ToArray();
            double[] n = { u[1] * v[2] - u[2] * v[1], u[2] * v[0] - u[0] * v[2], u[0] * v[1] - u[1] * v[0] };
            double length = Math.Sqrt(n.Sum(x => x * x));
            writer.WriteLine(FormattableString.Invariant($"facet normal {n[0] / length} {n[1] / length} {n[2] / length}"));
            writer.WriteLine("outer loop");
            foreach (double[] p in vertices)
                writer.WriteLine(FormattableString.Invariant($"vertex {p[0]} {p[1]} {p[2]}"));
            writer.WriteLine("endloop");
            writer.WriteLine("endfacet");
        }

        public override object InitializeLifetimeService() => null;
    }

    // The results below reach the clients by reference, as the other objects do: a client knows
    // them only by their interfaces.
    public class ScanStatistics : MarshalByRefObject, IScanStatistics
    {
        public ScanStatistics(float rate) => ScanRate = rate;
        public float ScanRate { get; }
        public override object InitializeLifetimeService() => null;
    }

    public class DistanceRange : MarshalByRefObject, IDistanceRange
    {
        public double TooCloseDistance => 200;
        public double InRangeCloseDistance => 250;
        public double InRangeFarDistance => 350;
        public double TooFarDistance => 400;
        public override object InitializeLifetimeService() => null;
    }

    /// <summary>A positioning target at a point of the plane (mm).</summary>
    public class PositioningTarget : MarshalByRefObject, IPositioningTargets
    {
        internal readonly double X, Y;
        public PositioningTarget(double x, double y) { X = x; Y = y; }
        public override object InitializeLifetimeService() => null;
    }

    public class Scanner : MarshalByRefObject, IVXscanRobotization, IVXelementsAdvancedScan
    {
        private const double Standoff = 300, Step = 2;
        private readonly bool mProductivityStation;
        internal readonly List<Scan> Scans = new List<Scan>();
        private readonly List<PositioningTarget> mTargets = new List<PositioningTarget>();
        private Scan mCurrent;
        private Timer mTimer;
        internal uint NextId = 1;
        private int mRow;

        public Scanner(bool productivityStation) => mProductivityStation = productivityStation;

        public VXevent ScannerPoseChangedEvent { get; } = new VXevent();
        public VXevent ScanDataReadyEvent { get; } = new VXevent();
        public ScanInformationEvent ScanChangedWithInformationEvent { get; } = new ScanInformationEvent();
        public VXevent ScannerDetectionStatusChangedEvent { get; } = new VXevent();
        public bool IsScannerPoseSupported => true;
        public bool IsScannerPoseAvailable => mCurrent != null;
        public bool IsHighResolutionSupported => true;
        public bool HighResolutionEnabled { get; set; }
        public bool IsSoftwareTriggerSupported => true;
        public bool IsLaserModeSupported => true;
        public ICalibration Calibration { get; } = new Calibration(6);
        public TriggerMode TriggerMode { get; set; }
        public bool SoftwareTrigger { get; set; }
        public LaserMode LaserMode { get; set; }
        public IPose3d ScannerPose { get; private set; } = new Pose3d(0, 0, Standoff, 180, 0, 0);
        public double? StandoffDistance => mCurrent != null ? Standoff : (double?)null;
        public IDistanceRange DistanceRange { get; } = new DistanceRange();
        public bool ScanPreview { get; set; }
        public bool ScanPositioningTargetsOnly { get; set; }
        public bool IsScanPositioningTargetsOnlySupported => true;
        public bool IsSurfaceOptimizationSupported => true;
        public bool IsPositioningTargetModelOptimizationSupported => true;
        public bool get_IsScanAvailable(IScanInformation Scan) => Scan.Status == ScanStatus.Available;
        public bool get_SurfaceScanEnabled(IScanInformation Scan) => ((Scan) Scan).SurfaceScanEnabled;
        public void set_SurfaceScanEnabled(IScanInformation Scan, bool Enabled) => ((Scan) Scan).SurfaceScanEnabled = Enabled;
        public bool get_PointScanEnabled(IScanInformation Scan) => ((Scan) Scan).PointScanEnabled;
        public void set_PointScanEnabled(IScanInformation Scan, bool Enabled) => ((Scan) Scan).PointScanEnabled = Enabled;
        public ScanMode get_ScanMode(IScanInformation Scan) => ((Scan) Scan).Mode;
        public void set_ScanMode(IScanInformation Scan, ScanMode Mode) => ((Scan) Scan).Mode = Mode;
        public ITriangleModel get_TriangleModel(IScanInformation Scan) => (Scan) Scan;
        [System.Runtime.CompilerServices.IndexerName("PointsModel")]
        public IPointsModel this[IScanInformation Scan] => (Scan) Scan;
        public byte[] ScannerDetectionStatusImage => VXelementsObject.StatusImage(mCurrent != null);
        public Point ScanWindowLocation { get; set; }
        public Size ScanWindowSize { get; set; } = new Size(800, 600);
        public IScanStatistics ScanStatistics => new ScanStatistics(mCurrent != null ? 10 * Scan.Columns : 0);
        public bool AutomaticDiagnosticMode { get; set; }
        public bool IsScanWindowVisible { get; private set; }
        public IPositioningTargets[] Targets { get { lock (this) return mTargets.ToArray<IPositioningTargets>(); } }

        public void HideScanWindow()
        {
            IsScanWindowVisible = false;
            Console.WriteLine("[VXelements] scan window hidden");
        }

        public void ShowCalibrationWindow() => Console.WriteLine("[VXelements] calibration window shown");

        public void StartScan() => StartScanSync();

        public StartScanResult StartScanSync()
        {
            lock (this)
            {
                if (mCurrent != null || Calibration.IsCalibrationStarted)
                    return StartScanResult.NotReady;
                mCurrent = Scans.FirstOrDefault(s => s.Status == ScanStatus.New) ?? new Scan(NextId++);
                if (!Scans.Contains(mCurrent))
                    Scans.Add(mCurrent);
                mCurrent.Status = ScanStatus.InProgress;
                mRow = 0;
                IsScanWindowVisible = true;
            }
            Console.WriteLine($"[VXelements] scan {mCurrent.UniqueId} started; scan window at {ScanWindowLocation}, size {ScanWindowSize}");
            Scan scan = mCurrent;
            VXelementsObject.Raise(() => ScanChangedWithInformationEvent.Raise(scan));
            VXelementsObject.Raise(ScannerDetectionStatusChangedEvent.Raise);
            mTimer = new Timer(_ => Acquire(scan), null, 100, 100);
            return StartScanResult.OK;
        }

        /// <summary>One acquisition: the scanner moves one step along Y and sees a row of the plane under it.</summary>
        private void Acquire(Scan scan)
        {
            lock (this)
            {
                if (mCurrent != scan || (TriggerMode == TriggerMode.Software && !SoftwareTrigger))
                    return;
                double y = mRow++ * Step;
                ScannerPose = new Pose3d(0, y, Standoff, 180, 0, 0);
                for (int c = 0; c < Scan.Columns && !ScanPositioningTargetsOnly; c++)
                    scan.Points.Add(new[] { (c - Scan.Columns / 2) * Step, y, 0 });
                // a target already known (from an earlier scan) is not added again
                if (mRow % 5 == 1 && !mTargets.Any(t => t.X == Scan.Columns * Step && t.Y == y))
                    mTargets.Add(new PositioningTarget(Scan.Columns * Step, y));
            }
            VXelementsObject.Raise(ScannerPoseChangedEvent.Raise);
        }

        public void StopScan() => StopScanSync();

        public StopScanResult StopScanSync()
        {
            Scan scan;
            lock (this)
            {
                scan = mCurrent;
                if (scan == null)
                    return StopScanResult.NotReady;
                mTimer.Dispose();
                mCurrent = null;
                scan.Status = ScanStatus.Reconstructing;
            }
            VXelementsObject.Raise(() => ScanChangedWithInformationEvent.Raise(scan));
            VXelementsObject.Raise(ScannerDetectionStatusChangedEvent.Raise);
            Thread.Sleep(200);
            scan.Status = scan.Points.Count > 0 ? ScanStatus.Available : ScanStatus.Lost;
            Console.WriteLine($"[VXelements] scan {scan.UniqueId} {scan.Status.ToString().ToLower()}: {scan.Points.Count} points, {scan.TriangleCount} triangles");
            VXelementsObject.Raise(() => ScanChangedWithInformationEvent.Raise(scan));
            if (scan.Status != ScanStatus.Available)
                return StopScanResult.NotReady;
            VXelementsObject.Raise(ScanDataReadyEvent.Raise);
            return StopScanResult.OK;
        }

        public void ResetScan()
        {
            StopScanSync();
            lock (this)
            {
                Scans.Clear();
                mTargets.Clear();
            }
        }

        public bool OptimizeSurface(IScanInformation Scan) => Scan.Status == ScanStatus.Available && ((Scan) Scan).SurfaceScanEnabled;

        public bool OptimizeSurface() => Scans.Any(OptimizeSurface);

        public bool OptimizePositioningTargetModel() => Targets.Length >= 3;

        public KeyValuePair<NewScanResult, IScanInformation> NewScan()
        {
            lock (this)
            {
                if (!mProductivityStation)
                    return new KeyValuePair<NewScanResult, IScanInformation>(NewScanResult.NotConnectedToProductivityStation, null);
                if (mCurrent != null)
                    return new KeyValuePair<NewScanResult, IScanInformation>(NewScanResult.NotReady, null);
                Scan scan = new Scan(NextId++);
                Scans.Add(scan);
                return new KeyValuePair<NewScanResult, IScanInformation>(NewScanResult.OK, scan);
            }
        }

        public void SaveTriangleModel(IScanInformation Scan, string FileName, FileFormat FileFormat)
        {
            if (Scan.Status != ScanStatus.Available)
                throw new InvalidOperationException($"scan {Scan.UniqueId} is not available");
            ((Scan) Scan).SaveStl(FileName);
            Console.WriteLine($"[VXelements] scan {Scan.UniqueId} saved to {FileName}");
        }

        public override object InitializeLifetimeService() => null;
    }

    /// <summary>A calibration run: positions are accepted or skipped one step at a time; it succeeds when
    /// at least half of them were accepted, and its value is the share accepted.</summary>
    public class Calibration : MarshalByRefObject, ICalibration, ITrackerCalibration
    {
        private int mAccepted;

        public Calibration(int stepCount) => CalibrationStepCount = stepCount;

        public VXevent CalibrationStartedEvent { get; } = new VXevent();
        public VXevent CalibrationStoppedEvent { get; } = new VXevent();
        public VXevent CalibrationStepDoneEvent { get; } = new VXevent();
        public VXevent CalibrationTargetPoseChangedEvent { get; } = new VXevent();
        public bool IsCalibrationStarted { get; private set; }
        public bool IsCalibrationTargetPoseSupported => true;
        public int CalibrationStep { get; private set; }
        public int CalibrationStepCount { get; }
        public IPose3d CalibrationTargetPose => new Pose3d(0, 0, 0, 0, 0, 360.0 * CalibrationStep / CalibrationStepCount);
        public bool CalibrationSuccess { get; private set; }
        public double CalibrationValue { get; private set; }

        public void Start(bool IntegrationMode, ICalibration.Trajectories Trajectory) => Begin(Trajectory.ToString());

        public void Start() => Begin(default(ICalibration.Trajectories).ToString());

        public void Start(ITrackerCalibration.Trajectories Trajectory, string ScaleBarFile, int CTrackIndex, bool IntegrationMode)
        {
            if (!File.Exists(ScaleBarFile))
                throw new FileNotFoundException("scale bar file not found", ScaleBarFile);
            Begin($"{Trajectory}, tracker {CTrackIndex}");
        }

        [Obsolete("Method is deprecated", true)]
        public void Optimize() => throw new NotSupportedException("Optimize is deprecated");

        private void Begin(string trajectory)
        {
            IsCalibrationStarted = true;
            CalibrationStep = mAccepted = 0;
            CalibrationSuccess = false;
            Console.WriteLine($"[VXelements] calibration started ({trajectory})");
            VXelementsObject.Raise(CalibrationStartedEvent.Raise);
        }

        public void Cancel() => End(false);

        public void AcceptScannerPosition() => Next(true);

        public void SkipScannerPosition() => Next(false);

        public void AcceptPosition() => Next(true);

        public void SkipPosition() => Next(false);

        private void Next(bool accepted)
        {
            if (!IsCalibrationStarted)
                return;
            mAccepted += accepted ? 1 : 0;
            CalibrationStep++;
            VXelementsObject.Raise(CalibrationStepDoneEvent.Raise);
            if (CalibrationStep < CalibrationStepCount)
                VXelementsObject.Raise(CalibrationTargetPoseChangedEvent.Raise);
            else
                End(2 * mAccepted >= CalibrationStepCount);
        }

        private void End(bool success)
        {
            if (!IsCalibrationStarted)
                return;
            IsCalibrationStarted = false;
            CalibrationSuccess = success;
            CalibrationValue = (double) mAccepted / CalibrationStepCount;
            Console.WriteLine($"[VXelements] calibration {(success ? "succeeded" : "failed")} after {CalibrationStep} step(s)");
            VXelementsObject.Raise(CalibrationStoppedEvent.Raise);
        }

        public override object InitializeLifetimeService() => null;
    }

    public class Tracker : MarshalByRefObject, ITrackerRobotization
    {
        public ITrackerCalibration Calibration { get; } = new Calibration(8);
        public int CTrackCount => 1;
        public byte[] ReferentialDetectionStatusImage => VXelementsObject.StatusImage(true);
        [System.Runtime.CompilerServices.IndexerName("TrackerPose")]
        public IPose3d this[int Index] => Index >= 0 && Index < CTrackCount ? new Pose3d(0, -2000, 1000, 0, 0, 0) : throw new ArgumentOutOfRangeException(nameof(Index));
        public bool IsPhotogrammetryStarted { get; private set; }

        public void StartPhotogrammetry(string StartingModelPath)
        {
            IsPhotogrammetryStarted = true;
            Console.WriteLine($"[VXelements] photogrammetry started from '{StartingModelPath}'");
        }

        public bool StopPhotogrammetry()
        {
            bool started = IsPhotogrammetryStarted;
            IsPhotogrammetryStarted = false;
            Console.WriteLine("[VXelements] photogrammetry stopped");
            return started;
        }

        public override object InitializeLifetimeService() => null;
    }

    public class Viewpoint : MarshalByRefObject, IViewpoint
    {
        private readonly Scanner mScanner;
        private IPose3d mView = new Pose3d(0, 0, 0, 0, 0, 0);
        private double mDistance = 500;

        public Viewpoint(Scanner scanner) => mScanner = scanner;

        public IPose3d View { get => mView; set { if (!IsViewpointLocked) mView = value; } }
        public double Distance { get => mDistance; set { if (!IsZoomLocked) mDistance = value; } }
        public bool IsZoomLocked { get; set; }
        public bool IsViewpointLocked { get; set; }

        /// <summary>Looks along the view's axis (rotations in degrees about X, Y, Z).</summary>
        public void SetPredefinedView(PredefinedViews View)
        {
            double[][] rotations = { new double[] { 0, 90, 0 }, new double[] { 0, -90, 0 }, new double[] { -90, 0, 0 }, new double[] { 90, 0, 0 }, new double[] { 0, 0, 0 }, new double[] { 180, 0, 0 }, new double[] { -54.7356, 0, 45 } };
            double[] r = rotations[(int) View];
            this.View = new Pose3d(0, 0, 0, r[0], r[1], r[2]);
        }

        /// <summary>Moves the viewpoint back far enough to see every scanned point (500 for an empty scene).</summary>
        public void FitViewToScreen()
        {
            double[][] points = mScanner.Scans.SelectMany(s => s.Points).ToArray();
            Distance = points.Length == 0 ? 500 : 2 * points.Max(p => Math.Sqrt(p.Sum(x => x * x)));
        }

        public override object InitializeLifetimeService() => null;
    }
}
