/*
 * Laser mode choices for IVXscanRobotization.LaserMode.
 */
using System.Reflection;

namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public enum LaserMode
{
  MultiLine,
  SingleLine,
}
