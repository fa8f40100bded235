// Example for the scanner client libraries against the scanner-application stand-in: starts the
// application from its build folder, connects, runs a scan, saves its model (006) or counts its
// positioning targets (010), prints what came back, then closes the application (the process it
// started) and shows the client's Disconnected event.
//   MONO_IOMAP=all mono VXelementsExample.exe robotization|advancedscan [model.stl]
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using VXelementsApi;
using VXelementsApi.Types;
using VXelementsRobotizationApi.VXscan;

internal static class Example
{
    private static void Main(string[] args)
    {
        ManualResetEvent disconnected = new ManualResetEvent(false);
        Process application = ScannerApplication.Start("../Application");
        if (args.Length > 0 && args[0] == "advancedscan")
        {
            VXelementsAdvancedScanApi.ApiManager.Disconnected += () => disconnected.Set();
            VXelementsAdvancedScanApi.ApiManager.Connect(false, false, false, "Example");
            var scan = VXelementsAdvancedScanApi.ApiManager.VXelements.VXelementsAdvancedScan;
            scan.ScanDataReadyEvent.Add(new VXeventInvoker(() => Console.WriteLine("scan data ready")));
            scan.StartScan();
            Thread.Sleep(1000);
            scan.StopScan();
            Console.WriteLine($"scan window visible: {scan.IsScanWindowVisible}");
            Console.WriteLine($"{scan.Targets.Length} positioning targets");
            scan.HideScanWindow();
        }
        else
        {
            VXelementsRobotizationApi.ApiManager.Disconnected += () => disconnected.Set();
            VXelementsRobotizationApi.ApiManager.Connect();
            var vx = VXelementsRobotizationApi.ApiManager.VXelements;
            Console.WriteLine($"connected, API version {vx.ExecutingApiVersion}");
            IVXscanRobotization scanner = vx.VXscanRobotization;
            IScanInformation last = null;
            scanner.ScanChangedWithInformationEvent.Add(new ScanInformationEventInvoker(scan =>
            {
                Console.WriteLine($"scan {scan.UniqueId}: {scan.Status}");
                last = scan;
            }));
            Console.WriteLine($"start: {scanner.StartScanSync()}, standoff {scanner.StandoffDistance} mm");
            IDistanceRange range = scanner.DistanceRange;
            Console.WriteLine($"in range from {range.InRangeCloseDistance} to {range.InRangeFarDistance} mm");
            Thread.Sleep(1000);
            Console.WriteLine($"scan rate {scanner.ScanStatistics.ScanRate}");
            Console.WriteLine($"scanner pose {scanner.ScannerPose}");
            Console.WriteLine($"stop: {scanner.StopScanSync()}");
            string file = Path.GetFullPath(args.Length > 1 ? args[1] : "model.stl");
            scanner.SaveTriangleModel(last, file, FileFormat.Stl);
            Console.WriteLine($"{File.ReadLines(file).Count(l => l == "endfacet")} triangles in {file} ({new FileInfo(file).Length} bytes)");
        }
        ScannerApplication.Stop(application);
        Console.WriteLine(disconnected.WaitOne(5000) ? "disconnected" : "still connected");
    }
}
