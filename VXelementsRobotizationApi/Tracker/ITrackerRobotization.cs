/*
 * Adds robot-oriented members to ITracker: a calibration sub-interface, a CTrack count with
 * per-index poses, a status image as raw bytes, and photogrammetry start and stop.
 */
using global::VXelementsApi.Tracker;
using global::VXelementsApi.Types;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VXelementsRobotizationApi.Tracker;

[Obfuscation(Exclude = true)]
public interface ITrackerRobotization : ITracker
{
  ITrackerCalibration Calibration { get; }

  int CTrackCount { get; }

  byte[] ReferentialDetectionStatusImage { get; }

  /// <summary>
  /// IndexerName exposes the indexer to other .NET languages as TrackerPose instead of the default
  /// name Item.
  /// </summary>
  [IndexerName("TrackerPose")]
  IPose3d this[int Index] { get; }

  bool IsPhotogrammetryStarted { [return: MarshalAs(UnmanagedType.U1)] get; }

  void StartPhotogrammetry(string StartingModelPath);

  [return: MarshalAs(UnmanagedType.U1)]
  bool StopPhotogrammetry();
}
