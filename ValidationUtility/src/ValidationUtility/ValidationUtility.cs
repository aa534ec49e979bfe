/*
 * Declares the enums that name device kinds, device status, and the common, scanner and scale
 * properties the utility refers to.
 */
using System.Windows.Forms;
using Microsoft.PointOfService;
using ValidationUtilityMessageBox;

namespace ValidationUtility
{
    public enum DeviceType
    {
        Scanner,
        Scale        
    }
    public enum DeviceStatus
    {
        NotOpen,
        Opened,
        Claimed
    }
    /// <summary>
    /// Each member has a same-named DeviceProperty member with a different numeric value
    /// (DeviceName is 0 here but 11 there), so map between the two by name, not by cast.
    /// </summary>
    public enum CommonDeviceInfo
    {
        DeviceName,                   
        DeviceDescription,  
        SODescription,      
        SOVersion
    }
    /// <summary>
    /// Also matches DeviceProperty only by name: State is 0 here but 9 there.
    /// </summary>
    public enum CommonDeviceState
    {
        State,                        
        PowerState,         
    }
    /// <summary>
    /// Common members come first, then scanner ones, then scale ones; inserting a member shifts the
    /// numeric value of every later one.
    /// </summary>
    public enum DeviceProperty
    {
        AutoDisable,
        AlwaysEnableDataEvent,
        CheckHealthText,
        Claimed,
        DataCount,
        DataEventEnabled,
        DeviceEnable,
        FreezeEvents,
        PowerNotify,
        State,
        PowerState,
        DeviceName,
        DeviceDescription,
        SODescription,
        SOVersion,  
        //Scanner
        CapCompareFirmwareVersion,
        CapUpdateStatistics,
        CapStatisticsReporting,
        CapPowerReporting,
        CapUpdateFirmware,
        DecodeData,
        ScanData,
        ScanDataLabel,
        ScanDataType,        
        //Scale       
        AsyncMode,
        CapDisplay,
        CapDisplayText,
        CapZeroScale,
        CapStatusUpdate,
        CapPriceCalculating,        
        CapTareWeight,
        MaxDisplayTextChars,
        MaximumWeight,
        SalesPrice,
        ScaleLiveWeight,
        StatusNotify,
        TareWeight,
        UnitPrice,
        WeightUnit,
        ZeroValid
       
    }
}
