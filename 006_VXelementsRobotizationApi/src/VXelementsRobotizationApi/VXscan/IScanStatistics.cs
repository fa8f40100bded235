using System.Reflection;

#nullable disable
namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public interface IScanStatistics
{
  float ScanRate { get; }
}
