/*
 * Four read-only scanner distances, named from too close through in range to too far.
 */
using System.Reflection;

namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public interface IDistanceRange
{
  double TooCloseDistance { get; }

  double InRangeCloseDistance { get; }

  double InRangeFarDistance { get; }

  double TooFarDistance { get; }
}
