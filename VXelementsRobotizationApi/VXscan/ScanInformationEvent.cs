using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace VXelementsRobotizationApi.VXscan;

/// <summary>
/// The scanner application's scan-changed event, living on the server: callers add their
/// ScanInformationEventInvoker, and each is called with the scan that changed.
/// </summary>
[Obfuscation(Exclude = true)]
public class ScanInformationEvent : MarshalByRefObject
{
  private readonly List<ScanInformationEventInvoker> mInvokers = new List<ScanInformationEventInvoker>();

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void Add(ScanInformationEventInvoker Invoker) => this.mInvokers.Add(Invoker);

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void Remove(ScanInformationEventInvoker Invoker) => this.mInvokers.Remove(Invoker);

  public void Raise(IScanInformation Scan)
  {
    ScanInformationEventInvoker[] invokers;
    lock (this)
      invokers = this.mInvokers.ToArray();
    foreach (ScanInformationEventInvoker invoker in invokers)
      invoker.op_FunctionCall(Scan);
  }

  public override object InitializeLifetimeService() => null;
}
