/*
 * Callback signature for one IScanInformation, wrapped by ScanInformationEventInvoker for remote
 * calls.
 */
using System.Reflection;

namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public delegate void ScanInformationEventHandler(IScanInformation Scan);
