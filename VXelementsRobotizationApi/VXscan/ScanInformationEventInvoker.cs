/*
 * Wraps a ScanInformationEventHandler in a MarshalByRefObject so a remote process can hold a
 * reference and call op_FunctionCall. That call forwards the scan to every handler subscribed in
 * this process. InitializeLifetimeService returns null, which gives an unlimited remoting lease so
 * the reference does not expire.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;

namespace VXelementsRobotizationApi.VXscan;

[Obfuscation(Exclude = true)]
public class ScanInformationEventInvoker : MarshalByRefObject
{
  private ScanInformationEventHandler mHandler;

  public ScanInformationEventInvoker(ScanInformationEventHandler EventHandler)
  {
    this.Handler += EventHandler;
  }

  public event ScanInformationEventHandler Handler
  {
    [MethodImpl(MethodImplOptions.Synchronized)] add => this.mHandler += value;
    [MethodImpl(MethodImplOptions.Synchronized)] remove => this.mHandler -= value;
  }

  protected void raise_Handler(IScanInformation value0)
  {
    // Reads the delegate into a local so a concurrent remove cannot leave a null delegate between
    // the check and the call.
    ScanInformationEventHandler handler = this.mHandler;
    if (handler == null)
      return;
    handler(value0);
  }

  public void op_FunctionCall(IScanInformation Scan)
  {
    this.raise_Handler(Scan);
  }

  public override object InitializeLifetimeService() => null;
}
