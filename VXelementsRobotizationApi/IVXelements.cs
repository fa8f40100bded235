/*
 * Extends the base API interface with tracker and scanner robotization sub-interfaces, a
 * viewpoint, a silent-messages flag and session calls. ApiManager types its remote proxy as this
 * interface.
 */
using global::VXelementsApi;
using global::VXelementsRobotizationApi.Tracker;
using global::VXelementsRobotizationApi.VXscan;
using System.Reflection;
using System.Runtime.InteropServices;

namespace VXelementsRobotizationApi;

[Obfuscation(Exclude = true)]
public interface IVXelements : VXelementsApi.IVXelements
{
  ITrackerRobotization TrackerRobotization { get; }

  IVXscanRobotization VXscanRobotization { get; }

  Viewpoint.IViewpoint Viewpoint { get; }

  bool SilentMessages { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

  void NewSession();

  void ResetProject();

  void SaveSession(string FileName);

  void LoadSession(string FileName);
}
