using System.Reflection;

#nullable disable
namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public enum NewScanResult
{
  OK,
  NotReady,
  NotConnectedToProductivityStation,
}
