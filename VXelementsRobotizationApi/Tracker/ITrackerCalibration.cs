/*
 * Describes a tracker calibration run reached through ITrackerRobotization.Calibration. Start
 * takes a trajectory, a scale bar file, a CTrack index and an integration-mode flag. Each position
 * is answered with AcceptPosition or SkipPosition. Progress shows as CalibrationStep against
 * CalibrationStepCount, and the outcome as CalibrationSuccess and CalibrationValue, with events
 * for start, stop and each step.
 */
using global::VXelementsApi;
using global::VXelementsApi.Tracker;
using global::VXelementsApi.Types;
using System.Reflection;
using System.Runtime.InteropServices;

namespace VXelementsRobotizationApi.Tracker;

[Obfuscation(Exclude = true)]
public interface ITrackerCalibration
{
  VXevent CalibrationStartedEvent { get; }

  VXevent CalibrationStoppedEvent { get; }

  VXevent CalibrationStepDoneEvent { get; }

  bool IsCalibrationStarted { [return: MarshalAs(UnmanagedType.U1)] get; }

  bool CalibrationSuccess { [return: MarshalAs(UnmanagedType.U1)] get; }

  double CalibrationValue { get; }

  int CalibrationStep { get; }

  int CalibrationStepCount { get; }

  void Start(
    ITrackerCalibration.Trajectories Trajectory,
    string ScaleBarFile,
    int CTrackIndex,
    [MarshalAs(UnmanagedType.U1)] bool IntegrationMode);

  void Cancel();

  void AcceptPosition();

  void SkipPosition();

  /// <summary>
  /// Values follow declaration order from zero, so reordering or inserting members changes the
  /// number each name carries.
  /// </summary>
  [Obfuscation(Exclude = true)]
  public enum Trajectories
  {
    Robot_2600,
    Robot_3100,
    Robot_3600,
  }
}
