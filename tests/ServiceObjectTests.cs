using System.Collections.Generic;
using LANLETIX.PointOfService.ServiceObjects.Scanner;
using Microsoft.PointOfService;
using Xunit;

namespace ScannerTests
{
    /// <summary>The scanner service object, created by PosExplorer as the utility does it.</summary>
    public class ServiceObjectTests
    {
        private static Scanner Create(Device device)
        {
            PosExplorer explorer = new PosExplorer();
            return (Scanner)explorer.CreateInstance(explorer.GetDevice(DeviceType.Scanner, Device.LogicalName));
        }

        private static Scanner OpenEnabled(Device device)
        {
            Scanner scanner = Create(device);
            scanner.Open();
            scanner.Claim(1000);
            scanner.DeviceEnabled = true;
            return scanner;
        }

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
            }
        }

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
                Assert.True(Device.WaitFor(() => device.Statistic("U_GOODSCANCOUNT") == "1"));
                scanner.Close();
            }
        }
    }
}
