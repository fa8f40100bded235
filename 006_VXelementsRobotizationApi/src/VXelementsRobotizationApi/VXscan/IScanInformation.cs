using System.Reflection;

#nullable disable
namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public interface IScanInformation
{
  uint UniqueId { get; }

  ScanStatus Status { get; }

  object UserData { get; set; }
}
