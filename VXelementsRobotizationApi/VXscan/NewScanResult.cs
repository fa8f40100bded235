/*
 * Outcome codes that IVXscanRobotization.NewScan pairs with scan information.
 */
using System.Reflection;

namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public enum NewScanResult
{
  OK,
  NotReady,
  NotConnectedToProductivityStation,
}
