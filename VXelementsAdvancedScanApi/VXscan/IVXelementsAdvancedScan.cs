/*
 * Adds scan control, scan window placement and visibility, a scan-data-ready event and positioning
 * targets to the base scan interface.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using VXelementsApi;
using VXelementsApi.Types;
using VXelementsApi.VXscan;

namespace VXelementsAdvancedScanApi.VXscan
{
    [Obfuscation(Exclude = true)]
    public interface IVXelementsAdvancedScan : IVXscan
    {
        // Methods

        void  HideScanWindow();

        void  StartScan();

        void  StopScan();

        void  ResetScan();

        void ShowCalibrationWindow();


        // Properties

        VXevent    ScanDataReadyEvent { get; }

        /// <summary>
        /// Marshalled as a one-byte boolean for unmanaged callers.
        /// </summary>
        Boolean    IsScanWindowVisible { [return: MarshalAs(UnmanagedType.U1)] get;  }

        Point     ScanWindowLocation { get;  set; }

        Size      ScanWindowSize  { get; set; }

        IPositioningTargets[] Targets {get;}
    }
}
