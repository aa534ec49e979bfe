using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScannerTests
{
    /// <summary>
    /// A fresh copy of the shipped settings file and POS configuration file in a folder of its
    /// own, the registry values pointing at them, and the device's input file beside them.
    /// </summary>
    public sealed class Device : IDisposable
    {
        public const string LogicalName = "USBScanner";
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "vu-" + Guid.NewGuid().ToString("N"));

        public Device(string debugApplication = "0")
        {
            Directory.CreateDirectory(Folder);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument settings = new XmlDocument();
            settings.Load(Path.Combine(bin, "Config.xml"));
            settings.SelectSingleNode("//DEVICE_POLL_FREQUENCY").InnerText = "50";
            settings.SelectSingleNode("//Debugger/Application").InnerText = debugApplication;
            settings.SelectSingleNode("//Debugger/LOGFILE").InnerText = Path.Combine(Folder, "so.log");
            settings.Save(SettingsFile);
            XmlDocument pos = new XmlDocument();
            pos.Load(Path.Combine(bin, "Configuration.xml"));
            ((XmlElement)pos.SelectSingleNode("//Device")).SetAttribute("HardwarePath", "scanner-input.txt");
            pos.Save(Path.Combine(Folder, "Configuration.xml"));
            File.WriteAllText(InputFile, "");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\POS4NET"))
            {
                key.SetValue("HoneywellConfig", SettingsFile);
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\POSfor.NET"))
            {
                key.SetValue("Configuration", Path.Combine(Folder, "Configuration.xml"));
            }
        }

        public string SettingsFile { get { return Path.Combine(Folder, "Config.xml"); } }
        public string InputFile { get { return Path.Combine(Folder, "scanner-input.txt"); } }

        /// <summary>Pulls the trigger: one line of the device's input.</summary>
        public void Scan(string line)
        {
            File.AppendAllText(InputFile, line + "\n");
        }

        /// <summary>
        /// A statistic as the settings file keeps it; null while the service object is rewriting
        /// the file from the device's thread.
        /// </summary>
        public string Statistic(string name)
        {
            XmlDocument settings = new XmlDocument();
            try
            {
                settings.Load(SettingsFile);
            }
            catch (XmlException)
            {
                return null;
            }
            return settings.SelectSingleNode("//ServiceObject[@Name='" + LogicalName + "']/" + name).InnerText;
        }

        /// <summary>Waits, pumping the window messages that carry the device's events.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
