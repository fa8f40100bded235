using System.Reflection;

#nullable disable
namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public interface IDistanceRange
{
  double TooCloseDistance { get; }

  double InRangeCloseDistance { get; }

  double InRangeFarDistance { get; }

  double TooFarDistance { get; }
}
