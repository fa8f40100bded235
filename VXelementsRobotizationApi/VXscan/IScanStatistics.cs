/*
 * Exposes the current scan rate as a read-only float.
 */
using System.Reflection;

namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public interface IScanStatistics
{
  float ScanRate { get; }
}
