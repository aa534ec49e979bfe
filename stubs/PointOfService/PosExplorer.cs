// Stand-in for POS for .NET's PosExplorer: lists the devices of the POS configuration file and
// creates their service objects from the assemblies in the program's folder.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;

namespace Microsoft.PointOfService
{
    public class DeviceInfo
    {
        internal DeviceInfo(string type, string serviceObjectName, string hardwarePath, string[] logicalNames)
        {
            Type = type;
            ServiceObjectName = serviceObjectName;
            HardwarePath = hardwarePath;
            LogicalNames = logicalNames;
        }
        public string Type { get; private set; }
        public string ServiceObjectName { get; private set; }
        public string HardwarePath { get; private set; }
        public string[] LogicalNames { get; private set; }
    }

    public class DeviceCollection : ReadOnlyCollection<DeviceInfo>
    {
        internal DeviceCollection(IList<DeviceInfo> devices) : base(devices) { }
    }

    public class PosExplorer
    {
        /// <summary>Registry key and value that name the POS configuration file.</summary>
        public const string ConfigurationKey = @"SOFTWARE\POSfor.NET";
        public const string ConfigurationValue = "Configuration";

        private readonly ISynchronizeInvoke synchronizingObject;
        private readonly List<DeviceInfo> devices = new List<DeviceInfo>();

        public PosExplorer() : this(null) { }

        public PosExplorer(ISynchronizeInvoke synchronizingObject)
        {
            this.synchronizingObject = synchronizingObject;
            Refresh();
        }

        /// <summary>
        /// Reads the POS configuration file again. A HardwarePath that is not rooted is taken as
        /// relative to the configuration file's folder.
        /// </summary>
        public void Refresh()
        {
            devices.Clear();
            string path = null;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ConfigurationKey))
            {
                if (key != null)
                {
                    path = key.GetValue(ConfigurationValue) as string;
                }
            }
            if (path == null || !File.Exists(path))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            foreach (XmlElement so in doc.SelectNodes("//ServiceObject"))
            {
                foreach (XmlElement device in so.SelectNodes("Device"))
                {
                    List<string> names = new List<string>();
                    foreach (XmlElement name in device.SelectNodes("LogicalName"))
                    {
                        names.Add(name.GetAttribute("Name"));
                    }
                    string hardwarePath = device.GetAttribute("HardwarePath");
                    if (hardwarePath.Length > 0 && !hardwarePath.Contains("#") && !Path.IsPathRooted(hardwarePath))
                    {
                        hardwarePath = Path.Combine(folder, hardwarePath);
                    }
                    devices.Add(new DeviceInfo(so.GetAttribute("Type"), so.GetAttribute("Name"), hardwarePath, names.ToArray()));
                }
            }
        }

        public DeviceCollection GetDevices(string type)
        {
            return new DeviceCollection(devices.FindAll(d => d.Type == type));
        }

        /// <summary>The device of that type with that logical name, or null.</summary>
        public DeviceInfo GetDevice(string type, string logicalName)
        {
            return devices.Find(d => d.Type == type && Array.IndexOf(d.LogicalNames, logicalName) >= 0);
        }

        public PosDevice CreateInstance(DeviceInfo device)
        {
            Type type = FindServiceObject(device);
            if (type == null)
            {
                throw new PosControlException("No service object named " + device.ServiceObjectName, ErrorCode.NoService);
            }
            PosCommon instance = (PosCommon)Activator.CreateInstance(type);
            instance.DevicePath = device.HardwarePath;
            instance.SynchronizingObject = synchronizingObject;
            return instance;
        }

        /// <summary>
        /// The class among the assemblies already loaded, or else among those of the program's
        /// folder, loaded only then.
        /// </summary>
        private static Type FindServiceObject(DeviceInfo device)
        {
            Type type = FindIn(AppDomain.CurrentDomain.GetAssemblies(), device);
            if (type != null)
            {
                return type;
            }
            List<Assembly> assemblies = new List<Assembly>();
            // The search covers only the program's own folder, while POS for .NET looks for
            // service object assemblies in the folders named by its own registry settings.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                try
                {
                    assemblies.Add(Assembly.LoadFrom(file));
                }
                catch (Exception)
                {
                    // not a managed assembly
                }
            }
            return FindIn(assemblies, device);
        }

        private static Type FindIn(IEnumerable<Assembly> assemblies, DeviceInfo device)
        {
            foreach (Assembly assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    if (type == null || !typeof(PosCommon).IsAssignableFrom(type))
                    {
                        continue;
                    }
                    ServiceObjectAttribute so = (ServiceObjectAttribute)Attribute.GetCustomAttribute(type, typeof(ServiceObjectAttribute));
                    if (so != null && so.Name == device.ServiceObjectName && so.DeviceType == device.Type)
                    {
                        return type;
                    }
                }
            }
            return null;
        }
    }
}
