using Microsoft.Win32;

namespace POS4Net
{
    /// <summary>
    /// Reads the registry values that name the settings file and the POS configuration file.
    /// </summary>
    internal class ModifyRegistry
    {
        /// <summary>Key under LocalMachine holding this program's values.</summary>
        public const string SubKey = @"SOFTWARE\POS4NET";
        /// <summary>Key under LocalMachine holding the POS configuration file's path.</summary>
        public const string POSDMSubKey = @"SOFTWARE\POSfor.NET";

        /// <summary>
        /// The value of that name under SubKey, or null when the key or value is missing.
        /// </summary>
        public string Read(string KeyName)
        {
            return ReadValue(SubKey, KeyName);
        }

        /// <summary>
        /// The value of that name under POSDMSubKey, or null when the key or value is missing.
        /// </summary>
        public string ReadKeyForPOSDMConfigFile(string KeyName)
        {
            return ReadValue(POSDMSubKey, KeyName);
        }

        private static string ReadValue(string subKey, string keyName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(subKey))
            {
                return key == null ? null : key.GetValue(keyName) as string;
            }
        }
    }
}
