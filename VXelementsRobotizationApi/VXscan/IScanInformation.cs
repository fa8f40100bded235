/*
 * Identifies one scan by id and status and lets callers attach their own UserData.
 */
using System.Reflection;

namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public interface IScanInformation
{
  uint UniqueId { get; }

  ScanStatus Status { get; }

  object UserData { get; set; }
}
