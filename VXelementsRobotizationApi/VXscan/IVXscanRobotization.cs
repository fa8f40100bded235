/*
 * Extends the base scanner interface for robot control. It adds pose and detection events,
 * trigger, laser and resolution settings with matching Is...Supported flags, and scan window
 * placement. It also adds scan start, stop, reset and optimization calls. Per-scan settings and
 * models are addressed by the IScanInformation values that NewScan returns.
 */
using global::VXelementsApi;
using global::VXelementsApi.Types;
using global::VXelementsApi.VXscan;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public interface IVXscanRobotization : global::VXelementsApi.VXscan.IVXscan
{
  VXevent ScannerPoseChangedEvent { get; }

  VXevent ScanDataReadyEvent { get; }

  ScanInformationEvent ScanChangedWithInformationEvent { get; }

  VXevent ScannerDetectionStatusChangedEvent { get; }

  bool IsScannerPoseSupported { [return: MarshalAs(UnmanagedType.U1)] get; }

  bool IsScannerPoseAvailable { [return: MarshalAs(UnmanagedType.U1)] get; }

  bool IsHighResolutionSupported { [return: MarshalAs(UnmanagedType.U1)] get; }

  bool HighResolutionEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

  bool IsSoftwareTriggerSupported { [return: MarshalAs(UnmanagedType.U1)] get; }

  bool IsLaserModeSupported { [return: MarshalAs(UnmanagedType.U1)] get; }

  ICalibration Calibration { get; }

  TriggerMode TriggerMode { get; set; }

  bool SoftwareTrigger { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

  LaserMode LaserMode { get; set; }

  IPose3d ScannerPose { get; }

  /// <summary>
  /// Nullable, so callers must handle the case where no standoff value is present.
  /// </summary>
  double? StandoffDistance { get; }

  IDistanceRange DistanceRange { get; }

  bool ScanPreview { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

  bool ScanPositioningTargetsOnly { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

  bool IsScanPositioningTargetsOnlySupported { [return: MarshalAs(UnmanagedType.U1)] get; }

  bool IsSurfaceOptimizationSupported { [return: MarshalAs(UnmanagedType.U1)] get; }

  bool IsPositioningTargetModelOptimizationSupported { [return: MarshalAs(UnmanagedType.U1)] get; }

  /// <summary>
  /// Per-scan settings are written as explicit get_/set_ methods because a C# property can take a
  /// parameter only as an indexer.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  bool get_IsScanAvailable(IScanInformation Scan);

  [return: MarshalAs(UnmanagedType.U1)]
  bool get_SurfaceScanEnabled(IScanInformation Scan);

  void set_SurfaceScanEnabled(
    IScanInformation Scan,
    [MarshalAs(UnmanagedType.U1)] bool Enabled);

  [return: MarshalAs(UnmanagedType.U1)]
  bool get_PointScanEnabled(IScanInformation Scan);

  void set_PointScanEnabled(
    IScanInformation Scan,
    [MarshalAs(UnmanagedType.U1)] bool Enabled);

  ScanMode get_ScanMode(IScanInformation Scan);

  void set_ScanMode(IScanInformation Scan, ScanMode Mode);

  ITriangleModel get_TriangleModel(IScanInformation Scan);

  /// <summary>
  /// The only indexer returns a scan's points model and is exposed to other languages under the
  /// name PointsModel.
  /// </summary>
  [IndexerName("PointsModel")]
  IPointsModel this[IScanInformation Scan] { get; }

  byte[] ScannerDetectionStatusImage { get; }

  Point ScanWindowLocation { get; set; }

  Size ScanWindowSize { get; set; }

  IScanStatistics ScanStatistics { get; }

  bool AutomaticDiagnosticMode { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

  void HideScanWindow();

  void StartScan();

  /// <summary>
  /// StartScan returns nothing, while StartScanSync returns a StartScanResult; StopScan and
  /// StopScanSync pair the same way.
  /// </summary>
  StartScanResult StartScanSync();

  void StopScan();

  StopScanResult StopScanSync();

  void ResetScan();

  /// <summary>
  /// One overload targets a given scan and the other takes no scan; both report the outcome as a
  /// bool.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  bool OptimizeSurface(IScanInformation Scan);

  [return: MarshalAs(UnmanagedType.U1)]
  bool OptimizeSurface();

  [return: MarshalAs(UnmanagedType.U1)]
  bool OptimizePositioningTargetModel();

  /// <summary>
  /// Pairs the outcome code with the new scan's information, so callers check the key before using
  /// the value.
  /// </summary>
  KeyValuePair<NewScanResult, IScanInformation> NewScan();

  void SaveTriangleModel(
    IScanInformation Scan,
    string FileName,
    FileFormat FileFormat);
}
