/*
 * Declares an attribute usable only on an assembly, allowed once and not inherited, whose
 * constructor stores one version string in a public field.
 */
using System;

namespace LANLETIX.PointOfService.ServiceObjects.ScaleSO
{

    /// <summary>
    /// required attribute for hhscale SO
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class HH_ServiceObjectScaleAttribute : Attribute
    {
        public string strVersion;

        public HH_ServiceObjectScaleAttribute(string strVer)
        {
            strVersion = strVer;
        }
    } //HH_ServiceObjectScaleAttribute

}
