/*
 * Starts the scanner application as a separate process for each test and connects one of the two
 * client libraries to it. The tests check scanning, events and the error causes each library
 * gives. The Kept fields restore the registry keys the tests change, and Dispose also deletes the
 * socket files the clients named after this process. WithApplication stops the process even when
 * the body fails, then waits up to five seconds for the clients to notice the loss.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using VXelementsApi;
using VXelementsApi.Types;
using VXelementsRobotizationApi.VXscan;
using Xunit;
using Robotization = VXelementsRobotizationApi.ApiManager;
using AdvancedScan = VXelementsAdvancedScanApi.ApiManager;

namespace Tests
{
    /// <summary>006 and 010 connected to the scanner-application stand-in, started first as a user would;
    /// the tests' folder holds the libraries only, as a client's would.</summary>
    public class VXelementsTests : IDisposable
    {
        // where the application marks itself installed, and the productivity station's options
        readonly Kept[] _keys =
        {
            Kept.Key(Registry.LocalMachine, @"Software\Zennofen\VXelements"),
            Kept.Key(Registry.LocalMachine, @"Software\Zennofen\Dispatcher"),
            Kept.Key(Registry.CurrentUser, @"Software\Zennofen\Dispatcher\Options")
        };

        public void Dispose()
        {
            foreach (Kept key in _keys)
                key.Dispose();
            // the clients' IPC channels (Unix sockets) named after this process
            foreach (string client in new[] { "VXelementsApiClient", "VXelementsDispatcherClient" })
                File.Delete(Path.Combine(Path.GetTempPath(), client + Process.GetCurrentProcess().Id));
        }

        /// <summary>Runs the body with the application started, then closes it and waits for the clients to notice.</summary>
        static void WithApplication(Action body, params string[] args)
        {
            Process application = ScannerApplication.Start("../stubs/VXelements/Application", args);
            try { body(); }
            finally
            {
                ScannerApplication.Stop(application);
                // Up to 50 sleeps of 100 ms, five seconds in all; both libraries are polled, since
                // a test may have used either one.
                for (int i = 0; i < 50 && (Robotization.IsConnected || AdvancedScan.IsConnected); i++)
                    Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The exception message holds the cause's enum name, so parsing it gives the cause;
        /// Assert.Throws fails the test if nothing is thrown.
        /// </summary>
        static VXelementsException.Cause Cause(Action action) =>
            (VXelementsException.Cause)Enum.Parse(typeof(VXelementsException.Cause), Assert.Throws<VXelementsException>(action).Message);

        [Fact]
        public void Robotization_scans_raises_the_scan_changes_gives_its_results_saves_the_model_and_reports_the_disconnection()
        {
            string file = Path.Combine(Path.GetTempPath(), "vx-" + Guid.NewGuid().ToString("N") + ".stl");
            var statuses = new List<ScanStatus>();
            IScanInformation scan = null;
            var disconnected = new ManualResetEvent(false);
            // The handler is added before the application starts, and its event is awaited only
            // after WithApplication has stopped the process.
            Robotization.Disconnected += () => disconnected.Set();
            WithApplication(() =>
            {
                Robotization.Connect(new VXelementsRobotizationApi.ConnectParameters { SilentMessage = true });
                IVXscanRobotization scanner = Robotization.VXelements.VXscanRobotization;
                // scan keeps the last information raised, which is the model saved below.
                scanner.ScanChangedWithInformationEvent.Add(new ScanInformationEventInvoker(s => { statuses.Add(s.Status); scan = s; }));
                Assert.Equal(StartScanResult.OK, scanner.StartScanSync());
                Assert.Equal(250, scanner.DistanceRange.InRangeCloseDistance);
                // The scan runs 600 ms before the statistics are read, so the rate is expected to
                // be nonzero.
                Thread.Sleep(600);
                Assert.NotEqual(0, scanner.ScanStatistics.ScanRate);
                Assert.Equal(StopScanResult.OK, scanner.StopScanSync());
                scanner.SaveTriangleModel(scan, file, FileFormat.Stl);
                Assert.Equal(new[] { ScanStatus.InProgress, ScanStatus.Reconstructing, ScanStatus.Available }, statuses.ToArray());
                Assert.StartsWith("solid scan" + scan.UniqueId, File.ReadAllText(file));
                Assert.NotEmpty(Regex.Matches(File.ReadAllText(file), "endfacet"));
            });
            File.Delete(file);
            // The disconnection event must fire within five seconds; after it, reading VXelements
            // throws NoConnection.
            Assert.True(disconnected.WaitOne(5000));
            Assert.Equal(VXelementsException.Cause.NoConnection, Cause(() => _ = Robotization.VXelements));
        }

        [Fact]
        public void AdvancedScan_connects_scans_and_raises_data_ready()
        {
            var ready = new ManualResetEvent(false);
            WithApplication(() =>
            {
                AdvancedScan.Connect(false, true, false, "Tests");
                var scan = AdvancedScan.VXelements.VXelementsAdvancedScan;
                // Data ready is raised after StopScan, so the wait follows the stop.
                scan.ScanDataReadyEvent.Add(new VXeventInvoker(() => ready.Set()));
                scan.StartScan();
                Assert.True(scan.IsScanWindowVisible);
                Thread.Sleep(300);
                scan.StopScan();
                Assert.True(ready.WaitOne(5000));
                Assert.NotEmpty(scan.Targets);
                scan.HideScanWindow();
                Assert.False(scan.IsScanWindowVisible);
            });
        }

        [Fact]
        public void An_older_application_is_refused_by_both_libraries()
        {
            WithApplication(() =>
            {
                // The application started with apiversion=2 is refused by both libraries, each
                // with its own cause name, and the robotization client stays disconnected.
                Assert.Equal(VXelementsException.Cause.IncompatibleApiVersion, Cause(() => Robotization.Connect()));
                Assert.False(Robotization.IsConnected);
                Assert.Equal(VXelementsException.Cause.VXELEMENTS_API_MANAGER_WRONG_VERSION, Cause(() => AdvancedScan.Connect()));
            }, "apiversion=2");
        }

        [Fact]
        public void Without_an_installation_or_a_connection_the_causes_are_given()
        {
            // The installation path points to a folder that does not exist; Dispose restores the
            // key.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Zennofen\VXelements"))
                key.SetValue("InstallationPath", Path.Combine(Path.GetTempPath(), "no-vxelements"));
            Assert.False(Robotization.IsInstalled);
            Assert.Equal(VXelementsException.Cause.NotInstalled, Cause(() => Robotization.Connect(true)));
            Assert.Equal(VXelementsException.Cause.VXELEMENTS_API_MANAGER_NOT_INSTALLED, Cause(() => AdvancedScan.Connect(true, true, true)));
            // No connection was made, so reading VXelements throws instead of returning a value.
            Assert.Equal(VXelementsException.Cause.VXELEMENTS_API_MANAGER_NOT_CONNECTED, Cause(() => _ = AdvancedScan.VXelements));
        }

        [Fact]
        public void The_productivity_station_is_found_by_its_configuration_and_takes_new_scans()
        {
            string data = Path.Combine(Path.GetTempPath(), "dispatcher-" + Guid.NewGuid().ToString("N"));
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Zennofen\Dispatcher\Options"))
                key.SetValue("DataPath", data);
            // Before any process runs, the station is not available, even though its data path is
            // configured.
            Assert.False(Robotization.IsProductivityStationAvailable());
            // The outer call starts the application and the inner call starts a second process
            // with the dispatcher argument; they are stopped in reverse order.
            WithApplication(() => WithApplication(() =>
            {
                Assert.True(Robotization.IsProductivityStationAvailable());
                Robotization.ConnectToProductivityStation();
                KeyValuePair<NewScanResult, IScanInformation> result = Robotization.VXelements.VXscanRobotization.NewScan();
                Assert.Equal(NewScanResult.OK, result.Key);
                Assert.Equal(ScanStatus.New, result.Value.Status);
            }, "dispatcher"));
            // Directory.Delete throws on a missing folder, so the data folder must exist by this
            // point.
            Directory.Delete(data, true);
        }
    }
}
