/*
 * Each test builds a fresh Device fixture, which writes the settings and POS configuration files
 * into a temporary folder and points the registry at them. The scanner is then created through
 * PosExplorer and taken through Open, Claim and enabling. Input reaches it as lines that
 * Device.Scan appends to the input file. Results are checked through events, scanner properties
 * and counters that the service object writes to the settings file. Because events arrive as
 * window messages and counters are written from the device's thread, most checks poll with
 * Device.WaitFor, which pumps messages until the condition holds or the time runs out. The
 * Settings helper calls the POS4Net.Common settings code directly through reflection.
 */
using System.Collections.Generic;
using LANLETIX.PointOfService.ServiceObjects.Scanner;
using Microsoft.PointOfService;
using Xunit;

namespace ScannerTests
{
    /// <summary>The scanner service object, created by PosExplorer as the utility does it.</summary>
    public class ServiceObjectTests
    {
        /// <summary>
        /// The explorer reads the configuration in its constructor, so it has to be created after
        /// the Device fixture has registered its files. GetDevice finds the entry by the logical
        /// name USBScanner. CreateInstance then gives the service object the entry's HardwarePath,
        /// which is the fixture's input file.
        /// </summary>
        private static Scanner Create(Device device)
        {
            PosExplorer explorer = new PosExplorer();
            return (Scanner)explorer.CreateInstance(explorer.GetDevice(DeviceType.Scanner, Device.LogicalName));
        }

        /// <summary>
        /// The order matters. The checks test shows that Claim before Open fails with Closed, and
        /// that enabling before Claim fails with NotClaimed.
        /// </summary>
        private static Scanner OpenEnabled(Device device)
        {
            Scanner scanner = Create(device);
            scanner.Open();
            scanner.Claim(1000);
            scanner.DeviceEnabled = true;
            return scanner;
        }

        /// <summary>
        /// The configuration holds the relative path scanner-input.txt, which PosExplorer joins to
        /// the configuration file's folder, so it must equal the fixture's InputFile. Disposing an
        /// opened instance is expected to leave it Closed.
        /// </summary>
        [Fact]
        public void CreateInstanceMakesTheServiceObjectOfTheListedDevice()
        {
            using (Device device = new Device())
            {
                PosExplorer explorer = new PosExplorer();
                PosDevice created = explorer.CreateInstance(explorer.GetDevice(DeviceType.Scanner, Device.LogicalName));
                Assert.IsType<HandHeldScanner>(created);
                Assert.Equal(device.InputFile, ((PosCommon)created).DevicePath);
                Assert.Null(explorer.GetDevice(DeviceType.Scanner, "NoSuchScanner"));
                ((PosCommon)created).Open();
                created.Dispose();
                Assert.Equal(ControlState.Closed, ((PosCommon)created).State);
            }
        }

        /// <summary>
        /// A new POS4Net.Common is created for each call, and the public method is looked up by
        /// name alone. The result is whatever that method returns, or null for a void method.
        /// </summary>
        private static object Settings(string method, params object[] arguments)
        {
            System.Type common = typeof(HandHeldScanner).Assembly.GetType("POS4Net.Common");
            return common.GetMethod(method).Invoke(System.Activator.CreateInstance(common), arguments);
        }

        /// <summary>
        /// Reading the settings of an unknown name is expected to create its node, so the second
        /// read returns the same string as the first: 10000,300000,True,0,0. The settings file is
        /// found through the registry value the fixture sets.
        /// </summary>
        [Fact]
        public void SettingsOfANewDeviceAreCreatedAsTheyAreReadBack()
        {
            using (Device device = new Device())
            {
                string created = (string)Settings("GetDeviceSettingFromXML", "NewScanner", "Scanner");
                Assert.Equal(created, Settings("GetDeviceSettingFromXML", "NewScanner", "Scanner"));
                Assert.Equal("10000,300000,True,0,0", created);
                Settings("creatingDeviceNode", "NewImager", "ImageScanner");
                System.Xml.XmlDocument settings = new System.Xml.XmlDocument();
                settings.Load(device.SettingsFile);
                // The new node's SoName attribute must match what InitializeSo gives for the
                // ImageScanner type.
                Assert.Equal(Settings("InitializeSo", "ImageScanner"), settings.SelectSingleNode("//ServiceObject[@Name='NewImager']/@SoName").Value);
                Settings("createDeviceTags", "NewImager", "ImageScanner", "Timeout", "10000");
                settings.Load(device.SettingsFile);
                Assert.Equal("10000", settings.SelectSingleNode("//ServiceObject[@Name='NewImager']/Timeout").InnerText);
            }
        }

        /// <summary>
        /// With DecodeData set, the 13 digits are expected to come back as EanJan13, both as
        /// ScanData and as ScanDataLabel. Delivering the event turns DataEventEnabled off.
        /// </summary>
        [Fact]
        public void ScanBecomesADataEventAndCountsAGoodScan()
        {
            using (Device device = new Device())
            {
                Scanner scanner = OpenEnabled(device);
                List<string> seen = new List<string>();
                scanner.DataEvent += delegate { seen.Add(System.Text.Encoding.ASCII.GetString(scanner.ScanData) + "|" + scanner.ScanDataType); };
                scanner.DecodeData = true;
                scanner.DataEventEnabled = true;
                device.Scan("4006381333931");
                Assert.True(Device.WaitFor(() => seen.Count == 1));
                Assert.Equal("4006381333931|EanJan13", seen[0]);
                Assert.Equal("4006381333931", System.Text.Encoding.ASCII.GetString(scanner.ScanDataLabel));
                Assert.False(scanner.DataEventEnabled);
                // The good-scan counter is rewritten from the device's thread, so the test polls.
                // Device.Statistic gives null while the file is half written.
                Assert.True(Device.WaitFor(() => device.Statistic("U_GOODSCANCOUNT") == "1"));
                // The fixture directs the log to so.log in its own folder.
                Assert.Contains("POSForNET :  Data Event Fired", System.IO.File.ReadAllText(System.IO.Path.Combine(device.Folder, "so.log")));
                scanner.Close();
            }
        }
    
        /// <summary>
        /// An empty line is expected to count as a no-read without using up the event.
        /// DataEventEnabled stays true and no data is queued.
        /// </summary>
        [Fact]
        public void EmptyLineIsANoReadCountedInTheSettingsFile()
        {
            using (Device device = new Device())
            {
                Scanner scanner = OpenEnabled(device);
                scanner.DataEventEnabled = true;
                device.Scan("");
                Assert.True(Device.WaitFor(() => device.Statistic("M_NOREADCOUNT") == "1"));
                Assert.True(scanner.DataEventEnabled);
                Assert.Equal(0, scanner.DataCount);
                scanner.Close();
            }
        }

        /// <summary>
        /// Eight digits are expected to be typed as EanJan8. AutoDisable turns DeviceEnabled off
        /// once the event has been delivered.
        /// </summary>
        [Fact]
        public void AutoDisableDisablesTheDeviceAfterAScan()
        {
            using (Device device = new Device())
            {
                Scanner scanner = OpenEnabled(device);
                int events = 0;
                scanner.DataEvent += delegate { events++; };
                scanner.AutoDisable = true;
                scanner.DataEventEnabled = true;
                device.Scan("12345678");
                Assert.True(Device.WaitFor(() => events == 1));
                Assert.False(scanner.DeviceEnabled);
                Assert.Equal(BarCodeSymbology.EanJan8, scanner.ScanDataType);
                Assert.Equal(1, scanner.DataCount);
                scanner.Close();
            }
        }

        /// <summary>
        /// The 300 ms wait has to time out while events are frozen. After thawing, the held scan
        /// must arrive within the default 5000 ms.
        /// </summary>
        [Fact]
        public void FrozenEventsHoldTheScanUntilThawed()
        {
            using (Device device = new Device())
            {
                Scanner scanner = OpenEnabled(device);
                int events = 0;
                scanner.DataEvent += delegate { events++; };
                scanner.FreezeEvents = true;
                scanner.DataEventEnabled = true;
                device.Scan("12345678");
                Assert.False(Device.WaitFor(() => events == 1, 300));
                scanner.FreezeEvents = false;
                Assert.True(Device.WaitFor(() => events == 1));
                scanner.Close();
            }
        }

        /// <summary>
        /// UpdateStatistics(All, 7) is expected to set every counter to 7. The file is read back at
        /// once, without WaitFor, so these writes are expected to be finished by the time each call
        /// returns.
        /// </summary>
        [Fact]
        public void StatisticsComeFromTheSettingsFile()
        {
            using (Device device = new Device())
            {
                Scanner scanner = OpenEnabled(device);
                scanner.UpdateStatistics(StatisticCategories.All, 7);
                // The prefix is given in lower case and must still match the U_ statistics, whose
                // XML answer carries the value 7.
                string retrieved = scanner.RetrieveStatistic("u_");
                Assert.Contains("<Value>7</Value>", retrieved);
                // Resetting by name clears only M_NOREADCOUNT. U_GOODSCANCOUNT keeps 7 until its
                // whole category, Upos, is reset.
                scanner.ResetStatistics(new[] { "M_NOREADCOUNT" });
                Assert.Equal("0", device.Statistic("M_NOREADCOUNT"));
                Assert.Equal("7", device.Statistic("U_GOODSCANCOUNT"));
                scanner.ResetStatistics(StatisticCategories.Upos);
                Assert.Equal("0", device.Statistic("U_GOODSCANCOUNT"));
                scanner.Close();
            }
        }

        /// <summary>
        /// The line is queued before data events are enabled. DirectIO command 7 has to raise the
        /// error event before it returns, because raised is read straight after the call without
        /// waiting.
        /// </summary>
        [Fact]
        public void ErrorEventResponseGoesBackToTheDevice()
        {
            using (Device device = new Device())
            {
                Scanner scanner = OpenEnabled(device);
                DeviceErrorEventArgs raised = null;
                scanner.ErrorEvent += (sender, e) => { raised = e; e.ErrorResponse = ErrorResponse.Retry; };
                device.Scan("KEPT");
                scanner.DirectIO(7, 0, null);
                Assert.Equal(ErrorCode.Failure, raised.ErrorCode);
                Assert.Equal(ErrorLocus.Input, raised.ErrorLocus);
                int events = 0;
                scanner.DataEvent += delegate { events++; };
                // Because the handler answered Retry, the kept line is still expected to be
                // delivered once data events are enabled.
                scanner.DataEventEnabled = true;
                Assert.True(Device.WaitFor(() => events == 1));
                scanner.Close();
            }
        }

        [Fact]
        public void HealthCheckAndDirectIOAnswer()
        {
            using (Device device = new Device())
            {
                Scanner scanner = OpenEnabled(device);
                // Only the Interactive level and its exact reply string are checked here.
                Assert.Equal("Interactive HCheck: Successful", scanner.CheckHealth(HealthCheckLevel.Interactive));
                byte[] buffer = new byte[16];
                System.Text.Encoding.ASCII.GetBytes("PING", 0, 4, buffer, 0);
                // The 16-byte buffer carries PING in its first four bytes. The test expects Data
                // to come back as 5 and byte 4 of the buffer to be changed to 6.
                DirectIOData reply = scanner.DirectIO(5, buffer.Length, buffer);
                Assert.Equal(5, reply.Data);
                Assert.Equal(6, buffer[4]);
                PosControlException unknown = Assert.Throws<PosControlException>(() => scanner.DirectIO(99, 0, null));
                Assert.Equal(ErrorCode.Illegal, unknown.ErrorCode);
                scanner.Close();
            }
        }

        /// <summary>
        /// A single instance is taken through each state in turn. Each call must fail with the
        /// error code of that state: Closed before Open, NotClaimed before Claim, and Disabled
        /// before enabling.
        /// </summary>
        [Fact]
        public void ChecksRefuseAClosedUnclaimedOrDisabledDeviceAndBadNames()
        {
            using (Device device = new Device())
            {
                Scanner scanner = Create(device);
                Assert.Equal(ErrorCode.Closed, Assert.Throws<PosControlException>(() => scanner.Claim(100)).ErrorCode);
                scanner.Open();
                Assert.Equal(ErrorCode.NotClaimed, Assert.Throws<PosControlException>(() => scanner.DeviceEnabled = true).ErrorCode);
                Assert.Equal(ErrorCode.NotClaimed, Assert.Throws<PosControlException>(() => scanner.RetrieveStatistics()).ErrorCode);
                scanner.Claim(100);
                Assert.Equal(ErrorCode.Disabled, Assert.Throws<PosControlException>(() => scanner.RetrieveStatistics()).ErrorCode);
                Assert.Equal(ErrorCode.Disabled, Assert.Throws<PosControlException>(() => scanner.CheckHealth(HealthCheckLevel.Internal)).ErrorCode);
                scanner.DeviceEnabled = true;
                // Once the device is enabled, a statistic prefix that is not known gives Illegal.
                Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => scanner.RetrieveStatistic("X_")).ErrorCode);
                // A list with one bad name among good ones is expected to report 280 in
                // ErrorCodeExtended.
                PosControlException list = Assert.Throws<PosControlException>(() => scanner.ResetStatistics(new[] { "U_", "X_" }));
                Assert.Equal(280, list.ErrorCodeExtended);
                // A negative value for a statistic is refused with Illegal, and so is turning
                // PowerNotify on.
                Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => scanner.UpdateStatistic("U_", "-1")).ErrorCode);
                Assert.Equal(ErrorCode.Illegal, Assert.Throws<PosControlException>(() => scanner.PowerNotify = PowerNotification.Enabled).ErrorCode);
                scanner.Close();
                // After Close, a second Close fails with Closed.
                Assert.Equal(ErrorCode.Closed, Assert.Throws<PosControlException>(() => scanner.Close()).ErrorCode);
            }
        }

        /// <summary>
        /// With the input file deleted, Open has to fail with NoHardware. Close is not called,
        /// because the device never opened.
        /// </summary>
        [Fact]
        public void MissingDeviceFileIsNoHardware()
        {
            using (Device device = new Device())
            {
                System.IO.File.Delete(device.InputFile);
                Scanner scanner = Create(device);
                Assert.Equal(ErrorCode.NoHardware, Assert.Throws<PosControlException>(() => scanner.Open()).ErrorCode);
            }
        }
    }
}
