using System;
using System.Text;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;

using Microsoft.PointOfService;
using Microsoft.PointOfService.BaseServiceObjects;
using Microsoft.PointOfService.BasicServiceObjects;

using POS4Net;

[assembly: LANLETIX.PointOfService.ServiceObjects.Scanner.HH_ServiceObject("HID", 1, 12)]


namespace LANLETIX.PointOfService.ServiceObjects.Scanner
{
    /// <summary>
    /// Service object for handheld scanners.
    /// </summary>
    [ServiceObject(DeviceType.Scanner, "HoneywellScannerSO", "Honeywell scanner service object", 1, 12)]
    [HardwareId("HID\\Vid_0C2E&Pid_0907&Rev_0000", "HID\\Vid_0C2E&Pid_FFF&Rev_9999")]
    [HardwareId("HID\\Vid_0536&Pid_0107&Rev_0000", "HID\\Vid_0536&Pid_FFF&Rev_9999")]

    public class HandHeldScanner: ScannerBase
    {
        #region DLL Import
            private const string HydraPath = "Hydraso.dll";
            private const string CommonHydra = "HydraSO.dll";
        #endregion DLL Import
          
        #region DLL Import

                /// <summary>
                /// Starts the driver's logging and polling setup from eight text settings. Open
                /// calls it before any other driver call. logDebugData calls it again before each
                /// message while the device reads as closed, so messages can be logged before Open
                /// and after Close.
                /// </summary>
                [DllImport("HydraSO.dll")]
                public static extern void ScannerInit(int app, StringBuilder strDebugType, StringBuilder strLogFile, StringBuilder strFWDebugLevel, StringBuilder strFWDebugType, StringBuilder strFWDebugFile, StringBuilder strFWProtocolFile, StringBuilder strSDKLogLevel, StringBuilder strDevicePollFq);

                /// <summary>
                /// Called by Open after ScannerInit and before the callbacks are registered.
                /// Scanner_StatusUpdateEvent calls it again between the Release and the Claim of
                /// its recovery sequence.
                /// </summary>
                [DllImport("HydraSO.dll")]
                public static extern void ScannerInitClosedVars();

                /// <summary>
                /// Opens the driver service. Open passes the logical name as the first argument,
                /// followed by the port and five text fields from the device setting. The returned
                /// code goes through ScannerResolveCode.SetResultcode, and anything but Success
                /// makes Open throw.
                /// </summary>
                [DllImport("HydraSO.dll")]
                public static extern int ScannerOpenService(StringBuilder deviceName, StringBuilder Autodetect, StringBuilder PortNumber, StringBuilder Infintetimeout, StringBuilder Commandtimeout, StringBuilder ScanDataOpt, StringBuilder GS1DataBar_L);

                /// <summary>
                /// Each Set_*FP import hands the driver a function pointer built from a managed
                /// delegate. The driver keeps only that pointer, so Open stores each delegate in a
                /// field first. A delegate that nothing managed refers to could be collected while
                /// the driver still calls it.
                /// </summary>
                [DllImport("HydraSO.dll", EntryPoint = "Set_DataEventFP", CallingConvention = CallingConvention.StdCall)]
                public static extern void Set_DataEventFP(HandleDataEvents value);

                [DllImport("HydraSO.dll", EntryPoint = "Set_StatusEventFP", CallingConvention = CallingConvention.StdCall)]
                public static extern void Set_StatusEventFP(HandleStatusUpdateEvent value);

                [DllImport("HydraSO.dll", EntryPoint = "Set_ErrorEventFP", CallingConvention = CallingConvention.StdCall)]
                public static extern void Set_ErrorEventFP(HandleErrorEvents value);

                [DllImport("HydraSO.dll", EntryPoint = "Set_DirectIOFP", CallingConvention = CallingConvention.StdCall)]
                public static extern void Set_DirectIOFP(HandleDirectIO value);

                [DllImport("HydraSO.dll", EntryPoint = "Set_UpdateStatisticsFP", CallingConvention = CallingConvention.StdCall)]
                public static extern void Set_UpdateStatisticsFP(TempUpdateStatisticsPointer value);

                /// <summary>
                /// Returns a driver result code. Claim passes either its own timeout or, when given
                /// 0, Common.DefaultClaimTimeOut.
                /// </summary>
                [DllImport("HydraSO.dll")]
                public static extern int ScannerClaimDevice(int timeout);

                /// <summary>
                /// Reads a numeric property chosen by a Common.PIDX_* index. The return is the
                /// property value itself, not a result code, so callers convert it directly. For
                /// example, Convert.ToBoolean turns any nonzero value into true.
                /// </summary>
                [DllImport("HydraSO.dll")]
                public static extern int ScannerGetPropertyNumber(int propertyNum);

                /// <summary>
                /// Writes a numeric property and returns a driver result code. Every setter maps
                /// that code through SetResultcode and throws a PosControlException carrying it
                /// unless it is Success.
                /// </summary>
                [DllImport("HydraSO.dll")]
                public static extern int ScannerSetPropertyNumber(int propertyIndex, int propertyvalue);

                /// <summary>
                /// Returns a pointer that callers decode with Marshal.PtrToStringBSTR. ScanData,
                /// ScanDataLabel and Scanner_DataEvent test for IntPtr.Zero first and fall back to
                /// the IDS_ERR_INITIALIZE text.
                /// </summary>
                [DllImport("HydraSO.dll")]
                public static extern IntPtr ScannerGetPropertyString(int propertyNum);

                [DllImport("HydraSO.dll")]
                public static extern int ScannerSetPropertyString(int propertyIndex, StringBuilder strValue);

                [DllImport("HydraSO.dll")]
                public static extern int ScannerReleaseDevice();

                [DllImport("HydraSO.dll")]
                public static extern int ScannerCloseService();

                [DllImport("HydraSO.dll")]
                public static extern int ScannerClearInputProperties();

                [DllImport("HydraSO.dll")]
                public static extern int ScannerClearInput();

                /// <summary>
                /// Runs a device-specific command. data is passed by reference so the driver can
                /// return a number in it. The byte array is marshalled as a pointer to its first
                /// element, so the driver fills the caller's own buffer in place.
                /// </summary>
                [DllImport("HydraSO.dll", SetLastError = true)]
                private static extern int ScannerDirectIO2(int command, ref int pData, [MarshalAs(UnmanagedType.LPArray)]byte[] lpBuffer);

                [DllImport("HydraSO.dll")]
                public static extern int ScannerUpdateFirmware(StringBuilder filepath);

                /// <summary>
                /// The comparison outcome comes back through pData, while the return value is the
                /// result code.
                /// </summary>
                [DllImport("HydraSO.dll")]
                public static extern int ScannerCompareFirmwareVersion(StringBuilder filepath, ref int pData);

                [DllImport("HydraSO.dll")]
                public static extern int ScannerCheckHealth(int level);

                /// <summary>
                /// The same buffer carries the requested statistic names in and the driver's reply
                /// out; GetStatisticsValue decides its layout.
                /// </summary>
                [DllImport("HydraSO.dll", SetLastError = true)]
                public static extern int ScannerRetrieveStatistics([MarshalAs(UnmanagedType.LPArray)]byte[] lpBuffer);

                ///<exclude/>
                [DllImport("HydraSO.dll")]
                public static extern void ScannerLogMessage(StringBuilder strMsg);

        #endregion DLL Import

        private String className = String.Empty;
        private String methodName = String.Empty;

        /// <summary>
        /// Maps product IDs to model names. initScannerHash fills the table, and isValidPID and
        /// isMatrixScanner read it. An ID missing from the table counts as not valid.
        /// </summary>
        private Hashtable scannerHash = new Hashtable();

        /// <summary>
        /// Exception messages. Most end in a colon or a space because the caller appends the
        /// operation or property name. A failed claim therefore reads 'PosControlException: Unable
        /// to Claim Device :', and a missing capability reads the Unsupported prefix followed by
        /// the method name.
        /// </summary>
        private const string IDS_ERR_CLOSED_MSG = "An attempt was made to access a closed device.";
        private const string IDS_ERR_DEVICE_COMMUNICATION_FAILURE = "Device communication failure.";
        private const string IDS_ERR_THREAD_FAILED_TO_START = "Unable to open the device for reading";
        private const string IDS_ERR_UNABLE_TO_ENABLE_DEVICE = "Unable to enable the device.  See inner exception for details.";
        private const string IDS_ERR_UNABLE_TO_DATA_EVENT_ENABLE_DEVICE = "Unable to Data Event enable the device.  See inner exception for details.";
        private const string IDS_ERR_UNABLE_TO_SET_DECODE_DATA = "Unable to Set Decode Data.  See inner exception for details.";
        private const string IDS_ERR_UNABLE_TO_RETRIEVE_STATISTICS = "Unable to Retrive Statistics From Device.  See inner exception for details.";
        private const string IDS_ERR_UNABLE_TO_RESET_STATISTICS = "Unable to Retrive Statistics.  See inner exception for details.";
        private const string IDS_ERR_UNSUPPORTED_INPUT = "PosControlException: Unsupported Input :";
        private const string IDS_ERR_UNABLE_TO_OPEN_DEVICE = "PosControlException: Unable to Open Device :";
        private const string IDS_ERR_UNABLE_TO_CLAIM_DEVICE = "PosControlException: Unable to Claim Device :";
        private const string IDS_ERR_UNABLE_TO_CLOSE_DEVICE = "PosControlException: Unable to Close Device :";
        private const string IDS_ERR_UNABLE_TO_RELEASE_DEVICE = "PosControlException: Unable to Release device:";
        private const string IDS_ERR_UNABLE_TO_SET_PROPERTY = "PosControlException: Unable to Set :";
        private const string IDS_ERR_UNABLE_TO_GET_PROPERTY = "PosControlException: Unable to Get :";
        private const string IDS_ERR_UNABLE_TO_CHECKHEALTH = "PosControlException: Unable to Perform Checkhealth :";
        private const string IDS_ERR_UNABLE_TO_UPDATE_FIRMWARE = "PosControlException: Unable to Update Firmware :";
        private const string IDS_ERR_UNABLE_TO_COMPARE_FIRMWARE = "PosControlException: Unable to Compare Firmware Version :";
        private const string IDS_ERR_UNABLE_TO_PERFORM = "PosControlException: Unable to Perform :";
        private const string IDS_ERR_UNABLE_TO_GET_DIRECTIO_IMAGE= "PosControlException: Unable to Get Image Data ";
        private const string IDS_ERR_DEVICE_CAP_NOT_ENABLED = "PosControlException: Device capabilities not enabled ";
        /// <summary>
        /// Placeholder for scan data and label text. When the driver returns a null string pointer,
        /// ScanData and ScanDataLabel return the ASCII bytes of this seven-character text instead
        /// of an empty array.
        /// </summary>
        private const string IDS_ERR_INITIALIZE = " ERROR ";
        private const string IDS_ERR_UNSUPPORTED_MSG = "PosControlException: Unsupported: ";
        private const string IDS_ERR_HEALTH_CHECK_UNSUPPORTED = "HealthCheck: Unsupported";
        private const string IDS_ERR_HEALTH_CHECK_SUCCESS = "HealthCheck: Successful";
        private const string IDS_ERR_CLAIMED_MSG = "Device is not claimed.";
        private const string IDS_ERR_ENABLED_MSG = "Device is not enabled.";
        private const string IDS_POSForNET = "POSForNET : ";
        private const string IDS_POS_CONTROL_EXCEPTION = " PosControlException ";
        /// <summary>
        /// Extended-error tags appended to messages. The statistics paths pair the ESTATS tag with
        /// ErrorCode.Extended and extended code 280. UpdateFirmware pairs the firmware tag with the
        /// extended code it reads from the driver.
        /// </summary>
        private const string IDS_POS_CONTROL_EXCEPTION_BAD_FIRMWARE_FILE = " EFIRMWARE_BAD_FILE ";
        private const string IDS_POS_CONTROL_EXCEPTION_EXTENDED_ESTATS_ERROR = " ESTATS_ERROR ";
        
        private const Int32 LEN_USB_PREAMBLE = 2;
     	private const Int32 LEN_AIMID = 3;

        /// <summary>
        /// Set true only after ScannerOpenService succeeds, and false after ScannerCloseService
        /// succeeds. State asks the driver for the state only while this is true, so before Open
        /// every isClosed guard sees Closed without touching the driver.
        /// </summary>
        private bool isdeviceopened;
        /// <summary>
        /// Last scan data, label and symbology. Scanner_DataEvent and the ScanData, ScanDataLabel
        /// and ScanDataType getters refresh them. A successful Open, Claim or Close, and the status
        /// recovery in Scanner_StatusUpdateEvent, reset them to the placeholder and Unknown.
        /// </summary>
        private string scandata = IDS_ERR_INITIALIZE;
        private string dataLabel = IDS_ERR_INITIALIZE;
        private string m_CheckHealthText;
	    private BarCodeSymbology symbology;

        HandleDataEvents MyEvent;
        
        #region Event Declaration

                /// <summary>
                /// Delegates registered with the driver in Open. Holding them in fields keeps them
                /// alive for as long as the driver may call back. Close clears them only after
                /// ScannerCloseService has succeeded.
                /// </summary>
                private HandleDataEvents         DataEventHandle;
                private HandleStatusUpdateEvent  StatusUpdate;       
                private UpdateStatisticsPointer      StatisticsPointer;
                private UpdateNOREADCountStatisticsPointer NoReadCountPointer;
                private HandleErrorEvents  ErrorEventHandle;
                private HandleDirectIO HandleDirectIOEvent;

                HandleGetProperty getPropertyHandle;
                HandleSetProperty setPropertyHandle;                
                /// <summary>
                /// Statistics callback registered by Open; it points at updateStatisticsCount and
                /// is kept here for the same keep-alive reason as the fields above.
                /// </summary>
                private TempUpdateStatisticsPointer  tempStatisticsPointer;

                /// <summary>
                /// Logical name of the device. Common uses it as the key for reading device
                /// settings and for keeping statistics in its XML store.
                /// </summary>
                string strLogicalname;
                
        #endregion Event Declaration
        
        /// <summary>
        /// Lets a caller set the logical name directly. Open replaces it only when PosExplorer
        /// reports a scanner whose hardware path equals DevicePath. Without such a match, the value
        /// set here is the one Open uses.
        /// </summary>
        public string AssignLogicalname
        {
            get { return strLogicalname; }
            set { strLogicalname = value; }
        }

        #region Constructor & Destructor
         
            public HandHeldScanner()
            {
            }

            /// <summary>
            /// Runs Dispose(true), which closes the driver service if State does not report Closed.
            /// </summary>
            ~HandHeldScanner()
            {
                Dispose(true);
            }

            /// <summary>
            /// Close runs only when the device is not closed, because Close throws ErrorCode.Closed
            /// otherwise. Whatever Close throws is rethrown, and base.Dispose runs in the finally
            /// block either way.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                try
                {
                    if (!isClosed())
                    {
                        Close();
                    }
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        #endregion Constructor & Destructor

        #region Public Events - DirectIO
             
           public override event DirectIOEventHandler DirectIOEvent;

           /// <summary>
           /// Registered with the driver in Open as its DirectIO callback. The data, error and
           /// status callbacks go through Invoke, but this one calls the DirectIOEvent handlers
           /// directly. Nothing is raised when the arguments are null or no handler is attached. A
           /// handler exception is logged and rethrown.
           /// </summary>
           internal void OnDirectIOEvent(DirectIOEventArgs e)
           {
               try
               {
                   logDebugData("POSForNET :  DirectIO Event Entered ");
                   if (e != null && DirectIOEvent != null)
                   {
                       DirectIOEvent(this, e);
                   }
               }
               catch(Exception ex)
               {
                   logDebugData("POSForNET :  " + ex.Message);
                   throw ex;
               }
           }
        #endregion DirectIO

        #region Properties
             
            public override bool DeviceEnabled
            {
                get
                {
                     if (!isClosed())
                     {
                        // The driver holds the enabled flag; any nonzero value reads as true.
                        return Convert.ToBoolean(ScannerGetPropertyNumber(Common.PIDX_DeviceEnabled));
                     }
                     else
                     {
                         logDebugData("POSForNET :  PosControlException  DeviceEnabled " + ErrorCode.Closed);
                         // Unlike DecodeData and the Cap properties, this getter refuses a closed
                         // device instead of asking the driver.
                         throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                     }
                }

                set
                {
                     if (!isClosed())
                     {
                        logDebugData("POSForNET :  DeviceEnabled Set Entered ");
                        // Convert.ToInt32 on a bool gives 1 for true and 0 for false, the number
                        // the driver stores.
                        int iScan_enable = Convert.ToInt32(value);
                        int result = ScannerSetPropertyNumber(Common.PIDX_DeviceEnabled, iScan_enable);
                        // Any mapped code other than Success becomes the exception's ErrorCode, so
                        // the caller sees the driver's reason instead of a generic failure.
                        if (ScannerResolveCode.SetResultcode(result) != ErrorCode.Success)
                         {
                             logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                             throw new PosControlException(IDS_ERR_UNABLE_TO_ENABLE_DEVICE, ScannerResolveCode.SetResultcode(result));
                         }
                         logDebugData("POSForNET :  DeviceEnabled Set Exited ");
                     }
                     else
                     {
                         logDebugData("POSForNET :  PosControlException  " + ErrorCode.Closed);
                         throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                     }
                }
            }

            public override bool DataEventEnabled
            {
                get
                {
                    logDebugData("POSForNET :  DataEventEnabled Get Entered ");
                    if (!isClosed())
                    {
                        logDebugData("POSForNET :  DataEventEnabled Get Performed ");
                        return Convert.ToBoolean(ScannerGetPropertyNumber(Common.PIDX_DataEventEnabled));
                    }
                    else
                    {
                        logDebugData("POSForNET :  PosControlException  " + ErrorCode.Closed);
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }  
                set
                {

                    // This is logged before the closed check, so on a closed device the message
                    // also reruns the driver's logging setup inside logDebugData.
                    logDebugData("POSForNET :  DataEventEnabled Set Entered ");
                    if (!isClosed())
                        {
                            int DataEnable = Convert.ToInt32(value);
                            // Scanner_StatusUpdateEvent writes false here after its recovery
                            // re-claim. Under UnifiedPOS rules, data events then stay held until
                            // the application sets this true again.
                            int result = ScannerSetPropertyNumber(Common.PIDX_DataEventEnabled, DataEnable);
                            logDebugData("POSForNET :  DataEventEnabled Set Performed ");
                            if (ScannerResolveCode.SetResultcode(result) != ErrorCode.Success)
                            {
                                logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                                throw new PosControlException(IDS_ERR_UNABLE_TO_DATA_EVENT_ENABLE_DEVICE, ScannerResolveCode.SetResultcode(result));
                            }
                            logDebugData("POSForNET :  DataEventEnabled Set Exited ");
                        }
                    else
                        {
                            logDebugData("POSForNET :  PosControlException  " + ErrorCode.Closed);
                            throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                        }
                }                
            }

            /// <summary>
            /// No closed check: reads and writes go straight to the driver, and only the setter
            /// maps a result code.
            /// </summary>
            public override bool DecodeData
            {
                get
                { 
                    logDebugData("POSForNET :  DecodeData Get Entered ");
                    return Convert.ToBoolean(ScannerGetPropertyNumber(Common.PIDXScan_DecodeData));
                }
                set
                {
                   logDebugData("POSForNET :  DecodeData Set Entered ");
                   int iresult = ScannerSetPropertyNumber(Common.PIDXScan_DecodeData, Convert.ToInt32(value));
                   logDebugData("POSForNET :  DecodeData Set Exited ");
                   if (ScannerResolveCode.SetResultcode(iresult) != ErrorCode.Success)
                   {
                       logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(iresult));
                       throw new PosControlException(IDS_ERR_UNABLE_TO_SET_DECODE_DATA, ScannerResolveCode.SetResultcode(iresult));
                   }
                }
            }

            /// <summary>
            /// The driver keeps the text of the last health check. CheckHealth returns this
            /// property after a successful check, so each call here is a separate driver read.
            /// </summary>
            public override string CheckHealthText
            {
                get
                { 
                    logDebugData("POSForNET :  CheckHealthText Get Entered ");
                    IntPtr result = ScannerGetPropertyString(Common.PIDX_CheckHealthText);
                    string strValue = Marshal.PtrToStringBSTR(result);
                    logDebugData("POSForNET :  CheckHealthText Get Exited ");
                    return strValue;
                }
            }

            /// <summary>
            /// Never returns: an open device gets ErrorCode.Illegal for the unsupported property,
            /// and a closed one gets ErrorCode.Closed.
            /// </summary>
            public int OutputID
            {
                get
                {
                    if (!isClosed())
                    {
                        throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "OutputID Property", ErrorCode.Illegal);
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }
            }

            /// <summary>
            /// The Cap properties have no closed check and read the driver on every access. The
            /// statistics and firmware methods test them as guards, so each such call makes one
            /// driver read per capability it checks.
            /// </summary>
            public override bool CapCompareFirmwareVersion
            {
                get 
                { 
                    logDebugData("POSForNET :  CapCompareFirmwareVersion Get Performed ");
                    return Convert.ToBoolean(ScannerGetPropertyNumber(Common.PIDX_CapCompareFirmwareVersion));
                }
            }

            public override PowerReporting CapPowerReporting
            {
                get
                {
                    logDebugData("POSForNET :  CapPowerReporting Get Performed ");
                    // ScannerResolveCode translates the raw driver number into the PowerReporting
                    // enum.
                    return ScannerResolveCode.SetPowerReporting(ScannerGetPropertyNumber(Common.PIDX_CapPowerReporting));
                }
            }

            public override bool CapStatisticsReporting
            {
                get 
                { 
                    logDebugData("POSForNET :  CapStatisticsReporting Get Performed ");
                    return Convert.ToBoolean(ScannerGetPropertyNumber(Common.PIDX_CapStatisticsReporting));
                }
            }

            public override bool CapUpdateFirmware
            {
                get 
                {
                    logDebugData("POSForNET :  CapUpdateFirmware Get Performed ");
                    return Convert.ToBoolean(ScannerGetPropertyNumber(Common.PIDX_CapUpdateFirmware));
                }
            }

            public override bool CapUpdateStatistics
            {
                get 
                {
                    logDebugData("POSForNET :  CapUpdateStatistics Get Performed ");
                    return Convert.ToBoolean(ScannerGetPropertyNumber(Common.PIDX_CapUpdateStatistics));
                }
            }
            
            /// <summary>
            /// A fixed value while open; the driver is not consulted.
            /// </summary>
            public DeviceCompatibilities Compatibility
            {
                get
                {
                    logDebugData("POSForNET :  Compatibility Get Entered ");
                    if (!isClosed())
                    {
                        return DeviceCompatibilities.OposAndCompatibilityLevel1; 
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }
            }
     
           
        #endregion Properties

        #region Public Methods -  Statistics         

            /// <summary>
            /// Guards run in a fixed order, each with its own code: Closed, then NotClaimed, then
            /// Disabled, then Illegal when the device lacks statistics reporting or updating. Every
            /// guard reads the driver again, since Claimed, DeviceEnabled and the Cap properties
            /// all query it.
            /// </summary>
            public override void ResetStatistic(string statistic)
            {
                if (!isClosed())
                {
                    if (Claimed)
                    {
                        if (DeviceEnabled)
                        {
                            if ((CapStatisticsReporting) && (CapUpdateStatistics))
                            {
                                // A comma list such as 'U_,M_' is split and passed to the array
                                // overload, which runs the guards again. The parts are not
                                // trimmed, so 'U_, M_' yields ' M_', which fails with
                                // ErrorCode.Extended 280. A null statistic throws
                                // NullReferenceException here, before any validation.
                                if (statistic.Contains(","))
                                {
                                    string[] statis = statistic.Split(',');
                                    ResetStatistics(statis);
                                }
                                else
                                {
                                    // Names match case-insensitively, and a category prefix stands
                                    // for its single counter, so 'u_' resets U_GOODSCANCOUNT in
                                    // the XML store. A store failure becomes ErrorCode.Failure and
                                    // an unknown name becomes ErrorCode.Illegal.
                                    if (ValidateStatisticsStringForUpdateReset(statistic))
                                    {
                                        if (!Common.resetDeviceStatisticsInXML(strLogicalname, "Scanner", GetStatisticsNameFromShortForm(statistic)))
                                        {
                                            throw new PosControlException(IDS_ERR_UNABLE_TO_RESET_STATISTICS, ErrorCode.Failure);
                                        }
                                    }
                                    else
                                    {
                                        logDebugData("POSForNET :  PosControlException  " + ErrorCode.Illegal);
                                        throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT +"ResetStatistic", ErrorCode.Illegal);
                                    }
                                }

                            }
                            else
                            {
                                throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "ResetStatistic", ErrorCode.Illegal);
                            }
                        }
                        else
                        {
                            throw new PosControlException(IDS_ERR_ENABLED_MSG + "ResetStatistics", ErrorCode.Disabled);
                        }
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLAIMED_MSG + "ResetStatistics", ErrorCode.NotClaimed);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            /// <summary>
            /// Runs the same guards, then resets both counters through the category overload, which
            /// checks the guards once more.
            /// </summary>
            public override void ResetStatistics()
            {
                if (!isClosed())
                {
                    if (Claimed)
                    {
                        if (DeviceEnabled)
                        {
                            if ((CapStatisticsReporting) && (CapUpdateStatistics))
                            {
                                logDebugData("POSForNET :  ResetStatistics Entered ");
                                ResetStatistics(StatisticCategories.All);
                            }
                            else
                            {
                                throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "ResetStatistics", ErrorCode.Illegal);
                            }
                        }
                        else
                        {
                            throw new PosControlException(IDS_ERR_ENABLED_MSG + "ResetStatistics", ErrorCode.Disabled);
                        }
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLAIMED_MSG + "ResetStatistics", ErrorCode.NotClaimed);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            /// <summary>
            /// Each category becomes its list of counter names, and the array overload does the
            /// work, so the guards run a third time on this path. A value outside the three
            /// categories is rejected with ErrorCode.Illegal.
            /// </summary>
            public override void ResetStatistics(StatisticCategories statistics)
            {
                if (!isClosed())
                {
                    if (Claimed)
                    {
                        if (DeviceEnabled)
                        {
                            if ((CapStatisticsReporting) && (CapUpdateStatistics))
                            {
                                logDebugData("POSForNET :  ResetStatistics Entered ");
                                switch (statistics)
                                {
                                    case StatisticCategories.All:
                                        ResetStatistics(GetStringArrayFromEnum(StatisticCategories.All));
                                        break;
                                    case StatisticCategories.Manufacturer:
                                        ResetStatistics(GetStringArrayFromEnum(StatisticCategories.Manufacturer));
                                        break;
                                    case StatisticCategories.UnifiedPos:
                                        ResetStatistics(GetStringArrayFromEnum(StatisticCategories.UnifiedPos));
                                        break;
                                    default:
                                        throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT + "ResetStatistic", ErrorCode.Illegal); 

                                } 
                                logDebugData("POSForNET :  ResetStatistics Exited ");
                            }
                            else
                            {
                                throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "ResetStatistics", ErrorCode.Illegal);
                            }
                        }
                        else
                        {
                            throw new PosControlException(IDS_ERR_ENABLED_MSG + "ResetStatistics", ErrorCode.Disabled);
                        }
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLAIMED_MSG + "ResetStatistics", ErrorCode.NotClaimed);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            public override void ResetStatistics(string[] statistics)
            {
                if (!isClosed())
                {
                    if (Claimed)
                    {
                        if (DeviceEnabled)
                        {
                            if ((CapStatisticsReporting) && (CapUpdateStatistics))
                            {
                                logDebugData("POSForNET :  ResetStatistics Entered ");
                                // A null or empty array is ErrorCode.Illegal. A bad name is caught
                                // by ValidateStringArrayForReset, which throws ErrorCode.Extended
                                // 280 itself, so nothing is reset unless every name is valid.
                                if ((statistics != null) && (statistics.Length > 0))
                                {
                                    if (ValidateStringArrayForReset(statistics))
                                    {
                                        // Resets happen one at a time. If the store fails on the
                                        // second name, the first stays reset and the call ends
                                        // with ErrorCode.Failure.
                                        foreach (string statisticsarraymember in statistics)
                                        {
                                            if (!Common.resetDeviceStatisticsInXML(strLogicalname, "Scanner", GetStatisticsNameFromShortForm(statisticsarraymember)))
                                            {
                                                logDebugData("POSForNET :  PosControlException  " + ErrorCode.Failure);
                                                throw new PosControlException(IDS_ERR_UNABLE_TO_RESET_STATISTICS, ErrorCode.Failure);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT + "ResetStatistic" + IDS_POS_CONTROL_EXCEPTION_EXTENDED_ESTATS_ERROR, ErrorCode.Extended, 280);
                                    }                                    
                                }
                                else
                                {
                                    throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT + "ResetStatistics", ErrorCode.Illegal);
                                }
                                logDebugData("POSForNET :  ResetStatistics Exited ");
                            }
                            else
                            {
                                throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "ResetStatistics", ErrorCode.Illegal);
                            }
                        }
                        else
                        {
                            throw new PosControlException(IDS_ERR_ENABLED_MSG + "ResetStatistics", ErrorCode.Disabled);
                        }
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLAIMED_MSG + "ResetStatistics", ErrorCode.NotClaimed);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            /// <summary>
            /// Returns true once every member passes ValidateStatisticsStringForUpdateReset, and
            /// throws Extended 280 at the first member that fails, so a non-empty array never gets
            /// false. An empty array returns false without throwing.
            /// </summary>
            internal bool ValidateStringArrayForReset(string[] statistics)
            {
                
                bool result =false;
                foreach(string member in statistics )
                {
                   
                    if(ValidateStatisticsStringForUpdateReset(member))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                        throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT + " ResetStatistic  " + IDS_POS_CONTROL_EXCEPTION_EXTENDED_ESTATS_ERROR, ErrorCode.Extended, 280);                             
                    }
                }
                return result;
            }

            /// <summary>
            /// Retrieval needs only CapStatisticsReporting, while reset and update also need
            /// CapUpdateStatistics. The same Closed, NotClaimed and Disabled guards come first. A
            /// comma list is split without trimming and handled by the array overload. A null
            /// statistic throws NullReferenceException at the Contains call.
            /// </summary>
            public override string RetrieveStatistic(string statistic)
            {
                if (!isClosed())
                {
                    if (Claimed)
                    {
                        if (DeviceEnabled)
                        {
                            if (CapStatisticsReporting)
                            {
                                logDebugData("POSForNET :  RetrieveStatistics entered ");
                                if (statistic.Contains(","))
                                {
                                    string[] statis = statistic.Split(',');
                                    logDebugData("POSForNET :  RetrieveStatistics performed ");
                                    return RetrieveStatistics(statis);
                               
                                }
                                else
                                {
                                    if(ValidateRetrieveStatisticsString(statistic.ToUpper()))
                                    {
                                        // Each statistic has two sources: the driver's reading,
                                        // fetched by full name, and the value in Common's XML
                                        // store. Common.FormatXMLString combines them under the
                                        // full name. The final argument is true only on this
                                        // single-name path; the array overload passes false at
                                        // every step.
                                        string getSDKStatisticsValue = GetStatisticsValue(GetStatisticsNameFromShortForm(statistic));
                                        string sGetXMLStatisticsValue = Common.getDeviceStatisticsFromXML(strLogicalname, "Scanner", GetStatisticsNameFromShortForm(statistic));
                                        StringBuilder sBuilder = new StringBuilder();
                                        sBuilder.Append(Common.FormatXMLString(GetStatisticsNameFromShortForm(statistic), sGetXMLStatisticsValue, getSDKStatisticsValue, true));
                                        sBuilder.Replace(" &amp; ", " & ");
                                        return sBuilder.ToString();
                                    }
                                    else
                                        {
                                            logDebugData("POSForNET :  PosControlException  RetrieveStatistics " + ErrorCode.Illegal);
                                            throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "RetrieveStatistics", ErrorCode.Illegal);
                                        }
                                }
                                  
                            }
                            else
                            {
                                throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "RetrieveStatistics", ErrorCode.Illegal);
                            }
                        }
                        else
                        {
                            throw new PosControlException(IDS_ERR_ENABLED_MSG + "RetrieveStatistics", ErrorCode.Disabled);
                        }
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLAIMED_MSG + "RetrieveStatistics", ErrorCode.NotClaimed);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            /// <summary>
            /// Runs the same guards, then asks the array overload for every counter.
            /// GetStringArrayFromEnum(All) supplies U_GOODSCANCOUNT and M_NOREADCOUNT, and the
            /// array overload checks the guards again.
            /// </summary>
            public override string RetrieveStatistics()
            {
                if (!isClosed())
                {
                    if (Claimed)
                    {
                        if (DeviceEnabled)
                        {
                            if (CapStatisticsReporting)
                            {
                                return RetrieveStatistics(GetStringArrayFromEnum(StatisticCategories.All));
                            }
                            else
                            {
                                throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "RetrieveStatistics", ErrorCode.Illegal);
                            }
                        }
                        else
                        {
                            throw new PosControlException(IDS_ERR_ENABLED_MSG + "RetrieveStatistics", ErrorCode.Disabled);
                        }
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLAIMED_MSG + "RetrieveStatistics", ErrorCode.NotClaimed);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            /// <summary>
            /// Checks only Closed and the reporting capability itself. Claimed and DeviceEnabled
            /// are still enforced because the array overload checks them, so an unclaimed device
            /// fails there with ErrorCode.NotClaimed.
            /// </summary>
            public override string RetrieveStatistics(StatisticCategories statistics)
            {
                if (!isClosed())
                {
                    if (CapStatisticsReporting)
                    {
                        logDebugData("POSForNET :  RetrieveStatistics entered ");
                        switch (statistics)
                        {
                            case StatisticCategories.All:
                                return RetrieveStatistics(GetStringArrayFromEnum(StatisticCategories.All));
                            case StatisticCategories.Manufacturer:
                                return RetrieveStatistics(GetStringArrayFromEnum(StatisticCategories.Manufacturer));
                            case StatisticCategories.UnifiedPos:
                                return RetrieveStatistics(GetStringArrayFromEnum(StatisticCategories.UnifiedPos));
                            default:
                                throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "ReteriveStatistics", ErrorCode.Illegal);
                        }

                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "ReteriveStatistics", ErrorCode.Illegal);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            public override string RetrieveStatistics(string[] statistics)
            {
                if (!isClosed())
                {
                    if (Claimed)
                    {
                        if (DeviceEnabled)
                        {
                            if (CapStatisticsReporting)
                            {
                                logDebugData("POSForNET :  RetrieveStatistics entered ");
                                // Expands each name and joins the results with commas, so the
                                // driver answers in one call. For example, ['u_', 'M_NOREADCOUNT']
                                // becomes 'U_GOODSCANCOUNT,M_NOREADCOUNT'. A null array throws
                                // NullReferenceException in the foreach, and an empty one sends an
                                // empty name list.
                                string tempStatisticsName="";
                                foreach (string statisticsname in statistics)
                                {
                                    // ValidateRetrieveStatisticsString never returns false: an unknown
                                    // name throws Illegal. So the else path that skips a name is
                                    // never taken, and one bad name fails the whole request.
                                    if (ValidateRetrieveStatisticsString(statisticsname.ToUpper()))
                                    {
                                        if (tempStatisticsName == "")
                                        {
                                            tempStatisticsName = GetStatisticsNameFromShortForm(statisticsname.ToUpper());
                                        }
                                        else
                                        {
                                          tempStatisticsName = tempStatisticsName +","+ GetStatisticsNameFromShortForm(statisticsname.ToUpper());
                                        }
                                    }
                                }
                                {
                                    // The driver's reply is the starting text. The loop then folds
                                    // in the XML-store value of each requested name, passing the
                                    // text built so far back into FormatXMLString on each pass, so
                                    // the final string holds every requested name.
                                    string getSDKStatisticsValue = GetStatisticsValue(tempStatisticsName);
                                    {
                                        for (int statisticsIndex = 0; statisticsIndex < statistics.Length; statisticsIndex++)
                                        {
                                            string sGetXMLStatisticsValue = "";
                                            sGetXMLStatisticsValue = Common.getDeviceStatisticsFromXML(strLogicalname, "Scanner", GetStatisticsNameFromShortForm(statistics[statisticsIndex]));
                                            getSDKStatisticsValue = Common.FormatXMLString(GetStatisticsNameFromShortForm(statistics[statisticsIndex]), sGetXMLStatisticsValue, getSDKStatisticsValue, false);
                                        }
                                        logDebugData("POSForNET :  RetrieveStatistics exited ");
                                        {
                                            StringBuilder sBuilder = new StringBuilder();
                                            sBuilder.Append(getSDKStatisticsValue);
                                            sBuilder.Replace(" &amp; ", " & ");
                                            return sBuilder.ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                logDebugData("POSForNET :  PosControlException  RetrieveStatistics " + ErrorCode.Illegal);
                                throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "RetrieveStatistics", ErrorCode.Illegal);
                            }
                        }
                        else
                        {
                            throw new PosControlException(IDS_ERR_ENABLED_MSG + "RetrieveStatistics", ErrorCode.Disabled);
                        }
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLAIMED_MSG + "RetrieveStatistics", ErrorCode.NotClaimed);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            /// <summary>
            /// Asks the driver for statistic values. The requested names are written into a
            /// 4096-byte buffer as ASCII bytes, but the reply in the same buffer is decoded as
            /// UTF-16, up to the zero characters that fill the rest of the buffer.
            /// </summary>
            internal string GetStatisticsValue(string statistics)
            {
                // The buffer is a fixed 4096 bytes, so a name list longer than that makes CopyTo
                // throw ArgumentException. For 'U_GOODSCANCOUNT', the 15 ASCII bytes land at the
                // start and the remaining 4081 bytes stay zero, which ends the name list for the
                // driver.
                byte[] lpBuffer = new byte[4096];
                byte[] StatisticsByteArray = StrToByteArray(statistics);
                StatisticsByteArray.CopyTo(lpBuffer, 0);

                int iResult = ScannerRetrieveStatistics(lpBuffer);
                // Only a result of exactly 0 counts as success here. Any other value is mapped by
                // SetResultcode into the exception's ErrorCode.
                if (iResult == 0)
                {
                    StringBuilder strb = new StringBuilder();
                    // Decoding all 4096 bytes gives 2048 characters. TrimEnd drops the zero
                    // characters left over from the unused part of the buffer.
                    strb.Append(ByteArraytoUnicodeStr(lpBuffer).TrimEnd('\0'));
                    // " & " is escaped to " &amp; " so the driver text can be embedded in the
                    // statistics XML. The Retrieve methods turn it back after formatting, so
                    // callers see a plain " & ".
                    strb.Replace(" & ", " &amp; ");
                    return strb.ToString();
                }
                else
                {
                    throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "RetrieveStatistics", ScannerResolveCode.SetResultcode(iResult));
                }

            }

            /// <summary>
            /// Accepts the same four names as ValidateStatisticsStringForUpdateReset, but throws
            /// Illegal on an unknown name instead of returning false. A null name throws
            /// NullReferenceException.
            /// </summary>
            internal bool ValidateRetrieveStatisticsString(string inputretrievestatistics)
            {
                switch (inputretrievestatistics.ToUpper())
                {
                    case "M_NOREADCOUNT":
                        return true;
                    case "M_":
                        return true;
                    case "U_":
                        return true;
                    case "U_GOODSCANCOUNT":
                        return true;
                    default:
                        throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT, ErrorCode.Illegal);

                }
                
            }

            /// <summary>
            /// The non-throwing check used by reset and update. Null and the empty string return
            /// false; otherwise it accepts, in any letter case, the same four names as
            /// ValidateRetrieveStatisticsString. Spaces are not trimmed, so ' U_' returns false.
            /// </summary>
            internal bool ValidateStatisticsStringForUpdateReset(string inputretrievestatistics)
            {
                if ((inputretrievestatistics != null) && (inputretrievestatistics != "") )
                {
                    switch (inputretrievestatistics.ToUpper())
                    {
                        case "M_NOREADCOUNT":
                            return true;
                        case "M_":
                            return true;
                        case "U_":
                            return true;
                        case "U_GOODSCANCOUNT":
                            return true;
                        default:
                            return false;
                    }
                }
                else
                {
                    return false;
                }

            }
                       

            /// <summary>
            /// Maps a category to the counter names it covers: All lists both counters, and the
            /// other two list one each. Each call returns a new array, and any other value throws
            /// ErrorCode.Illegal.
            /// </summary>
            internal string[] GetStringArrayFromEnum(StatisticCategories statisticscategory)
            {
                switch (statisticscategory)
                { 
                    case StatisticCategories.All:
                        return new string[] { "U_GOODSCANCOUNT", "M_NOREADCOUNT" };
                    case StatisticCategories.Manufacturer:
                        return new string[] { "M_NOREADCOUNT" };
                    case StatisticCategories.UnifiedPos:
                        return new string[] { "U_GOODSCANCOUNT" };
                    default:
                        throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT, ErrorCode.Illegal);
                   
                }
                
            }

            /// <summary>
            /// Turns an accepted name into the full counter name used by the driver and the XML
            /// store, so 'M_' and 'm_noreadcount' both give M_NOREADCOUNT. An unknown name throws
            /// ErrorCode.Illegal, and a null one throws NullReferenceException from ToUpper.
            /// </summary>
            internal string GetStatisticsNameFromShortForm(string shortname)
            {
                switch (shortname.ToUpper())
                {
                    case "M_NOREADCOUNT":
                    case "M_":
                        return "M_NOREADCOUNT";
                    case "U_":
                    case "U_GOODSCANCOUNT":
                        return "U_GOODSCANCOUNT";
                    default:
                        throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT,ErrorCode.Illegal);
                }                
            }

            /// <summary>
            /// Uses the same guard order as ResetStatistic. The name and the value must both pass,
            /// and the value is written through its ToString text. An int 42 is stored as 42L,
            /// while -1, or any value above 4294967295, fails with ErrorCode.Illegal.
            /// </summary>
            public override void UpdateStatistic(string name, object value)
            {
                if(!isClosed())
                {
                    if(Claimed)
                    {
                        if(DeviceEnabled)
                        {
                            if((CapStatisticsReporting) && (CapUpdateStatistics))
                            {
                                logDebugData("POSForNET :  UpdateStatistics Entered ");
                                if(ValidateStatisticsStringForUpdateReset(name) && ValidateUpdateStatisticsObject(value))
                                {
                                    Common.updateDeviceStatisticsInXMLByApplication(strLogicalname, "Scanner", GetStatisticsNameFromShortForm(name), long.Parse(value.ToString()));
                                    
                                }
                                else
                                {
                                    logDebugData("POSForNET :  PosControlException  " + ErrorCode.Illegal);
                                    throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT +"UpdateStatistics", ErrorCode.Illegal);
                                }
                           }
                           else
                           {
                               logDebugData("POSForNET :  PosControlException  " + ErrorCode.Illegal);
                               throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "UpdateStatistics", ErrorCode.Illegal);
                           }
                        }
                        else
                        {
                            logDebugData("POSForNET :  PosControlException  " + ErrorCode.Disabled);
                            throw new PosControlException(IDS_ERR_ENABLED_MSG + "UpdateStastics", ErrorCode.Disabled);
                        }
                    }
                    else
                    {
                        logDebugData("POSForNET :  PosControlException  " + ErrorCode.NotClaimed);
                        throw new PosControlException(IDS_ERR_CLAIMED_MSG + "UpdateStastics", ErrorCode.NotClaimed);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            /// <summary>
            /// ValidateStatisticsArray checks every entry before the loop writes anything, so a bad
            /// entry aborts the call with nothing stored. A null or empty array gets
            /// ErrorCode.Illegal.
            /// </summary>
            public override void UpdateStatistics(Statistic[] statistics)
            {
                if(!isClosed())
                {
                    if(Claimed)
                    {
                        if(DeviceEnabled)
                        {
                            if((CapStatisticsReporting) && (CapUpdateStatistics))
                            {
                                logDebugData("POSForNET :  UpdateStatistics Entered ");
                                if(ValidateStatisticsArray(statistics))
                                {
                                   foreach(Statistic statisticsInfoFromPOS in statistics)
                                    {
                        
                                       // Each entry goes to the XML store under its full name. If
                                       // a store call throws part way through, the entries already
                                       // written stay written.
                                       Common.updateDeviceStatisticsInXMLByApplication(strLogicalname, "Scanner", GetStatisticsNameFromShortForm(statisticsInfoFromPOS.Name), long.Parse(statisticsInfoFromPOS.Value.ToString()));
                                    }
                                    logDebugData("POSForNET :  UpdateStatistics Performed ");
                                }
                                else
                                {
                                    logDebugData("POSForNET :  PosControlException  " + ErrorCode.Illegal);
                                    throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT +"UpdateStatistics", ErrorCode.Illegal);
                                }
                            }
                            else
                            {
                                logDebugData("POSForNET :  PosControlException  " + ErrorCode.Illegal);
                                throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "UpdateStatistics", ErrorCode.Illegal);
                            }
                        }
                        else
                        {
                            logDebugData("POSForNET :  PosControlException  " + ErrorCode.Disabled);
                            throw new PosControlException(IDS_ERR_ENABLED_MSG + "UpdateStastics", ErrorCode.Disabled);
                        }
                    }
                    else
                    {
                        logDebugData("POSForNET :  PosControlException  " + ErrorCode.NotClaimed);
                        throw new PosControlException(IDS_ERR_CLAIMED_MSG + "UpdateStastics", ErrorCode.NotClaimed);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            /// <summary>
            /// Here the value is checked first, and a bad value gets ErrorCode.Extended 280 instead
            /// of Illegal as in UpdateStatistic. The single value then goes to every counter in the
            /// category, so All with 5 sets both counters to 5.
            /// </summary>
            public override void UpdateStatistics(StatisticCategories statistics, object value)
            {
                if (!isClosed())
                {
                    if (Claimed)
                    {
                        if (DeviceEnabled)
                        {
                            if ((CapStatisticsReporting) && (CapUpdateStatistics))
                            {
                                logDebugData("POSForNET :  UpdateStatistics Entered ");
                                if (ValidateUpdateStatisticsObject(value))
                                {
                                    string[] statisticsStringArray;
                                    switch (statistics)
                                    {
                                        case StatisticCategories.All:
                                            statisticsStringArray = GetStringArrayFromEnum(StatisticCategories.All);
                                            break;
                                        case StatisticCategories.Manufacturer:
                                            statisticsStringArray = GetStringArrayFromEnum(StatisticCategories.Manufacturer);
                                            break;
                                        case StatisticCategories.UnifiedPos:
                                            statisticsStringArray = GetStringArrayFromEnum(StatisticCategories.UnifiedPos);
                                            break;
                                        default:
                                            throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT + "UpdateStatistics", ErrorCode.Extended, 280);
                                    }
                                    try
                                    {
                                        if ((statisticsStringArray != null))
                                        {
                                            foreach (string statisticsstring in statisticsStringArray)
                                            {
                       
                                                // long.Parse succeeds here because
                                                // ValidateUpdateStatisticsObject has already parsed
                                                // the same ToString text.
                                                Common.updateDeviceStatisticsInXMLByApplication(strLogicalname, "Scanner", GetStatisticsNameFromShortForm(statisticsstring), long.Parse(value.ToString()));
                                            }
                                        }
                                        logDebugData("POSForNET :  UpdateStatistics Performed ");
                                    }
                                    catch (NullReferenceException)
                                    {
                                        logDebugData("POSForNET :  PosControlException  " + ErrorCode.Illegal);
                                        throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT, ErrorCode.Illegal);
                                    }
                                    catch (Exception sysexception)
                                    {
                                        logDebugData("POSForNET :  " + sysexception.Message);
                                        throw new System.ApplicationException(sysexception.Message);
                                    }
                               }
                               else
                               {
                                   logDebugData("POSForNET :  PosControlException  " + ErrorCode.Illegal);
                                   throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT +"UpdateStatistics" + IDS_POS_CONTROL_EXCEPTION_EXTENDED_ESTATS_ERROR, ErrorCode.Extended, 280);
                               }
                            }
                            else
                            {
                                logDebugData("POSForNET :  PosControlException  " + ErrorCode.Illegal);
                                throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "UpdateStastics", ErrorCode.Illegal);
                            }
                        }
                        else
                        {
                            logDebugData("POSForNET :  PosControlException  " + ErrorCode.Disabled);
                            throw new PosControlException(IDS_ERR_ENABLED_MSG + "UpdateStastics", ErrorCode.Disabled);
                        }
                    }
                    else
                    {
                        logDebugData("POSForNET :  PosControlException  " + ErrorCode.NotClaimed);
                        throw new PosControlException(IDS_ERR_CLAIMED_MSG+"UpdateStastics", ErrorCode.NotClaimed);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }

            }

            /// <summary>
            /// Registered with the driver in Open as its statistics callback. 1 updates
            /// U_GOODSCANCOUNT, 2 updates M_NOREADCOUNT and 3 updates COMMONERRORCOUNT, each
            /// through Common.updateDeviceStatisticsInXML; other values do nothing. Exceptions are
            /// logged and swallowed, so none returns into the driver's call.
            /// </summary>
            public void updateStatisticsCount(int StatisticsType)
            {
                try
                {
                    switch (StatisticsType)
                    {
                        case 1:
                           Common.updateDeviceStatisticsInXML(strLogicalname,"Scanner", "U_GOODSCANCOUNT");
                            break;
                        case 2:
                            Common.updateDeviceStatisticsInXML(strLogicalname, "Scanner", "M_NOREADCOUNT");
                            break;
                        case 3:
                           Common.updateDeviceStatisticsInXML(strLogicalname, "Scanner", "COMMONERRORCOUNT");
                            break;
                    }
                 }
                catch (Exception e)
                {
                    logDebugData("POSForNET :  Unable to update the statistics count " + e.Message);
                }
            }


            public void UpdateStatisticsNOREADCount(int StatisticsVal)
            {
            }
           
            /// <summary>
            /// Accepts any value whose ToString text parses as a long from 0 through 4294967295,
            /// the largest 32-bit unsigned value. '4294967296', '-5' and '12.5' all return false. A
            /// null value throws NullReferenceException at ToString, which becomes
            /// ErrorCode.Illegal.
            /// </summary>
            internal bool ValidateUpdateStatisticsObject(object objVal)
            {
                try
                {
                    if (long.TryParse(objVal.ToString(), out long result))
                    {
                        if ((result <= 4294967295) && (result >= 0))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (NullReferenceException)
                {
                    throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT, ErrorCode.Illegal);
                }
                catch (FormatException)
                {
                    throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT, ErrorCode.Illegal);
                }
                catch (ArgumentException)
                {
                    throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT, ErrorCode.Illegal);
                }
                catch (Exception sysexception)
                {
                    throw new System.ApplicationException(sysexception.Message);
                }
            }

            /// <summary>
            /// Returns true when every entry has an accepted name and value. It throws Extended 280
            /// at the first bad entry, and returns false only for a null or empty array.
            /// </summary>
            internal bool ValidateStatisticsArray(Statistic[] statistics)
            {
                bool result = false;
                if ((statistics != null) && (statistics.Length > 0))
                {    
                    foreach (Statistic statisticsInfo in statistics)
                    {
                        if(ValidateStatisticsStringForUpdateReset(statisticsInfo.Name.ToString()) && ValidateUpdateStatisticsObject(statisticsInfo.Value))
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                            throw new PosControlException(IDS_ERR_UNSUPPORTED_INPUT +" UpdateStatistics " + IDS_POS_CONTROL_EXCEPTION_EXTENDED_ESTATS_ERROR, ErrorCode.Extended, 280);
                        }
                        
                    }
                    return result;
                }
                else
                {
                    return false;
                }
            }

            internal Statistic[] GetStatisticsKeyValueArray(StatisticCategories StatisticsCategory, object value)
            {
                string[] StatisticsStringArray = GetStringArrayFromEnum(StatisticsCategory);
                Statistic[] StatisticsArray = new Statistic[StatisticsStringArray.Length];
                return StatisticsArray;
            }
        #endregion Public Methods - Statistics

        #region Public Methods - Others

            /// <summary>
            /// Needs only an open device and CapUpdateFirmware; the driver performs the update from
            /// the path passed as text. ErrorCode.Extended is reported with the firmware-file tag
            /// and the extended code read from PIDX_ResultCodeExtended. Any other failure keeps its
            /// mapped code.
            /// </summary>
            public override void UpdateFirmware(string firmwareFileName)
            {
                if (!isClosed())
                {
                    logDebugData("POSForNET :  UpdateFirmware Entered ");
                    if (CapUpdateFirmware)
                    {
                        StringBuilder SBFileName = new StringBuilder();
                        SBFileName.Append(firmwareFileName);
                        int result = ScannerUpdateFirmware(SBFileName);
                        // Success and Extended are both let through here because Extended is
                        // handled next, with its own extended code.
                        if ((ScannerResolveCode.SetResultcode(result) != ErrorCode.Success) && (ScannerResolveCode.SetResultcode(result) != ErrorCode.Extended))
                        {
                            logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                            throw new PosControlException(IDS_ERR_UNABLE_TO_UPDATE_FIRMWARE, ScannerResolveCode.SetResultcode(result));
                        }
                        if (ScannerResolveCode.SetResultcode(result) == ErrorCode.Extended)
                        {
                            logDebugData("POSForNET :  PosControlException  " + IDS_POS_CONTROL_EXCEPTION_BAD_FIRMWARE_FILE + " " + ScannerResolveCode.SetResultcode(result));
                            throw new PosControlException(IDS_ERR_UNABLE_TO_UPDATE_FIRMWARE + " " + IDS_POS_CONTROL_EXCEPTION_BAD_FIRMWARE_FILE, ScannerResolveCode.SetResultcode(result), ScannerGetPropertyNumber(Common.PIDX_ResultCodeExtended));
                        }
                        logDebugData("POSForNET :  UpdateFirmware Exited ");
                    }
                    else
                    {
                        logDebugData("POSForNET :  PosControlException  " + ErrorCode.Illegal);
                        throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "UpdateFirmware", ErrorCode.Illegal);
                    }                    
                }
                else
                {
                    logDebugData("POSForNET :  PosControlException  " + ErrorCode.Closed);
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            /// <summary>
            /// sResult starts at -1 and the driver overwrites it. It is translated to a
            /// CompareFirmwareResult only when the call returns Success; otherwise the mapped
            /// result code is thrown.
            /// </summary>
            public override CompareFirmwareResult CompareFirmwareVersion(string firmwareFileName)
            {
                if (!isClosed())
                {
                    logDebugData("POSForNET :  CompareFirmwareVersion Entered ");
                    if (CapCompareFirmwareVersion)
                    {
                        StringBuilder SBFileName = new StringBuilder();
                        SBFileName.Append(firmwareFileName);
                        int sResult = -1;
                        int result = ScannerCompareFirmwareVersion(SBFileName, ref sResult);
                        if (ScannerResolveCode.SetResultcode(result) == ErrorCode.Success)
                        {
                            logDebugData("POSForNET :  CompareFirmwareVersion Exited ");
                            return ScannerResolveCode.SetCompareFirmwareVersion(sResult);
                        }
                        else
                        {
                            logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                            throw new PosControlException(IDS_ERR_UNABLE_TO_COMPARE_FIRMWARE, ScannerResolveCode.SetResultcode(result));
                        }
        
                    }
                    else
                    {
                        logDebugData("POSForNET :  PosControlException  " + ErrorCode.Illegal);
                        throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "CompareCompareFirmware", ErrorCode.Illegal);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            /// <summary>
            /// Each level maps to its Common CH_* constant for the driver. On success the text
            /// comes back through CheckHealthText, a second driver read. A level outside the three
            /// gets ErrorCode.Illegal, and its log line shows the mapping of the starting value -1.
            /// </summary>
            public override string CheckHealth(HealthCheckLevel level)
            {
                if (!isClosed())
                {
                    int result = -1;
                    logDebugData("POSForNET :  CheckHealth Entered ");
                    switch (level)
                    {
                        case HealthCheckLevel.Interactive:
                            result = ScannerCheckHealth(Common.CH_INTERACTIVE);
                            if (ScannerResolveCode.SetResultcode(result) == ErrorCode.Success)
                            {
                                logDebugData("POSForNET :  CheckHealth Performed ");
                                return CheckHealthText;
                            }
                            else
                            {
                                logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                                throw new PosControlException(IDS_ERR_UNABLE_TO_CHECKHEALTH, ScannerResolveCode.SetResultcode(result));
                            }
                           
                        case HealthCheckLevel.External:
                            result = ScannerCheckHealth(Common.CH_EXTERNAL);
                            if (ScannerResolveCode.SetResultcode(result) == ErrorCode.Success)
                            {
                                logDebugData("POSForNET :  CheckHealth Performed ");
                                return CheckHealthText;
                            }
                            else
                            {
                                logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                                throw new PosControlException(IDS_ERR_UNABLE_TO_CHECKHEALTH, ScannerResolveCode.SetResultcode(result));
                            }
                          
                        case HealthCheckLevel.Internal:
                            result = ScannerCheckHealth(Common.CH_INTERNAL);
                            if (ScannerResolveCode.SetResultcode(result) == ErrorCode.Success)
                            {
                                logDebugData("POSForNET :  CheckHealth Performed ");
                                return CheckHealthText;
                            }
                            else
                            {
                                logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                                throw new PosControlException(IDS_ERR_UNABLE_TO_CHECKHEALTH, ScannerResolveCode.SetResultcode(result));
                            }
                           
                        default:
                            logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                            throw new PosControlException(IDS_ERR_UNSUPPORTED_MSG + "CheckHealth", ErrorCode.Illegal);
                    }
                }
                else
                {
                    throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                }
            }

            /// <summary>
            /// obj must be a byte array or null; the cast throws InvalidCastException for anything
            /// else, which is logged and rethrown. The driver may change data and fill the buffer.
            /// On success both come back in DirectIOData, with the buffer being the caller's own
            /// array.
            /// </summary>
            public override DirectIOData DirectIO(int command, int data, object obj)
            {
                try
                {
                    if (!isClosed())
                    {
                        logDebugData("POSForNET :  DirectIO Entered ");
                        byte[] statusBuffer = (byte[])obj;
        
                        int result = ScannerDirectIO2(command, ref data, statusBuffer);
                        if (ScannerResolveCode.SetResultcode(result) == ErrorCode.Success)
                        {
                            logDebugData("POSForNET :  DirectIO Exited ");
                            return new DirectIOData(data, statusBuffer);
                        }
                        else
                        {
                            logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                            throw new PosControlException(IDS_ERR_UNABLE_TO_GET_DIRECTIO_IMAGE, ScannerResolveCode.SetResultcode(result));
                        }
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }
                catch (PosControlException PIE)
                {
                    throw PIE;
                }

                catch (System.Exception se)
                {
                    logDebugData("POSForNET :  " + se.Message);
                    throw se;
                }
                
            }

            #endregion Public Methods - Others

        #region Public Methods - Open, Claim, Event and Close

            /// <summary>
            /// The order of steps matters. Logging is set up first, then the callbacks are
            /// registered, and only then is the driver service opened, so callbacks raised during
            /// the open already have handlers. isdeviceopened is set last, so State reports Closed
            /// until the driver accepts the open.
            /// </summary>
            public override void Open()
            {
                try
                {
                    
                    string deviceName = "Scanner";
                    // Finds the logical name by looking for a scanner whose hardware path equals
                    // DevicePath and taking its first logical name. Without a match,
                    // strLogicalname keeps whatever AssignLogicalname or an earlier Open left in
                    // it.
                    PosExplorer posExplorer = new PosExplorer();
                    posExplorer.Refresh();
                
                    DeviceCollection deviceCollection = posExplorer.GetDevices(deviceName);
                    foreach (DeviceInfo deviceInfo in deviceCollection)
                    {
                        if ((deviceInfo.HardwarePath == DevicePath) && (deviceInfo.Type == deviceName) && (deviceInfo.LogicalNames.Length > 0))
                        {
                            strLogicalname = deviceInfo.LogicalNames[0];
                            break;                       
                        }
                    }
                    Common common =  new Common();
                    
                    string config = common.GetDeviceSettingFromXML(strLogicalname,"Scanner");
                    common.GetSystemSettingFromXML();
                    // The device setting is a comma list read by position: 0 command timeout, 1
                    // infinite timeout, 2 autodetect, 3 scan data option, 4 GS1 DataBar option. So
                    // 'a,b,c,d,e' sends c as autodetect and a as command timeout. Fewer than five
                    // fields throws IndexOutOfRangeException, which is logged and rethrown.
                    string[] configSetting = config.Split(new char[] { ',' });

                    StringBuilder sDeviceName = new StringBuilder();
                    sDeviceName.Append("Scanner");

                    StringBuilder sLogicalname = new StringBuilder();
                    sLogicalname.Append(strLogicalname);

                    StringBuilder sAutodetect = new StringBuilder();
                    sAutodetect.Append(configSetting[2]);

                    StringBuilder sInfinitetimeout = new StringBuilder();
                    sInfinitetimeout.Append(configSetting[1]);

                    StringBuilder sCommandtimeout = new StringBuilder();
                    sCommandtimeout.Append(configSetting[0]);

                    StringBuilder sPortnumber =  new StringBuilder();
                    
                    // Any path containing 'HID#VID' uses the port name 'HID1'. The match is
                    // case-sensitive, so every other path, a lowercase one included, is passed as
                    // its trimmed text. Common.StrPortNumber keeps the same value for other code
                    // to read.
                    if(DevicePath.Trim().Contains("HID#VID"))
                    {    
                        sPortnumber.Append("HID1");
                        Common.StrPortNumber = "HID1";
        
                    }
                    else
                    {
                        sPortnumber.Append(DevicePath.Trim());
                        Common.StrPortNumber = DevicePath.Trim();    
                    }

                    StringBuilder sScanDataOpt = new StringBuilder();
                    sScanDataOpt.Append(configSetting[3]);
                    
                    StringBuilder sGS1DataBar_L= new StringBuilder();
                    sGS1DataBar_L.Append(configSetting[4]);
                    
                   
                   // Driver logging is set up from Common's debug settings before Open writes its
                   // first log message.
                   Common.initializeDebugProperty();
                   ScannerInit(1, new StringBuilder().Append(Common.DebugType), new StringBuilder().Append(Common.LogFile), new StringBuilder().Append(Common.FWDebugLevel), new StringBuilder().Append(Common.FWDebugType), new StringBuilder().Append(Common.FWDebugFile), new StringBuilder().Append(Common.FWProtocolFile), new StringBuilder().Append(Common.SDKDebugLevel), new StringBuilder().Append(Common.strDevicePollFrequency));
                   ScannerInitClosedVars();
                   logDebugData("POSForNET : Open Entered");
                   // Each delegate is stored in its field before it is registered, so the pointer
                   // the driver keeps stays backed by a live delegate.
                   DataEventHandle = this.Scanner_DataEvent;
                   Set_DataEventFP(DataEventHandle);
                   
                   StatusUpdate = this.Scanner_StatusUpdateEvent;
                   Set_StatusEventFP(StatusUpdate);
                   
                   ErrorEventHandle = this.Scanner_ErrorEvent;
                   Set_ErrorEventFP(ErrorEventHandle);
                    
                   HandleDirectIOEvent = this.OnDirectIOEvent;
                   Set_DirectIOFP(HandleDirectIOEvent);
                   
                   tempStatisticsPointer = this.updateStatisticsCount;
                   Set_UpdateStatisticsFP(tempStatisticsPointer);
                                      
                   // The first argument is the logical name, and the timeouts and options are the
                   // text fields from the device setting.
                   int result = ScannerOpenService(sLogicalname, sAutodetect, sPortnumber, sInfinitetimeout, sCommandtimeout, sScanDataOpt,sGS1DataBar_L);
                   
                   if (ScannerResolveCode.SetResultcode(result) == ErrorCode.Success)
                   {
                       scandata = IDS_ERR_INITIALIZE;
                       dataLabel = IDS_ERR_INITIALIZE;
                       symbology = BarCodeSymbology.Unknown;
                       // From here on, State reads the driver's state and isClosed guards begin to
                       // pass.
                       isdeviceopened = true;
                   }
                   else
                   {
                       // On failure isdeviceopened stays false, so State still reports Closed,
                       // although the callbacks remain registered with the driver.
                       throw new PosControlException(IDS_ERR_UNABLE_TO_OPEN_DEVICE, ScannerResolveCode.SetResultcode(result));   
                   }
                   logDebugData("POSForNET :  Open Exited ");
                }
                catch (PosControlException Posexception)
                {
                    logDebugData("POSForNET :  PosControlException  " + Posexception.ErrorCode);
                    throw Posexception;
                }
                catch (System.Exception se)
                {
                    logDebugData("POSForNET :  " + se.Message);
                    throw se;
                }
            }

            /// <summary>
            /// Reads the driver's current scan data on every get and caches it. The text is encoded
            /// as ASCII, so any character outside ASCII becomes '?', and a null pointer gives the
            /// placeholder bytes.
            /// </summary>
            public override byte[] ScanData
            {
                get
                {
                    logDebugData("POSForNET :  Scan Data Entered ");
                    IntPtr scanData = ScannerGetPropertyString(Common.PIDXScan_ScanData);
                    if (scanData != IntPtr.Zero)
                    {
                        scandata = Marshal.PtrToStringBSTR(scanData);
                    }
                    else
                    {
                        scandata = IDS_ERR_INITIALIZE;
                    }

                    ASCIIEncoding encoding = new ASCIIEncoding();
                    logDebugData("POSForNET :  Scan Data Exited ");
                    return encoding.GetBytes(scandata);
                }
            }

            /// <summary>
            /// True when the product ID is a key in the table built by initScannerHash; while the
            /// table is empty, every ID is invalid.
            /// </summary>
            bool isValidPID(int pid)
            {
                return scannerHash.ContainsKey(pid);
            }

            /// <summary>
            /// Returns false only for product IDs 0x107 and 0x127, and only when they are in the
            /// table; every other ID returns true, including one missing from the table. So 0x167
            /// gives true, and 0x107 gives false only after initScannerHash has added it.
            /// </summary>
            bool isMatrixScanner(int pid)
            {
                bool isMatrix = true;

                if (isValidPID(pid))
                {
                    switch (pid)
                    {
                        case 0x107:
                        case 0x127:
                            isMatrix = false;
                            break;
                        default:
                            isMatrix = true;
                            break;
                    }
                }

                return isMatrix;
            }

		/// <summary>
		/// Clear runs first, so calling this again does not throw on the duplicate keys
		/// Hashtable.Add rejects. Keys are product IDs, and two keys may share a model name.
		/// </summary>
		private void initScannerHash()
            {
                scannerHash.Clear();
                scannerHash.Add(0x107,"IT3800-15");
                scannerHash.Add(0x127, "IT3800-14");
                scannerHash.Add(0x2E7, "3800g");
                scannerHash.Add(0x167, "IT5600");
                scannerHash.Add(0x187,"IT5800");
                scannerHash.Add(0x1C7,"IT4800");
                scannerHash.Add(0x1E7, "IT4010");
                scannerHash.Add(0x287, "IT4200");
                scannerHash.Add(0x207, "IT4600");
                scannerHash.Add(0x4C7, "4600r");
                scannerHash.Add(0x267, "IT5620");
                scannerHash.Add(0x227, "IT4800");
        
            }

            /// <summary>
            /// Decodes UTF-16 little-endian, two bytes per character, so the 4096-byte statistics
            /// buffer becomes 2048 characters.
            /// </summary>
            public string ByteArraytoUnicodeStr(Byte[] data)
            {
                UnicodeEncoding uEncode = new UnicodeEncoding();
                return uEncode.GetString(data);
            }

            /// <summary>
            /// Decodes the bytes as ASCII, one character per byte.
            /// </summary>
            public string ByteArraytoStr(Byte[] data)
            {
                ASCIIEncoding uEncode = new ASCIIEncoding();
                return new string(uEncode.GetChars(data));
            }

            /// <summary>
            /// Produces ASCII bytes, one per character; characters outside ASCII become '?'.
            /// GetStatisticsValue uses it to write the name list into the driver buffer.
            /// </summary>
            public byte[] StrToByteArray(string str)
            {
                ASCIIEncoding encoding = new ASCIIEncoding();
                return encoding.GetBytes(str);
            }

            /// <summary>
            /// Every guard goes through State, which calls the driver once the device is open, so
            /// each check costs a driver round trip.
            /// </summary>
            private bool isClosed()
            {
                if(State == ControlState.Closed)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Works like ScanData: the label is read fresh, cached and encoded as ASCII, with the
            /// placeholder on a null pointer.
            /// </summary>
            public override byte[] ScanDataLabel
            {
                get
                {
                    logDebugData("POSForNET :  Scan Data Label Entered ");
                    IntPtr scanDataLabel = ScannerGetPropertyString(Common.PIDXScan_ScanDataLabel);
                    if (scanDataLabel != IntPtr.Zero)
                    {
                        dataLabel = Marshal.PtrToStringBSTR(scanDataLabel);
                    }
                    else
                    {
                        dataLabel = IDS_ERR_INITIALIZE;
                    }
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    logDebugData("POSForNET :  Scan Data Label Exited ");
                    return encoding.GetBytes(dataLabel);
                }
            }

            public override BarCodeSymbology ScanDataType
            {
                get
                {
                    logDebugData("POSForNET :  ScanDataType Get Performed ");
                    // The driver's number is converted to text because GetScanDataType4Net maps
                    // from a string. The result is cached as well as returned.
                    int ScanDataType = ScannerGetPropertyNumber(Common.PIDXScan_ScanDataType);
                    symbology = ScannerResolveCode.GetScanDataType4Net(ScanDataType.ToString());
                    logDebugData("POSForNET :  Scan Data Type Exited ");
                    return symbology;
			    }
            }

            /// <summary>
            /// Before a successful Open, and after a successful Close, this returns Closed without
            /// calling the driver. Otherwise the driver's state number is mapped through
            /// ScannerResolveCode.SetState.
            /// </summary>
            public override ControlState State
            {
                get
                {
                   try
                    {
                        if (isdeviceopened == true)
                        {
                            int result = ScannerGetPropertyNumber(Common.PIDX_State);
                            return ScannerResolveCode.SetState(result);
                        }
                        return ControlState.Closed;
                    }
                    // logged straight to the driver: logDebugData reads State again
                    catch (PosControlException Posexception)
                    {
                        ScannerLogMessage(new StringBuilder().Append("POSForNET :  PosControlException  " + Posexception.ErrorCode));
                        throw Posexception;
                    }
                    catch (System.Exception se)
                    {
                        ScannerLogMessage(new StringBuilder().Append("POSForNET :  " + se.Message));
                        throw se;
                    }
                }
            }
            
            /// <summary>
            /// No closed guard; the driver value is mapped through SetPowerState.
            /// </summary>
            public override Microsoft.PointOfService.PowerState PowerState
            {
                get
                {
                    logDebugData("POSForNET :  Power state Entered ");
                    return ScannerResolveCode.SetPowerState(ScannerGetPropertyNumber(Common.PIDX_PowerState));
                }
            }

            /// <summary>
            /// Both accessors refuse a closed device. The getter maps the driver's number through
            /// SetPowerNotify.
            /// </summary>
            public override PowerNotification PowerNotify
            {
                get
                {
                    if (!isClosed())
                    {
                        logDebugData("POSForNET :  Power Notify Get Entered ");
                        int result = ScannerGetPropertyNumber(Common.PIDX_PowerNotify);
                        logDebugData("POSForNET :  Power Notify Get Exited ");
                        return ScannerResolveCode.SetPowerNotify(result); 
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }

                set
                {
                         if(!isClosed())
                         {
                            logDebugData("POSForNET :  Power Notify Set Entered ");
                            // Convert.ToInt32 on the enum gives its underlying number, the form
                            // the driver stores.
                            int result = ScannerSetPropertyNumber(Common.PIDX_PowerNotify, Convert.ToInt32(value));
                            if (ScannerResolveCode.SetResultcode(result) != ErrorCode.Success)
                            {
                                logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                                throw new PosControlException(IDS_ERR_UNABLE_TO_SET_PROPERTY + " PowerNotify ", ScannerResolveCode.SetResultcode(result));
                            }
                            logDebugData("POSForNET :  Power Notify Set Exited ");

                         }
                         else
                         {
                             throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                         }
                }
            }

            /// <summary>
            /// Fetched from the driver as a BSTR on each read, and only while the device is open.
            /// </summary>
            public override String DeviceDescription
            {
                get
                {
                    if (!isClosed())
                    {
                        logDebugData("POSForNET :  Device description Entered");
                        IntPtr result = ScannerGetPropertyString(Common.PIDX_DeviceDescription);
                        logDebugData("POSForNET :  Device description Exited");
                        return Marshal.PtrToStringBSTR(result);
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }
            }

            /// <summary>
            /// Same pattern as DeviceDescription, with a different property index.
            /// </summary>
            public override String DeviceName
            {
                get
                {
                    if (!isClosed())
                    {
                    logDebugData("POSForNET :  Device Name Entered");
                    IntPtr result = ScannerGetPropertyString(Common.PIDX_DeviceName);
                    logDebugData("POSForNET :  Device Name Fetched");
                    return Marshal.PtrToStringBSTR(result);
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }
            }
        
            /// <summary>
            /// Comes from this assembly's AssemblyDescriptionAttribute, not from the driver.
            /// Without that attribute the cast yields null, and reading Description throws
            /// NullReferenceException.
            /// </summary>
            public override string ServiceObjectDescription
            {
                get 
                {
                    logDebugData("POSForNET :  Service Object Description Get Entered ");
                    System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    Attribute attribute = Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute));
                    string strDesc = ((AssemblyDescriptionAttribute)attribute).Description;
                    logDebugData("POSForNET :  Service Object Description Get returned ");
                    return strDesc;
                }
            }

            public override System.Version ServiceObjectVersion
            {
                get
                {
                    logDebugData("POSForNET :  Service Object Version Get Entered ");
                    System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    Attribute attribute = Attribute.GetCustomAttribute(assembly, typeof(AssemblyFileVersionAttribute));
                    string strDevVersion = ((AssemblyFileVersionAttribute)attribute).Version;
                    System.Version DevVersion = new System.Version(strDevVersion);
                    logDebugData("POSForNET :  Service Object Version Get Exited ");
                    return DevVersion;
                }
            }

            public string ConvertPointertoString(IntPtr value, int len)
            {
                Byte[] readValue = new Byte[len * 2];
                Marshal.Copy(value, readValue, 0, len * 2);
                string retValue = System.Text.Encoding.ASCII.GetString(readValue);
                retValue = retValue.Replace('\0', ' ');
                return retValue;
            }

            /// <summary>
            /// Both accessors refuse a closed device and otherwise defer to the driver. The setter
            /// turns a refused write into the driver's mapped code. Scanner_StatusUpdateEvent
            /// writes false here after its re-claim.
            /// </summary>
            public override bool AutoDisable
            {
                get
                {
                    if (!isClosed())
                    {
                        logDebugData("POSForNET :  Autodisable Get Performed");
                        return Convert.ToBoolean(ScannerGetPropertyNumber(Common.PIDX_AutoDisable));
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }
                set
                {
                    if (!isClosed())
                    {
                        logDebugData("POSForNET :  Autodisable Set Entered");
                        int result = ScannerSetPropertyNumber(Common.PIDX_AutoDisable, Convert.ToInt32(value));
                        if (ScannerResolveCode.SetResultcode(result) != ErrorCode.Success)
                        {
                            logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                            throw new PosControlException(IDS_ERR_UNABLE_TO_SET_PROPERTY + " Autodisable " , ScannerResolveCode.SetResultcode(result));
                        }
                        logDebugData("POSForNET :  Autodisable Set Exited");
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }
            }

            /// <summary>
            /// Same pattern as AutoDisable; the status recovery also writes false here.
            /// </summary>
            public override bool FreezeEvents
            {
                get 
                {
                    if (!isClosed())
                    {
                      logDebugData("POSForNET :  FreezeEvents Get Entered");
                      return Convert.ToBoolean(ScannerGetPropertyNumber(Common.PIDX_FreezeEvents));
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }
                set 
                {
                    if (!isClosed())
                    {
                    logDebugData("POSForNET :  FreezeEvents Set Entered");
                    int result = ScannerSetPropertyNumber(Common.PIDX_FreezeEvents, Convert.ToInt32(value));
                    if (ScannerResolveCode.SetResultcode(result) != ErrorCode.Success)
                    {
                        logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                        throw new PosControlException(IDS_ERR_UNABLE_TO_SET_PROPERTY + " FreezeEvents " , ScannerResolveCode.SetResultcode(result));
                    }
                    logDebugData("POSForNET :  FreezeEvents Set Exited");
                 
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }
            }

            /// <summary>
            /// No closed guard: the driver's result code decides, and any code other than Success
            /// is thrown.
            /// </summary>
            public override void ClearInput()
            {
                logDebugData("POSForNET :  Clear Input entered ");
                int result = ScannerClearInput();
                if (ScannerResolveCode.SetResultcode(result) != ErrorCode.Success)
                {
                    logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                    throw new PosControlException(IDS_ERR_UNABLE_TO_PERFORM + " ClearInput " , ScannerResolveCode.SetResultcode(result));
                }
                logDebugData("POSForNET :  Clear Input Exited ");
            }
            
            /// <summary>
            /// Same pattern as ClearInput, using the driver's clear-properties call.
            /// </summary>
            public override void ClearInputProperties()
            {
                logDebugData("POSForNET :  Clear Input Properties entered ");
                int result = ScannerClearInputProperties();
                if (ScannerResolveCode.SetResultcode(result) != ErrorCode.Success)
                {
                    logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                    throw new PosControlException(IDS_ERR_UNABLE_TO_PERFORM + " ClearInputProperties ", ScannerResolveCode.SetResultcode(result));
                }
                logDebugData("POSForNET :  Clear Input Properties exited ");
            }

            /// <summary>
            /// A failed driver release is thrown with the mapped code, and nothing else changes
            /// here; the cached scan values keep whatever they held.
            /// </summary>
            public override void Release()
            {
                try
                {
                     if (!isClosed())
                     {
                        logDebugData("POSForNET :  Release Entered ");
                        int result = ScannerReleaseDevice();
                        if (ScannerResolveCode.SetResultcode(result) != ErrorCode.Success)
                        {
                           throw new PosControlException(IDS_ERR_UNABLE_TO_RELEASE_DEVICE, ScannerResolveCode.SetResultcode(result));
                        }
                        logDebugData("POSForNET :  Release Exited ");
                     }
                     else
                     {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                     }
                }
                catch (PosControlException Posexception)
                {
                    throw Posexception;
                }
                catch (System.Exception se)
                {
                    logDebugData("POSForNET :  " + se.Message);
                    throw se;
                }
            }

            /// <summary>
            /// Read from the driver with no closed guard. The statistics methods use it as their
            /// second guard, and the status recovery uses it to check that its re-claim took
            /// effect.
            /// </summary>
            public override bool Claimed
            {
                get
                {
                    logDebugData("POSForNET :  Claimed Entered ");
                    return Convert.ToBoolean(ScannerGetPropertyNumber(Common.PIDX_Claimed));
                }
            }

            public override void Claim(int timeout)
            {
                try
                {
                    if (!isClosed())
                    {
                        int result = -1;
                        logDebugData("POSForNET :  Claim Entered ");
                
                        // A nonzero timeout, negative values included, goes to the driver
                        // unchanged.
                        if (timeout != 0)
                        {
                            result = ScannerClaimDevice(timeout);
                        }
                        else
                        {
                            result = ScannerClaimDevice(Common.DefaultClaimTimeOut);
                        }
                        if (ScannerResolveCode.SetResultcode(result) != ErrorCode.Success)
                        {
                            logDebugData("POSForNET :  PosControlException  " + ScannerResolveCode.SetResultcode(result));
                            throw new PosControlException(IDS_ERR_UNABLE_TO_CLAIM_DEVICE, ScannerResolveCode.SetResultcode(result));
                        }
                        scandata = IDS_ERR_INITIALIZE;
                        dataLabel = IDS_ERR_INITIALIZE;
                        symbology = BarCodeSymbology.Unknown;
                        logDebugData("POSForNET :  Claim Exited ");
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    } 
                }
                catch (PosControlException Posexception)
                {
                    throw Posexception;
                }
                catch (System.Exception se)
                {
                    logDebugData("POSForNET :  " + se.Message);
                    throw se;
                }
            }
	
            public override event DataEventHandler DataEvent;

            /// <summary>
            /// Driver callback for a scan. It fetches data, label and symbology from the driver,
            /// each into its cache, then raises DataEvent through Invoke with status 1. The number
            /// the driver passes in is not used.
            /// </summary>
            public void Scanner_DataEvent(int data)
            {
                logDebugData("POSForNET :  Data Event Fired ");
                IntPtr scanData = ScannerGetPropertyString(Common.PIDXScan_ScanData);
                if (scanData != IntPtr.Zero)
                {
                    scandata = Marshal.PtrToStringBSTR(scanData);
                }
                else
                {
                    scandata = IDS_ERR_INITIALIZE;
                }

                scanData = ScannerGetPropertyString(Common.PIDXScan_ScanDataLabel);
                if (scanData != IntPtr.Zero)
                {
                    dataLabel = Marshal.PtrToStringBSTR(scanData);
                }
                else
                {
                    dataLabel = IDS_ERR_INITIALIZE;
                }
                int symbologyCode = ScannerGetPropertyNumber(Common.PIDXScan_ScanDataType);
		        symbology = ScannerResolveCode.GetScanDataType4Net(symbologyCode.ToString());
              
                object[] objArray;
                objArray = new object[2];
                objArray[0] = this;
                objArray[1] = new DataEventArgs(1);
                logDebugData("POSForNET :  Data Event Invoked ");
                Invoke(DataEvent, objArray);
            }

            public override event DeviceErrorEventHandler ErrorEvent;

            /// <summary>
            /// Driver callback for a device error. The codes are mapped to POS for .NET values and
            /// the handlers run through Invoke with the args object. The ErrorResponse they leave
            /// on that same object is written back into errorresponse as its number, which is how
            /// the driver receives the application's choice.
            /// </summary>
            public void Scanner_ErrorEvent(int errorcode, int errorcodextend, int errorlocus, ref int errorresponse)
            {
                logDebugData("POSForNET :  Error Event Fired ");
                object[] objArray;
                objArray = new object[2];
                objArray[0] = this;
                objArray[1] = new DeviceErrorEventArgs(ScannerResolveCode.SetResultcode(errorcode), errorcodextend, ScannerResolveCode.GetErrorLocus(errorlocus), ScannerResolveCode.GetErrorResponse(errorresponse));
                logDebugData("POSForNET :  Error Event Invoked ");
		        Invoke(ErrorEvent, objArray);
                logDebugData("POSForNET :  Error Event response feteched ");
                DeviceErrorEventArgs args = (DeviceErrorEventArgs)objArray[1];
                errorresponse = Convert.ToInt32(args.ErrorResponse);
                logDebugData("POSForNET :  Error Event exited ");
            }
            
            /// <summary>
            /// On a driver failure, the exception leaves isdeviceopened and the callback fields as
            /// they were. On success the cache is reset, isdeviceopened drops to false so State
            /// reports Closed without asking the driver, and the callback fields are cleared.
            /// </summary>
            public override void Close()
            {
                try
                {
                    if (!isClosed())
                    {
                        logDebugData("POSForNET :   Close Entered ");
                        int result = ScannerCloseService();
                        if (ScannerResolveCode.SetResultcode(result) != ErrorCode.Success)
                        {
                           throw new PosControlException(IDS_ERR_UNABLE_TO_CLOSE_DEVICE, ScannerResolveCode.SetResultcode(result));
                        }
                        scandata = IDS_ERR_INITIALIZE;
                        dataLabel = IDS_ERR_INITIALIZE;
                        symbology = BarCodeSymbology.Unknown;
                        isdeviceopened = false; 
                        DataEventHandle = null;
                        StatusUpdate = null;
                        ErrorEventHandle = null;
                        HandleDirectIOEvent = null;
                        tempStatisticsPointer =  null;
                        logDebugData("POSForNET :   Close Exited ");
                    }
                    else
                    {
                       throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }
                catch (PosControlException Posexception)
                {
                    logDebugData("POSForNET :  PosControlException  " + Posexception.ErrorCode);
                    throw Posexception;
                }
                catch (System.Exception se)
                {
                    logDebugData("POSForNET :  " + se.Message);
                    throw se;
                }
            }

            /// <summary>
            /// Needs only an open device; there is no claim or enable check before reading the
            /// driver's count.
            /// </summary>
            public override int DataCount
            {
                get 
                {
                    if (!isClosed())
                    {
                        return ScannerGetPropertyNumber(Common.PIDX_DataCount);
                    }
                    else
                    {
                        throw new PosControlException(IDS_ERR_CLOSED_MSG, ErrorCode.Closed);
                    }
                }
            }
            
            public override event StatusUpdateEventHandler StatusUpdateEvent;

            /// <summary>
            /// Driver callback for a status change. The status is raised to handlers through Invoke
            /// for every code, after the recovery below when that runs.
            /// </summary>
            public void Scanner_StatusUpdateEvent(int progress)
            {
                logDebugData("POSForNET :   Status Update Entered ");
                object[] objArray;
                objArray = new object[2];
                objArray[0] = this;
                objArray[1] = new StatusUpdateEventArgs(progress);
                
                // For code 2205 a recovery runs first on this callback thread: a wait, Release,
                // ScannerInitClosedVars and Claim(0). A release or claim failure is logged and the
                // sequence continues.
                if (progress == 2205)
                {
                    
                    // Blocks the driver's callback thread for five seconds, so handlers receive a
                    // 2205 status about five seconds after the driver reported it.
                    Thread.Sleep(5000);
                    try
                    {
                        Release();
                    }
                    catch (PosControlException Posexception)
                    {
                        logDebugData("POSForNET : PosControlException: Unable to Release device: " + Posexception.ErrorCode);
                    }
                    
                    ScannerInitClosedVars();
                    try
                    {
                        // Claim(0) waits the configured default timeout, so a device held by
                        // another application does not block this callback thread for good.
                        Claim(0);
                    }
                    catch (PosControlException Posexception)
                    {
                        logDebugData("POSForNET : PosControlException: Unable to Claim Device : " + Posexception.ErrorCode);
                    }

                    // Only when the driver reports the device as claimed after the re-claim are
                    // AutoDisable, DataEventEnabled, DecodeData and FreezeEvents written false and
                    // the cache reset. Those setters throw on a refused write, and nothing here
                    // catches that.
                    if (Claimed)
                    {
                        AutoDisable = false;
                        DataEventEnabled = false;
                        DecodeData = false;
                        FreezeEvents = false;
                        scandata = IDS_ERR_INITIALIZE;
                        dataLabel = IDS_ERR_INITIALIZE;
                        symbology = BarCodeSymbology.Unknown;
                        string checkhealthstr = CheckHealthText;

                    }
                }
                logDebugData("POSForNET :   Status Update Invoked ");
                Invoke(StatusUpdateEvent, objArray);
            }

            /// <summary>
            /// While State reports Closed, each message first reruns ScannerInit with Common's
            /// debug settings, so logging works before Open and after Close. Every message then
            /// goes to the driver's log.
            /// </summary>
            internal void logDebugData(string strmsg)
            {
                if (isClosed())
                {
                    Common.initializeDebugProperty();
                    ScannerInit(1, new StringBuilder().Append(Common.DebugType), new StringBuilder().Append(Common.LogFile), new StringBuilder().Append(Common.FWDebugLevel), new StringBuilder().Append(Common.FWDebugType), new StringBuilder().Append(Common.FWDebugFile), new StringBuilder().Append(Common.FWProtocolFile), new StringBuilder().Append(Common.SDKDebugLevel), new StringBuilder().Append(Common.strDevicePollFrequency));
                    
                }
                ScannerLogMessage(new StringBuilder().Append(strmsg));

            }
         #endregion
    }
}
