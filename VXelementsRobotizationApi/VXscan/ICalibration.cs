/*
 * Describes a scanner calibration run reached through IVXscanRobotization.Calibration. It is
 * started with or without an integration mode and trajectory, and each scanner position is
 * answered with AcceptScannerPosition or SkipScannerPosition. Progress, target pose, success and
 * value are exposed as properties with matching events. CalibrationTargetPose is paired with
 * IsCalibrationTargetPoseSupported.
 */
using global::VXelementsApi;
using global::VXelementsApi.Types;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public interface ICalibration
{
  VXevent CalibrationStartedEvent { get; }

  VXevent CalibrationStoppedEvent { get; }

  VXevent CalibrationStepDoneEvent { get; }

  VXevent CalibrationTargetPoseChangedEvent { get; }

  bool IsCalibrationStarted { [return: MarshalAs(UnmanagedType.U1)] get; }

  bool IsCalibrationTargetPoseSupported { [return: MarshalAs(UnmanagedType.U1)] get; }

  int CalibrationStep { get; }

  int CalibrationStepCount { get; }

  IPose3d CalibrationTargetPose { get; }

  bool CalibrationSuccess { [return: MarshalAs(UnmanagedType.U1)] get; }

  double CalibrationValue { get; }

  void Start(
    [MarshalAs(UnmanagedType.U1)] bool IntegrationMode,
    ICalibration.Trajectories Trajectory);

  void Start();

  /// <summary>
  /// The true flag turns any call into a compile error instead of a warning, yet implementations
  /// must still provide the member.
  /// </summary>
  [Obsolete("Method is deprecated", true)]
  void Optimize();

  void Cancel();

  void AcceptScannerPosition();

  void SkipScannerPosition();

  /// <summary>
  /// Values follow declaration order from zero, so reordering or inserting members changes the
  /// number each name carries.
  /// </summary>
  [Obfuscation(Exclude = true)]
  public enum Trajectories
  {
    Default90Degrees,
    Default0Degrees,
    Default90DegreesV2,
    Default0DegreesV2,
    CubeRV1,
  }
}
