using System.Reflection;

#nullable disable
namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public delegate void ScanInformationEventHandler(IScanInformation Scan);
