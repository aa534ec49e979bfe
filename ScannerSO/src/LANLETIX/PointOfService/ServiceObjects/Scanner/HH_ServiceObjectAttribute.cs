/*
 * Declares an attribute usable only on an assembly, allowed once and not inherited, whose
 * constructor copies an interface type string and major and minor version numbers into public
 * fields.
 */
using System;

namespace LANLETIX.PointOfService.ServiceObjects.Scanner
{
    /// <summary>
    /// defines interface and version numbers of scanner SO (required)
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class HH_ServiceObjectAttribute : Attribute
    {
        public string connectionType;
        public int verMajor;
        public int verMinor;

        public HH_ServiceObjectAttribute(string interfaceType, int hhVersionMajor, int hhVersionMinor)
        {
            connectionType = interfaceType;
            verMajor = hhVersionMajor;
            verMinor = hhVersionMinor;
        }
    }
}
