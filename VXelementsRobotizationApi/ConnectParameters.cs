/*
 * Holds launch options for Connect, which turns them into switches: ShowTrayIcon false adds -t and
 * SilentMessage true adds -sm. With the defaults (tray shown, messages not silent) no switch is
 * added.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace VXelementsRobotizationApi;

[Obfuscation(Exclude = true)]
public class ConnectParameters
{
  private bool mShowTrayIcon;
  private bool mSilentMessage;

  public ConnectParameters()
  {
    this.mShowTrayIcon = true;
    this.mSilentMessage = false;
  }

  public bool ShowTrayIcon
  {
    [return: MarshalAs(UnmanagedType.U1)] get => this.mShowTrayIcon;
    [param: MarshalAs(UnmanagedType.U1)] set => this.mShowTrayIcon = value;
  }

  public bool SilentMessage
  {
    [return: MarshalAs(UnmanagedType.U1)] get => this.mSilentMessage;
    [param: MarshalAs(UnmanagedType.U1)] set => this.mSilentMessage = value;
  }
}
