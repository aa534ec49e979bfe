/*
 * Keeps the scanner service object's settings and per-device statistics in an XML configuration
 * file whose path comes from the registry, and holds what it reads in static properties. The file
 * operations resolve the path, create a skeleton file if none exists, load the whole document,
 * change it in memory and write the whole file back. Helpers such as creatingDeviceNode,
 * createDeviceTags and createDebugTags each open and save the file themselves, so they can be
 * chained one after another. Devices are ServiceObject elements keyed by their Type, Name and
 * SoName attributes, and SoName is derived from the device type by InitializeSo. Debug settings
 * live in a Debugger element and the poll frequency lives in a System element. Most failures are
 * rethrown as new exceptions that keep only the message; updateDeviceStatisticsInXMLByCommonSO
 * returns false instead, initializeDebugProperty swallows them, and AppendLog shows a message box.
 */
using System;
using System.Configuration;
using System.Text;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Security.AccessControl;
using System.Diagnostics;
using Microsoft.PointOfService;
namespace POS4Net
{
    /// <summary>
    /// GetDeviceSettingFromXML and GetSystemSettingFromXML are the only instance methods, and both
    /// store their results in static properties. Every instance and every static caller therefore
    /// sees the values from the most recent read.
    /// </summary>
    internal class Common
    {
        #region Constants defined for SO & XML 
        
        //Constants defined for settings.xml 
        private const string IDS_CONFIG_FILE_NOT_FOUND = "Configuration file not found at the specified location";
        private const string IDS_CONFIG_FILE_NOT_ACESSIBLE = "Unable to read the configuration File";
        /// <summary>
        /// Thrown by getFilePathFromRegistry when the registry lookup yields no path, so it is the
        /// message a caller sees from almost every file operation when the path is missing.
        /// </summary>
        public readonly static string MSG_REGISTRY_KEY_MISSING = "Registry key for configuration file is missing";
        public const string IDS_UNABLE_TO_UPDATE_STATISTICS_COUNT = " Unable to update the statistics count ";
        
        //Constants defined for Config.xml for Commands Tags
        private const string IDS_TAG_TIMEOUT = "Timeout";
        private const string IDS_TAG_SYSTEM = "System";//String for System node in Config.xml
        private const string IDS_TAG_INFINITETIMEOUT = "InfiniteTimeOut";
        /// <summary>
        /// Statistics tags: FormatXMLString looks at the U_ and M_ prefixes to decide whether a
        /// statistic lives under Parameter or under ManufacturerSpecific.
        /// </summary>
        private const string IDS_TAG_GOODSCANCOUNT = "U_GOODSCANCOUNT";
        private const string IDS_TAG_NOREADCOUNT = "M_NOREADCOUNT";
        private const string IDS_TAG_SCANDATAOPT = "SCANDATAOPTION_01";
        private const string IDS_TAG_GS1DATABAR_LTD = "DECODE_GS1_LTD";
        private const string IDS_TAG_DEVICE_POLL_FREQUENCY = "DEVICE_POLL_FREQUENCY";
        private const string IDS_TAG_DEVICE_POLL_FREQUENCY_DEFAULT_VALUE="2000";
        private const string IDS_TAG_AUTODETECT = "AutoDetect";
        private const string IDS_TAG_DEFAULT_CLAIM_TIMEOUT = "CLAIMTIMEOUT_0";
        //Internal Default values for Tags defined in Config.xml
        private const string IDS_TAG_TIMEOUT_DEFAULT_VALUE = "10000";
        private const string IDS_TAG_INFINITETIMEOUT_DEFAULT_VALUE = "300000"; //In milli Seconds 5 minutes
        private const string IDS_TAG_GOODSCANCOUNT_DEFAULT_VALUE ="0";
        private const string IDS_TAG_NOREADCOUNT_DEFAULT_VALUE="0";
        private const string IDS_TAG_SCANDATAOPT_DEFAULT_VALUE ="0";
        private const string IDS_TAG_GS1DATABAR_LTD_DEFAULT_VALUE ="0";
        /// <summary>
        /// Kept as text because it is written as element content and passed back unchanged in the
        /// settings string.
        /// </summary>
        private const string IDS_TAG_AUTODETECT_DEFAULT_VALUE = "True";
        /// <summary>
        /// Held as an int, unlike the string defaults. It is turned into "500" with ToString when
        /// written as a tag, and assigned directly to DefaultClaimTimeOut when the stored value is
        /// missing, non-numeric or not positive.
        /// </summary>
        private const int IDS_TAG_DEFAULT_CLAIM_TIMEOUT_VALUE = 500;
        //internal attributes used in Config.xml 
        private const string IDS_ATTRIBUTE_TYPE = "Type";
        private const string IDS_ATTRIBUTE_NAME = "Name";
        private const string IDS_ATTRIBUTE_SONAME = "SoName";
        private const string IDS_NODE_NAME_SERVICEOBJECT = "ServiceObject";
        /// <summary>
        /// Written as "yes" by creatingDeviceNode on every new device node and never read back by
        /// this class.
        /// </summary>
        private const string IDS_ATTRIBUTE_OVERRIDE ="Override";
        //Error Message
        private const string IDS_CONFIG_FILE_COURRPTED = "Unable to read configuration file.Please re-install application.";
        /// <summary>
        /// Returned by InitializeSo for the device type "Scanner" and stored in the SoName
        /// attribute of new device nodes. If it changes, lookups stop matching device nodes already
        /// saved under the old value.
        /// </summary>
        public readonly static string SONAME = "HoneywellScannerSO";
        public static string FILE_NAME_FOR_LOG;
        /// <summary>
        /// Used as a case label in InitializeSo, which is why it has to stay a const.
        /// </summary>
        private const string IDS_DEVICETYPE="Scanner";
        //XML Nodes
        public const string IDS_TAG_DEBUGGER = "Debugger";
        public const string IDS_TAG_APPLICATION = "Application";
        public const string IDS_TAG_DEBUGTYPE = "DEBUGTYPE";
        public const string IDS_TAG_LOGFILE = "LOGFILE";
        public const string IDS_TAG_PORT = "port";
        //Default Values of Tags- All in string
        public const string IDS_TAG_APPLICATION_DEFAULT_VALUE = "0"; 
        public const string IDS_TAG_DEBUGTYPE_DEFAULT_VALUE = "Default";
        /// <summary>
        /// A single space rather than an empty string. initializeDebugProperty assigns it to
        /// LogFile before reading the file, so a missing LOGFILE tag leaves LogFile as one space.
        /// </summary>
        public const string IDS_TAG_LOGFILE_DEFAULT_VALUE = " ";
        public const string IDS_TAG_FWDEBUGLEVEL = "FWDebugLevel";
        public const string IDS_TAG_FWDEBUGTYPE = "FWDebugType";
        public const string IDS_TAG_FWDEBUGFILE = "FWDebugFile";
        public const string IDS_TAG_FWPROTOCOLFILE = "FWProtocolFile";
        public const string IDS_TAG_SDKDEBUGLEVEL = "SDKDebugLevel";
        public const string IDS_TAG_FWDEBUGLEVEL_DEFAULT_VALUE = "1";
        public const string IDS_TAG_FWDEBUGTYPE_DEFAULT_VALUE = "0";
        /// <summary>
        /// createXMLFile writes FWDebugFile and FWProtocolFile as empty elements, not with these
        /// single-space defaults. createDebugTags never overwrites an existing tag, so a freshly
        /// created file reads back as empty strings.
        /// </summary>
        public const string IDS_TAG_FWDEBUGFILE_DEFAULT_VALUE = " ";
        public const string IDS_TAG_FWPROTOCOLFILE_DEFAULT_VALUE = " ";
        public const string IDS_TAG_SDKDEBUGLEVEL_DEFAULT_VALUE = "0";
        
        #endregion //end of Constants
         //Property ID's defined by POS for.NET 
       #region Common Property ID Constants
        public const int PIDX_NUMBER = 0x00000000; //Type of property is Int
        public const int PIDX_STRING = 0x000F4240; //Type of property is String
        public const int PIDX_SCAN = 0x00002710; //It is an Scanner device property
        
        public const int PIDX_Claimed = 1;                // Exclusive use acquired
        public const int PIDX_DataEventEnabled = 2;       // Accepting data event notification
        public const int PIDX_DeviceEnabled = 3;          // Hardware online
        public const int PIDX_FreezeEvents = 4;           // No events are allowed to fire if it is true
        public const int PIDX_OutputID = 5;               // Id of the current output event
        public const int PIDX_ResultCode = 6;             // Result code of the last async operation
        public const int PIDX_ResultCodeExtended = 7;     // Extended result code
        public const int PIDX_ServiceObjectVersion = 8;   // The SO object's version number
        public const int PIDX_State = 9;                  // Current state (base class) of the device
        public const int PIDX_AutoDisable = 10;           // Autodisable mode status
        public const int PIDX_BinaryConversion = 11;      // Type of binary representation in the Data s
        public const int PIDX_DataCount = 12;             // Number of events in the event buffer for t
        public const int PIDX_PowerNotify = 13;           // Power state change notification mode
        public const int PIDX_PowerState = 14;            // Base class Power State of the device

        #endregion //end of Common Constant Property Id's

        #region Scanner Capability Property ID Constants
        public const int PIDX_CapPowerReporting = 501;    // Type of power reporting supported
        public const int PIDX_CapStatisticsReporting = 502;// T/F if device can report statistics
        public const int PIDX_CapUpdateStatistics = 503;  // T/F if device can update statistics
        public const int PIDX_CapCompareFirmwareVersion = 504;// T/F Firmware Version Check
        public const int PIDX_CapUpdateFirmware = 505;    //  T/F Firmware uploading to device
        #endregion //end of Scanner Capability Property ID

        #region  Scanner Common Property ID Constants
        public const int PIDX_CheckHealthText = 1000001;  // Description of device status
        public const int PIDX_DeviceDescription = 1000002;// Generic description of the device
        public const int PIDX_DeviceName = 1000003;       // Detailed description of the device
        public const int PIDX_ServiceObjectDescription = 1000004; // Generic description of the Service
        #endregion

        #region Scanner Specific Property ID Constants
        public const int PIDXScan_DecodeData = 0x00002711;// T/F if the device provides decode data
        public const int PIDXScan_ScanDataType = 0x00002712;// Symbology used to decode this event
        public const int PIDXScan_ScanData = 1010001;  // Raw data from the event
        public const int PIDXScan_ScanDataLabel = 1010002;//Interpreted data from the event
        #endregion 

        #region CheckHealth Constants
        //Constants for the CheckHealth levels
        public const int CH_INTERNAL = 1;
        public const int CH_EXTERNAL = 2;
        public const int CH_INTERACTIVE = 3;
        #endregion //end CheckHealth Constants

         #region Public Methods

         #region Variable Declarations
         /// <summary>
         /// Backing fields for the values GetDeviceSettingFromXML reads. They are static, so a
         /// value read for one device stays visible to every caller until the next read overwrites
         /// it.
         /// </summary>
         private static string strPortNumber;
         private static string strCommandTimeOut;
         private static string strInfiniteTimeOut;
         private static string strAutoDetect;
         private static string strScanDataOpt;
         private static string Gs1DataBar_L;
         public static string StrPortNumber
         {
             get { return Common.strPortNumber; }
             set { Common.strPortNumber = value; }
         }
         public static string StrCommandTimeOut
         {
             get { return Common.strCommandTimeOut; }
             set { Common.strCommandTimeOut = value; }
         }
         public static string StrInfiniteTimeOut
         {
             get { return Common.strInfiniteTimeOut; }
             set { Common.strInfiniteTimeOut = value; }
         }

         public static string StrAutoDetect
         {
             get { return Common.strAutoDetect; }
             set { Common.strAutoDetect = value; }
         }
         public static string StrScanDataOpt
         {
             get { return Common.strScanDataOpt; }
             set { Common.strScanDataOpt = value; }
         }
        public static string StrGs1DataBar_L
        {
            get { return Common.Gs1DataBar_L; }
            set { Common.Gs1DataBar_L = value; }
        }
         /// <summary>
         /// Filled by initializeDebugProperty, which resets them to their defaults before reading
         /// the Debugger element.
         /// </summary>
         private static string strDebugType;
         private static string strLogFile;

         public static string DebugType
         {
             get { return Common.strDebugType; }
             set { Common.strDebugType = value; }
         }
         public static string LogFile
         {
             get { return Common.strLogFile; }
             set { Common.strLogFile = value; }
         }

         /// <summary>
         /// Default time out for Claim method
         /// </summary>
         private static int iDefaultClaimTimeOut;
         /// <summary>
         /// Stays 0 until GetDeviceSettingFromXML runs. After that it holds the stored
         /// CLAIMTIMEOUT_0 value when that parses above zero, and 500 otherwise.
         /// </summary>
         public static int DefaultClaimTimeOut
         {
             get { return Common.iDefaultClaimTimeOut; }
             set { Common.iDefaultClaimTimeOut = value; }
         }

        /// <summary>
        /// Set by initializeDebugProperty from the Debugger element, kept as unparsed text.
        /// </summary>
        private static string strFWDebugLevel;
        private static string strFWDebugType;
        private static string strSDKDebugLevel;
        private static string strFWDebugFile;
        private static string strFWProtocolFile;
        
        public static string FWDebugLevel
        {
            get { return Common.strFWDebugLevel; }
            set { Common.strFWDebugLevel = value; }
        }

        public static string FWDebugType
        {
            get { return Common.strFWDebugType; }
            set { Common.strFWDebugType = value; }
        }

        public static string SDKDebugLevel
        {
            get { return Common.strSDKDebugLevel; }
            set { Common.strSDKDebugLevel = value; }
        }
        public static string FWDebugFile
        {
            get { return Common.strFWDebugFile; }
            set { Common.strFWDebugFile = value; }
        }

        public static string FWProtocolFile
        {
            get { return Common.strFWProtocolFile; }
            set { Common.strFWProtocolFile = value; }
        }
        /// <summary>
        /// Set by GetSystemSettingFromXML from the DEVICE_POLL_FREQUENCY tag, kept as unparsed
        /// text.
        /// </summary>
        private static string strDevicePollFq;
        /// <summary>
       /// Device poll frequency
       /// </summary>
        public static string strDevicePollFrequency
        {
            get { return Common.strDevicePollFq; }
            set { Common.strDevicePollFq = value; }
        }
         
        #endregion //End variable declarations

        #region Metodos/API

        /// <summary>
        /// Create Log Files 
        /// </summary>
        /// <param name="ExceptionValue"></param>
        public static void AppendLog(string ExceptionValue)
        {
            // The folder named by the DefaultLocation app setting is created if missing, then the
            // file named by ErrorLogURL is opened for appending; AppendText creates that file if
            // it is absent. A missing setting makes CreateDirectory or AppendText fail, which ends
            // in the message box below.
            try
            {
                if (!System.IO.Directory.Exists(ConfigurationSettings.AppSettings.Get("DefaultLocation")))
                {
                    System.IO.Directory.CreateDirectory(ConfigurationSettings.AppSettings.Get("DefaultLocation"));
                }
                System.IO.StreamWriter tw;
                string strLine = "----------------------------------------------";
                
                tw = System.IO.File.AppendText(ConfigurationSettings.AppSettings.Get("ErrorLogURL"));
                tw.WriteLine(strLine);
                int count = 0;
                // Regex.Split on "@@" turns "Open failed@@Claim@@Device" into three entries. The
                // first is logged as the exception and the rest as Hierarchy[Level 1] and
                // Hierarchy[Level 2], so nested messages are expected to be joined with @@. Text
                // without "@@" gives a single Exception line.
                foreach (string s in Regex.Split(ExceptionValue, "@@"))
                {
                    if (count == 0)
                    {
                        tw.WriteLine("Exception : " + s);
                    }
                    else
                    {
                        tw.WriteLine("Hierarchy[Level " + count.ToString() + "]:" + s);
                    }
                    count++;
                }
                // The timestamp follows the entries and closes the record that the dashed line
                // opened.
                tw.WriteLine("Date&Time :" + System.DateTime.Now.ToString());
                tw.Close();
                
            }
            catch (Exception exception)
            {
                // A logging failure is shown to the user in a modal box instead of being thrown,
                // so the caller continues but the call blocks until the box is dismissed.
                MessageBox.Show(exception.Message + "  Unable to write in log file ", "Scanner SO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
                
        /// <summary>
        /// Read Setting values from Config.XML
        /// </summary>
        /// <returns></returns>
        public string GetDeviceSettingFromXML(string devicenames, string devicetypes)
        {
            // Returns five comma-separated values in fixed order: Timeout, InfiniteTimeOut,
            // AutoDetect, SCANDATAOPTION_01 and DECODE_GS1_LTD. It also copies each of them into
            // its static property. The claim timeout goes only to DefaultClaimTimeOut and is not
            // part of the string. With every value at its default the result is
            // "10000,300000,True,0,0".
            string strfilepath = string.Empty;
            string strret = string.Empty;
            XmlDocument doc = null;
            string strsoname = string.Empty;
            XmlNodeList SoList;
            int iScanDataOption = 0;
            // This local shadows the static DefaultClaimTimeOut property, which is why the code
            // below writes the property through Common.DefaultClaimTimeOut.
            int DefaultClaimTimeOut = 0;
            int iGs1DataBar_L = 0;
            try
            {
                strfilepath = getFilePathFromRegistry();
                //Create the Config.xml file , if it doesn't exist
                if (!System.IO.File.Exists(strfilepath))
                {
                    // A missing file gets a complete default layout before it is read, so the loop
                    // below finds the new device node and takes the normal read path.
                    createXMLFile(strfilepath);
                    // createXMLFile already writes a Debugger element holding Application and the
                    // FW and SDK tags. Of the debug calls that follow, only DEBUGTYPE and LOGFILE
                    // add anything; the others find their element and return.
                    createDebugNode();
                    createDebugTags(IDS_TAG_APPLICATION, IDS_TAG_APPLICATION_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_DEBUGTYPE, IDS_TAG_DEBUGTYPE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_LOGFILE, IDS_TAG_LOGFILE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_FWDEBUGLEVEL, Common.IDS_TAG_FWDEBUGLEVEL_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_FWDEBUGTYPE, Common.IDS_TAG_FWDEBUGTYPE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_FWDEBUGFILE, Common.IDS_TAG_FWDEBUGFILE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_FWPROTOCOLFILE, Common.IDS_TAG_FWPROTOCOLFILE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_SDKDEBUGLEVEL, Common.IDS_TAG_SDKDEBUGLEVEL_DEFAULT_VALUE);
                    //since it's a new file we have to create Node and taghs
                    //Creating Device Node
                    creatingDeviceNode(devicenames, devicetypes);

                    //creating Tags
                    //Creating Timeout
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_TIMEOUT, IDS_TAG_TIMEOUT_DEFAULT_VALUE);
                    // Each createDeviceTags call reloads and rewrites the whole file, so a new
                    // file is saved once per tag here.
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_INFINITETIMEOUT, IDS_TAG_INFINITETIMEOUT_DEFAULT_VALUE);
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_AUTODETECT, IDS_TAG_AUTODETECT_DEFAULT_VALUE);
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_GOODSCANCOUNT, IDS_TAG_GOODSCANCOUNT_DEFAULT_VALUE);
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_NOREADCOUNT, IDS_TAG_NOREADCOUNT_DEFAULT_VALUE);
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_SCANDATAOPT, IDS_TAG_SCANDATAOPT_DEFAULT_VALUE);
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_DEFAULT_CLAIM_TIMEOUT, IDS_TAG_DEFAULT_CLAIM_TIMEOUT_VALUE.ToString());
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_GS1DATABAR_LTD, IDS_TAG_GS1DATABAR_LTD_DEFAULT_VALUE);
                }

                strret = "";
                //Opening the Config.xml file to read the tags value
                doc = new XmlDocument();
                // The document is loaded only after the defaults are written, because each helper
                // above saves its own copy of the file.
                doc.Load(strfilepath);
                // For a device type other than Scanner or ImageScanner this is null, and the
                // SoName comparison below throws as soon as a node matches on Type and Name.
                strsoname = InitializeSo(devicetypes);
                SoList = doc.SelectNodes("//" + IDS_NODE_NAME_SERVICEOBJECT);
                //If the devicename and type exist then read the tags particular to that device
                foreach (XmlNode node in SoList)
                {
                    // Type and SoName are compared trimmed and case-insensitively, Name only
                    // case-insensitively. A node without a Type attribute, or a Type match without
                    // Name or SoName, throws NullReferenceException here.
                    if (node.Attributes[IDS_ATTRIBUTE_TYPE].Value.ToUpper().Trim() == devicetypes.ToUpper().Trim() && node.Attributes[IDS_ATTRIBUTE_NAME].Value.ToUpper() == devicenames.ToUpper() && node.Attributes[IDS_ATTRIBUTE_SONAME].Value.ToUpper().Trim() == strsoname.Trim().ToUpper())
                    {
                        //Reading the Timeout Value
                        if (node[IDS_TAG_TIMEOUT] != null)
                        {
                            // node[name] returns the first child element with exactly that name,
                            // case-sensitively, whereas createDeviceTags checks names
                            // case-insensitively. A tag saved as "timeout" is therefore not read
                            // here, and the default is used.
                            strret = node[IDS_TAG_TIMEOUT].InnerText;
                            StrCommandTimeOut = node[IDS_TAG_TIMEOUT].InnerText;
                        }
                        else
                        {
                            strret = IDS_TAG_TIMEOUT_DEFAULT_VALUE;
                            StrCommandTimeOut = IDS_TAG_TIMEOUT_DEFAULT_VALUE;
                            // The missing tag is written to the file with its default by the
                            // helper. The document held here is never saved, so it cannot
                            // overwrite that write.
                            createDeviceTags(devicenames, devicetypes, IDS_TAG_TIMEOUT, IDS_TAG_TIMEOUT_DEFAULT_VALUE);
                        }
                        
                         //Reading the Infiniteimeout Value
                        if (node[IDS_TAG_INFINITETIMEOUT] != null)
                        {
                            strret = strret + "," + node[IDS_TAG_INFINITETIMEOUT].InnerText;
                            StrInfiniteTimeOut = node[IDS_TAG_INFINITETIMEOUT].InnerText;
                        }
                        else
                        {
                            strret = strret + "," + IDS_TAG_INFINITETIMEOUT_DEFAULT_VALUE;
                            StrInfiniteTimeOut = IDS_TAG_INFINITETIMEOUT_DEFAULT_VALUE;
                            createDeviceTags(devicenames, devicetypes, IDS_TAG_INFINITETIMEOUT, IDS_TAG_INFINITETIMEOUT_DEFAULT_VALUE);
                        }
                        //Reading the AutoDetect  Value
                        if (node[IDS_TAG_AUTODETECT] != null)
                        {
                            // AutoDetect is passed through as text without parsing, so whatever
                            // the element holds reaches the caller.
                            strret = strret + "," + node[IDS_TAG_AUTODETECT].InnerText;
                            StrAutoDetect = node[IDS_TAG_AUTODETECT].InnerText;
                        }
                        else
                        {
                            strret = strret + "," + IDS_TAG_AUTODETECT_DEFAULT_VALUE;
                            StrAutoDetect = IDS_TAG_AUTODETECT_DEFAULT_VALUE;
                            createDeviceTags(devicenames, devicetypes, IDS_TAG_AUTODETECT, IDS_TAG_AUTODETECT_DEFAULT_VALUE);
                        }
                        //Reading the Scan Data Option value
                        if (node[IDS_TAG_SCANDATAOPT] != null)
                        {
                            // Non-numeric and non-positive values are reported as "0" while the
                            // stored tag is left unchanged. For example, " 3 " gives "3", while
                            // "-1" or "abc" give "0".
                            if (Int32.TryParse(node[IDS_TAG_SCANDATAOPT].InnerText.Trim(), out iScanDataOption))
                            {
                                if (iScanDataOption > 0)
                                {
                                    strret = strret + "," + node[IDS_TAG_SCANDATAOPT].InnerText.Trim();
                                    StrScanDataOpt = node[IDS_TAG_SCANDATAOPT].InnerText.Trim();
                                }
                                else
                                {
                                    strret = strret + "," + "0";
                                    StrScanDataOpt = "0";
                                }
                            }
                            else
                            {

                                strret = strret + "," + "0";
                                StrScanDataOpt = "0";
                            }

                        }
                        else
                        {
                            strret = strret + "," + "0";
                            StrScanDataOpt = "0";
                            createDeviceTags(devicenames, devicetypes, IDS_TAG_SCANDATAOPT, IDS_TAG_SCANDATAOPT_DEFAULT_VALUE);
                        }

                        //Reading the Claim Timeout Value
                        if (node[IDS_TAG_DEFAULT_CLAIM_TIMEOUT] != null)
                        {
                            // Same rule as the scan data option, but the result goes into an int
                            // property: "750" sets 750, while "0" or "x" fall back to 500. Nothing
                            // is added to the returned string.
                            if (Int32.TryParse(node[IDS_TAG_DEFAULT_CLAIM_TIMEOUT].InnerText.Trim(), out DefaultClaimTimeOut))
                            {
                                if (DefaultClaimTimeOut > 0)
                                {
                                    Common.DefaultClaimTimeOut = DefaultClaimTimeOut;
                                }
                                else
                                {
                                    Common.DefaultClaimTimeOut = IDS_TAG_DEFAULT_CLAIM_TIMEOUT_VALUE;
                                }
                            }
                            else
                            {
                                Common.DefaultClaimTimeOut = IDS_TAG_DEFAULT_CLAIM_TIMEOUT_VALUE;
                            }
                        }
                        else
                        {
                            Common.DefaultClaimTimeOut = IDS_TAG_DEFAULT_CLAIM_TIMEOUT_VALUE;
                            createDeviceTags(devicenames, devicetypes, IDS_TAG_DEFAULT_CLAIM_TIMEOUT, IDS_TAG_DEFAULT_CLAIM_TIMEOUT_VALUE.ToString());
                        }
                        //Reading the GS1 DATABAR_LTD value
                        if (node[IDS_TAG_GS1DATABAR_LTD] != null)
                        {
                            // Follows the SCANDATAOPTION_01 rule: a positive integer passes
                            // through trimmed, and anything else reads as "0".
                            if (Int32.TryParse(node[IDS_TAG_GS1DATABAR_LTD].InnerText.Trim(), out iGs1DataBar_L))
                            {
                                if (iGs1DataBar_L > 0)
                                {
                                    strret = strret + "," + node[IDS_TAG_GS1DATABAR_LTD].InnerText.Trim();
                                    StrGs1DataBar_L = node[IDS_TAG_GS1DATABAR_LTD].InnerText.Trim();
                                }
                                else
                                {
                                    strret = strret + "," + "0";
                                    StrGs1DataBar_L = "0";
                                }
                            }
                            else
                            {
                                strret = strret + "," + "0";
                                StrGs1DataBar_L = "0";
                            }
                        }
                        else
                        {
                            strret = strret + "," + "0";
                            StrGs1DataBar_L = "0";
                            createDeviceTags(devicenames, devicetypes, IDS_TAG_GS1DATABAR_LTD, IDS_TAG_GS1DATABAR_LTD_DEFAULT_VALUE);
                        }
                        // Returns at the first matching device node, so any later node with the
                        // same keys is ignored.
                        return strret;    
                        
                    }
                }
                // Reaching this point means no device node matched and strret is still empty. A
                // node with every default tag is created and the defaults are returned.
                if (strret == "")
                {
                    strret = IDS_TAG_TIMEOUT_DEFAULT_VALUE + "," + IDS_TAG_INFINITETIMEOUT_DEFAULT_VALUE + "," + IDS_TAG_AUTODETECT_DEFAULT_VALUE + "," + IDS_TAG_SCANDATAOPT_DEFAULT_VALUE + "," + IDS_TAG_GS1DATABAR_LTD_DEFAULT_VALUE;
                    createDebugNode();
                    creatingDeviceNode(devicenames, devicetypes);
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_TIMEOUT, IDS_TAG_TIMEOUT_DEFAULT_VALUE);
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_INFINITETIMEOUT, IDS_TAG_INFINITETIMEOUT_DEFAULT_VALUE);
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_AUTODETECT, IDS_TAG_AUTODETECT_DEFAULT_VALUE);
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_GOODSCANCOUNT, IDS_TAG_GOODSCANCOUNT_DEFAULT_VALUE);
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_NOREADCOUNT, IDS_TAG_NOREADCOUNT_DEFAULT_VALUE);
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_SCANDATAOPT, IDS_TAG_SCANDATAOPT_DEFAULT_VALUE);
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_DEFAULT_CLAIM_TIMEOUT, IDS_TAG_DEFAULT_CLAIM_TIMEOUT_VALUE.ToString());
                    createDeviceTags(devicenames, devicetypes, IDS_TAG_GS1DATABAR_LTD, IDS_TAG_GS1DATABAR_LTD_DEFAULT_VALUE);
                    // The statics are set to the same defaults so they agree with the returned
                    // string.
                    StrScanDataOpt = IDS_TAG_SCANDATAOPT_DEFAULT_VALUE;
                    StrAutoDetect = IDS_TAG_AUTODETECT_DEFAULT_VALUE;
                    StrInfiniteTimeOut = IDS_TAG_INFINITETIMEOUT_DEFAULT_VALUE;
                    StrCommandTimeOut = IDS_TAG_TIMEOUT_DEFAULT_VALUE;
                    Common.DefaultClaimTimeOut = IDS_TAG_DEFAULT_CLAIM_TIMEOUT_VALUE;
                    StrGs1DataBar_L = IDS_TAG_GS1DATABAR_LTD_DEFAULT_VALUE;
                }
                return strret;
            }
            catch (FileNotFoundException)
            {
                // Every failure reaches the caller as a new plain Exception. FileNotFoundException
                // and FieldAccessException get fixed texts; any other exception keeps only its
                // message and loses its type and stack.
                throw new Exception(IDS_CONFIG_FILE_NOT_FOUND);
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
            }
            catch (XmlException Xmlerr)
            {
                throw new Exception(Xmlerr.Message);
            }
            catch (Exception generalException)
            {
                throw new Exception(generalException.Message);
            }
        }
        /// <summary>
        /// To Read from settings.xml   -  returns polling frequency value
        /// </summary>
        /// <returns></returns>
        public string GetSystemSettingFromXML()
        {
            // Returns the DEVICE_POLL_FREQUENCY text from the System element and stores it in
            // strDevicePollFrequency. The text is not parsed, so any stored value passes through
            // as is.
            string strfilepath = string.Empty;
            string strret = string.Empty;
            XmlDocument doc = null;
            XmlNodeList SystemList;
            try
            {
                strfilepath = getFilePathFromRegistry();
                //Create the Config.xml file , if it doesn't exist
                if (!System.IO.File.Exists(strfilepath))
                {
                    // createXMLFile already writes an empty System element, so createSystemNode
                    // finds it and does nothing, and createSystemTags adds the default tag.
                    createXMLFile(strfilepath);
                    createDebugNode();
                    createDebugTags(IDS_TAG_APPLICATION, IDS_TAG_APPLICATION_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_DEBUGTYPE, IDS_TAG_DEBUGTYPE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_LOGFILE, IDS_TAG_LOGFILE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_FWDEBUGLEVEL, Common.IDS_TAG_FWDEBUGLEVEL_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_FWDEBUGTYPE, Common.IDS_TAG_FWDEBUGTYPE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_FWDEBUGFILE, Common.IDS_TAG_FWDEBUGFILE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_FWPROTOCOLFILE, Common.IDS_TAG_FWPROTOCOLFILE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_SDKDEBUGLEVEL, Common.IDS_TAG_SDKDEBUGLEVEL_DEFAULT_VALUE);
                    createSystemNode();
                    createSystemTags(IDS_TAG_DEVICE_POLL_FREQUENCY, IDS_TAG_DEVICE_POLL_FREQUENCY_DEFAULT_VALUE);
                }

                strret = "";
                //Opening the Config.xml file to read the tags value
                doc = new XmlDocument();
                doc.Load(strfilepath);
                // The loop does not stop early, so with several System elements the value from the
                // last one is returned.
                SystemList = doc.SelectNodes("//" + IDS_TAG_SYSTEM);
                //Read the tags of the System node
                foreach (XmlNode node in SystemList)
                {
                    //Reading the device poll frequency value
                    if (node[IDS_TAG_DEVICE_POLL_FREQUENCY] != null)
                    {
                        strret = node[IDS_TAG_DEVICE_POLL_FREQUENCY].InnerText;
                        strDevicePollFrequency = node[IDS_TAG_DEVICE_POLL_FREQUENCY].InnerText;
                    }
                    else
                    {
                        strret = IDS_TAG_DEVICE_POLL_FREQUENCY_DEFAULT_VALUE;
                        strDevicePollFrequency = IDS_TAG_DEVICE_POLL_FREQUENCY_DEFAULT_VALUE;
                        // createSystemTags adds to the first System element only, so for a later
                        // System element without the tag this call may change nothing.
                        createSystemTags(IDS_TAG_DEVICE_POLL_FREQUENCY, IDS_TAG_DEVICE_POLL_FREQUENCY_DEFAULT_VALUE);
                    }
                }
                // Empty when the file has no System element. It is also empty when the tag exists
                // with empty text; then both create calls find what they look for and change
                // nothing, and "2000" is returned while the file keeps its empty value.
                if (strret == "")
                {
                    strret = IDS_TAG_DEVICE_POLL_FREQUENCY_DEFAULT_VALUE;
                    createSystemNode();
                    createSystemTags(IDS_TAG_DEVICE_POLL_FREQUENCY, IDS_TAG_DEVICE_POLL_FREQUENCY_DEFAULT_VALUE);
                    strDevicePollFrequency = IDS_TAG_DEVICE_POLL_FREQUENCY_DEFAULT_VALUE;
                }
                return strret;
            }
            catch (FileNotFoundException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_FOUND);
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
            }
            catch (XmlException Xmlerr)
            {
                throw new Exception(Xmlerr.Message);
            }
            catch (Exception generalException)
            {
                throw new Exception(generalException.Message);
            }
        }
        /// <summary>
        /// Intializes the SO name
        /// if the device type is "Scanner"
        ///     Return the scanner SO name
        /// if the device type is "ImageScanner"
        ///     Return the imager SO name
        /// else
        ///     null
        /// </summary>
        /// <param name="Devicetypes"></param>
        /// <returns></returns>
        public static string InitializeSo(string Devicetypes)
        {
            try
            {
                // The switch is exact and case-sensitive: "scanner" or " Scanner" return null,
                // unlike the trimmed, case-insensitive device matching elsewhere.
                switch (Devicetypes)
                {
                    case IDS_DEVICETYPE:
                        return SONAME;
                    case "ImageScanner":
                        
                        return  "HoneywellImagerSO"; 
                }
                // The null is not checked here. Callers that compare it with Trim or ToUpper throw
                // only when they reach a node whose Type and Name match.
                return null;
            }
            catch (Exception generalException)
            {
                throw new Exception("Error Resolving the SO Type");
            }
        }
        /// <summary>
        /// Create the Config.xml file, if it doesn't exist
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static bool createXMLFile(string filepath)
        {

            try
            {
                // FileMode.Create truncates an existing file, so calling this on a populated
                // configuration discards every device node and statistic. Every caller in this
                // class checks File.Exists first.
                FileStream fs = new FileStream(filepath, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                // The skeleton holds the root, a Debugger element with six tags and an empty
                // System element. It has no XML declaration, no ServiceObject elements, and no
                // DEBUGTYPE or LOGFILE tags; the helpers add those later.
                sw.Write("<PointOfServiceConfig Version=\"1.0\">");
                sw.Write(Environment.NewLine);
                sw.Write("<Debugger>");
                sw.Write(Environment.NewLine);
                sw.Write("<Application>0</Application>");
                sw.Write(Environment.NewLine);
                sw.Write("<FWDebugLevel>1</FWDebugLevel>");
                sw.Write(Environment.NewLine);
                sw.Write("<FWDebugType>0</FWDebugType>");
                sw.Write(Environment.NewLine);
                sw.Write("<FWDebugFile></FWDebugFile>");
                sw.Write(Environment.NewLine);
                sw.Write("<FWProtocolFile></FWProtocolFile>");
                sw.Write(Environment.NewLine);
                sw.Write("<SDKDebugLevel>0</SDKDebugLevel>");
                sw.Write(Environment.NewLine);
                sw.Write("</Debugger>");
                sw.Write(Environment.NewLine);
                sw.Write("<System>");
                sw.Write(Environment.NewLine);
                sw.Write("</System>");
                sw.Write(Environment.NewLine);
                sw.Write("</PointOfServiceConfig>");
                sw.Close();
                fs.Close();

                FileInfo fileInfo = new FileInfo(filepath);
                FileSecurity fileSecurity = fileInfo.GetAccessControl();
                fileSecurity.AddAccessRule(new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, AccessControlType.Allow));
                fileInfo.SetAccessControl(fileSecurity);
                
                // Returns true on success only; every failure is thrown.
                return true;

            }
            catch (FileNotFoundException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_FOUND);
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
            }
            catch (XmlException Xmlerr)
            {
                throw new Exception(Xmlerr.Message);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Opens the registry key for the Service Object XML configuration file and releases it
        /// </summary>
        public static string getFilePathFromRegistry()
        {
            try
            {
                // ModifyRegistry.Read supplies the path, and a null result becomes an Exception
                // with MSG_REGISTRY_KEY_MISSING. Each helper calls this again, so one settings
                // read looks up the path many times.
                ModifyRegistry regMgr = new ModifyRegistry();
                string regKeyValue = regMgr.Read("HoneywellConfig");
                if (regKeyValue == null)
                {
                    throw new Exception(MSG_REGISTRY_KEY_MISSING);
                }
                return regKeyValue;
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Get device statistics ex: Goodscan,Noreadcan
        /// </summary>
        /// <param name="devicenames"></param>
        /// <param name="devicetypes"></param>
        /// <param name="statisticsname"></param>
        /// <returns></returns>
        public static string getDeviceStatisticsFromXML(string devicenames, string devicetypes, string statisticsname)
        {
            // Returns the stored text of the named statistic for the device, or "0" when the tag
            // is missing or empty. The name is matched trimmed and case-insensitively, so
            // "u_goodscancount" finds U_GOODSCANCOUNT.
            string strfilepath = string.Empty;
            string strret = string.Empty;
            XmlDocument doc = null;
            string strsoname = string.Empty;
            XmlNodeList SoList;

            try
            {
                strfilepath = getFilePathFromRegistry();
                //Create the Config.xml file , if it doesn't exist
                if (!System.IO.File.Exists(strfilepath))
                {
                    // Only the skeleton is created here, so with a new file no device node matches
                    // and the fallback below creates one.
                    createXMLFile(strfilepath);
                }
                strret = "";
                //Opening the Config.xml file to read the tags value
                doc = new XmlDocument();
                doc.Load(strfilepath);
                strsoname = InitializeSo(devicetypes);
                SoList = doc.SelectNodes("//" + IDS_NODE_NAME_SERVICEOBJECT);

                //If the devicename and type exist then read the tags particular to that device
                foreach (XmlNode node in SoList)
                {
                    if (node.Attributes[IDS_ATTRIBUTE_TYPE].Value.Trim().ToUpper() == devicetypes.ToUpper().Trim() && node.Attributes[IDS_ATTRIBUTE_NAME].Value.ToUpper() == devicenames.ToUpper() && node.Attributes[IDS_ATTRIBUTE_SONAME].Value.ToUpper().Trim() == strsoname.Trim().ToUpper())
                    {
                        //Reading the statisticscommand Value
                        foreach (XmlNode childnode in node.ChildNodes)
                        {
                            // The break leaves only the inner loop and the outer loop keeps
                            // scanning. With duplicate device nodes, the last one holding the
                            // statistic wins.
                            if (childnode.Name.Trim().ToUpper() == statisticsname.Trim().ToUpper())
                            {
                                strret = childnode.InnerText;
                                break;
                            }
                        }
                    }
                }

                // A missing tag and an empty tag both end up here. createDeviceTags adds the
                // upper-cased tag with "0" only when no child has that name, so a present but
                // empty tag stays empty in the file while "0" is returned.
                if (strret == "")
                {
                    createDeviceTags(devicenames, devicetypes, statisticsname.ToUpper(), "0");
                    return "0";
                }
                return strret;
            }
            catch (FileNotFoundException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_FOUND);
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
            }
            catch (XmlException Xmlerr)
            {
                throw new Exception(Xmlerr.Message);
            }
            catch (Exception generalException)
            {
                throw new Exception(generalException.Message);
            }
        }
        /// <summary>
        /// Reset device statistics
        /// </summary>
        /// <param name="devicenames"></param>
        /// <param name="devicetypes"></param>
        /// <param name="statisticsname"></param>
        /// <returns></returns>
        public static bool resetDeviceStatisticsInXML(string devicenames, string devicetypes, string statisticsname)
        {
            // Sets the statistic to "0", appending the element when the device node lacks it. The
            // element name is always upper-cased before lookup, and that lookup is case-sensitive.
            // An existing lower-case element is therefore not found, and a second, upper-case one
            // is added beside it.
            string strfilepath = string.Empty;
            XmlDocument doc = null;
            string strsoname = string.Empty;
            XmlNodeList SoList;
            Boolean isdevicepresent = false;
            try
            {
                strfilepath = getFilePathFromRegistry();
                //Create the Config.xml file , if it doesn't exist
                if (!System.IO.File.Exists(strfilepath))
                {
                    createXMLFile(strfilepath);
                }

                //Opening the Config.xml file to read the tags value
                doc = new XmlDocument();
                doc.Load(strfilepath);
                strsoname = InitializeSo(devicetypes);
                SoList = doc.SelectNodes("//" + IDS_NODE_NAME_SERVICEOBJECT);
                isdevicepresent = false;
                //If the devicename and type exist then read the tags particular to that device
                foreach (XmlNode node in SoList)
                {
                    if (node.Attributes[IDS_ATTRIBUTE_TYPE].Value.Trim().ToUpper() == devicetypes.Trim().ToUpper() && node.Attributes[IDS_ATTRIBUTE_NAME].Value.ToUpper() == devicenames.ToUpper() && node.Attributes[IDS_ATTRIBUTE_SONAME].Value.Trim().ToUpper() == strsoname.Trim().ToUpper())
                    {
                        isdevicepresent = true;
                        if (node[statisticsname.ToUpper()] != null)
                        {
                            node[statisticsname.ToUpper()].InnerText = "0";
                        }
                        else
                        {
                            XmlNode newstatistics = doc.CreateElement(statisticsname.ToUpper());
                            newstatistics.InnerText = "0";
                            node.AppendChild(newstatistics);
                        }
                        // Only the first matching device node is changed.
                        break;
                    }
                }
                if (isdevicepresent)
                {
                    // The whole document is rewritten through XmlTextWriter with Encoding.Unicode.
                    // After the first update the file is UTF-16, although createXMLFile wrote it
                    // through a StreamWriter, whose default is UTF-8.
                    doc.PreserveWhitespace = true;
                    XmlTextWriter xmlWriter = new XmlTextWriter(getFilePathFromRegistry(), System.Text.Encoding.Unicode);
                    doc.WriteTo(xmlWriter);
                    xmlWriter.Close();
                }
                else
                {
                    // With no matching device, a node is appended and the tag is added through the
                    // helpers, each of which saves the file itself; the document loaded here is
                    // discarded.
                    creatingDeviceNode(devicenames, devicetypes);
                    createDeviceTags(devicenames, devicetypes, statisticsname.ToUpper(), "0");
                }
                return true;
            }
            catch (FileNotFoundException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_FOUND);
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
            }
            catch (XmlException Xmlerr)
            {
                throw new Exception(Xmlerr.Message);
            }
            catch (Exception generalException)
            {
                throw new Exception(generalException.Message);
            }
        }
        /// <summary>
        /// Update device statistics  
        /// </summary>
        /// <param name="devicenames"></param>
        /// <param name="devicetypes"></param>
        /// <param name="statisticsname"></param>
        /// <returns></returns>
        public static bool updateDeviceStatisticsInXML(string devicenames, string devicetypes, string statisticsname)
        {
            // Adds one to the named counter for the device. A missing tag is created with "1", and
            // a missing device gets a new node with a "1" tag.
            XmlDocument doc = new XmlDocument();
            string strfilepath = string.Empty;
            string strsoname = string.Empty;
            XmlNodeList SoList;
            long iStatistics;
            Boolean isdevicepresent = false;

            try
            {
                strfilepath = getFilePathFromRegistry();
                //Create the Config.xml file , if it doesn't exist
                if (!System.IO.File.Exists(strfilepath))
                {
                    createXMLFile(strfilepath);
                }

                //Opening the Config.xml file to read the tags value
                doc.Load(strfilepath);
                strsoname = InitializeSo(devicetypes);
                SoList = doc.SelectNodes("//" + IDS_NODE_NAME_SERVICEOBJECT);
                isdevicepresent = false;
                //If the devicename and type exist then read the tags particular to that device
                foreach (XmlNode node in SoList)
                {
                    if (node.Attributes[IDS_ATTRIBUTE_TYPE].Value.Trim().ToUpper() == devicetypes.Trim().ToUpper() && node.Attributes[IDS_ATTRIBUTE_NAME].Value.ToUpper() == devicenames.ToUpper() && node.Attributes[IDS_ATTRIBUTE_SONAME].Value.Trim().ToUpper() == strsoname.Trim().ToUpper())
                    {
                        isdevicepresent = true;

                        if (node[statisticsname.ToUpper()] != null)
                        {
                            //Increment by 1 of Goodscan & Noreadcount values
                            if (long.TryParse(node[statisticsname.ToUpper()].InnerText.Trim(), out iStatistics))
                            {
                                // Counts at or above UInt32.MaxValue restart from zero before the
                                // increment, so "4294967295" becomes "1". "41" becomes "42", and
                                // text that does not parse as a long also restarts, giving "1".
                                if (iStatistics >= UInt32.MaxValue)
                                {
                                    iStatistics = 0;
                                }
                            }
                            else
                            {
                                iStatistics = 0;
                            }
                            iStatistics = iStatistics + 1;
                            node[statisticsname.ToUpper()].InnerText = iStatistics.ToString().Trim();
                        }
                        else
                        {
                            XmlNode newstatistics = doc.CreateElement(statisticsname.ToUpper());
                            newstatistics.InnerText = "1";
                            node.AppendChild(newstatistics);
                        }
                        break;
                    }
                }
                // A found device is saved from this document. A missing one is created through the
                // helpers, which load and save their own copy, so exactly one of the two blocks
                // runs.
                if (isdevicepresent)
                {
                    doc.PreserveWhitespace = true;
                    XmlTextWriter xmlWriter = new XmlTextWriter(strfilepath, System.Text.Encoding.Unicode);
                    doc.WriteTo(xmlWriter);
                    xmlWriter.Close();
                }
                
                if (!isdevicepresent)
                {
                    creatingDeviceNode(devicenames, devicetypes);
                    createDeviceTags(devicenames, devicetypes, statisticsname.ToUpper(), "1");
                }
                return true;
            }
            catch (FileNotFoundException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_FOUND);
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
            }
            catch (XmlException Xmlerr)
            {
                throw new Exception(Xmlerr.Message);
            }
            catch (Exception generalException)
            {
                throw new Exception(generalException.Message);
            }
        }
        /// <summary>
        /// Update statistics from application layer
        /// </summary>
        /// <param name="devicenames"></param>
        /// <param name="devicetypes"></param>
        /// <param name="statisticsname"></param>
        /// <param name="statisticsvalue"></param>
        /// <returns></returns>
         public static bool updateDeviceStatisticsInXMLByApplication(string devicenames, string devicetypes, string statisticsname, long  statisticsvalue)
         {
                       
            // Overwrites the named statistic with statisticsvalue instead of incrementing it.
            // Unlike the counters above there is no wrap, so any long, including a negative one,
            // is stored as given.
            string strfilepath = string.Empty;
            XmlDocument doc = null;
            string strsoname = string.Empty;
            XmlNodeList SoList;
            Boolean isdevicepresent = false;
            try
            {
                strfilepath = getFilePathFromRegistry();

                if (!System.IO.File.Exists(strfilepath))
                {
                    createXMLFile(strfilepath);
                }

                doc = new XmlDocument();
                doc.Load(strfilepath);
                strsoname = InitializeSo(devicetypes);
                SoList = doc.SelectNodes("//" + IDS_NODE_NAME_SERVICEOBJECT);
                isdevicepresent = false;
                foreach (XmlNode node in SoList)
                {
                    // Here the SoName from InitializeSo is upper-cased but not trimmed, while the
                    // attribute value is trimmed.
                    if (node.Attributes[IDS_ATTRIBUTE_TYPE].Value.Trim().ToUpper() == devicetypes.ToUpper().Trim() && node.Attributes[IDS_ATTRIBUTE_NAME].Value.ToUpper() == devicenames.ToUpper() && node.Attributes[IDS_ATTRIBUTE_SONAME].Value.Trim().ToUpper() == strsoname.ToUpper())
                    {
                        isdevicepresent = true;
                        if (node[statisticsname.ToUpper()] != null)
                        {
                            node[statisticsname.ToUpper()].InnerText = statisticsvalue.ToString().Trim();
                        }
                        else
                        {
                            XmlNode newstatistics = doc.CreateElement(statisticsname.ToUpper());
                            newstatistics.InnerText = statisticsvalue.ToString().Trim();
                            node.AppendChild(newstatistics);
                        }
                        break;
                    }
                }
                if (isdevicepresent)
                {
                    doc.PreserveWhitespace = true;
                    XmlTextWriter xmlWriter = new XmlTextWriter(getFilePathFromRegistry(), System.Text.Encoding.Unicode);
                    doc.WriteTo(xmlWriter);
                    xmlWriter.Close();
                }
                else
                {
                    creatingDeviceNode(devicenames, devicetypes);
                    createDeviceTags(devicenames, devicetypes, statisticsname.ToUpper(), statisticsvalue.ToString());
                }
                return true;
            }
            catch (FileNotFoundException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_FOUND);
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
            }
            catch (XmlException Xmlerr)
            {
                throw new Exception(Xmlerr.Message);
            }
            catch (Exception generalException)
            {
                throw new Exception(generalException.Message);
            }
        }

        /// <summary>
        /// remove specified device entry from Config.xml
        /// </summary>
        /// <param name="devicenames"></param>
        /// <param name="devicetypes"></param>
        /// <returns></returns>
        public static bool RemovingDeviceStatisticsInXML(string devicenames, string devicetypes)
        {
            // Deletes matching ServiceObject elements whole, with their settings and statistics.
            // Matching is exact and case-sensitive on all three attributes, unlike the readers, so
            // a node stored with Type "scanner" is not removed by "Scanner".
            XmlDocument doc = new XmlDocument();
            string strfilepath = string.Empty;
            string strsoname = string.Empty;
            XmlNodeList SoList;
            try
            {
                //Opening the Config.xml file to read the tags value
                doc.Load(getFilePathFromRegistry());
                strsoname = InitializeSo(devicetypes);
                SoList = doc.SelectNodes("//" + IDS_NODE_NAME_SERVICEOBJECT);
                foreach (XmlNode node in SoList)
                {
                    if (node.Attributes[IDS_ATTRIBUTE_TYPE].Value == devicetypes && node.Attributes[IDS_ATTRIBUTE_NAME].Value == devicenames && node.Attributes[IDS_ATTRIBUTE_SONAME].Value == strsoname)
                    {
                        // Every matching node is removed from its parent, not just the first.
                        node.ParentNode.RemoveChild(node);
                    }
                }
                // The file is rewritten even when nothing matched. There is no File.Exists check,
                // so a missing file fails at Load with FileNotFoundException, which becomes the
                // fixed not-found message.
                doc.PreserveWhitespace = true;
                XmlTextWriter xmlWriter = new XmlTextWriter(getFilePathFromRegistry(), System.Text.Encoding.Unicode);
                doc.WriteTo(xmlWriter);
                xmlWriter.Close();
                return true;
            }
            catch (FileNotFoundException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_FOUND);
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
            }
            catch (XmlException Xmlerr)
            {
                throw new Exception(Xmlerr.Message);
            }
            catch (Exception generalException)
            {
                throw new Exception(generalException.Message);
            }
        }
        /// <summary>
        /// Set the given statistics value in the statistics XML string and return it indented
        /// </summary>
        /// <param name="Statisticsname"></param>
        /// <param name="Statisticsvalue"></param>
        /// <param name="xmlstring"></param>
        /// <returns></returns>
        public static string FormatXMLString(string Statisticsname, string Statisticsvalue, string xmlstring, bool IsToRetrieveAll)
        {
            // Works on a statistics XML string passed in, not on the configuration file. Inside
            // every Event element it finds name nodes whose text equals Statisticsname, replaces
            // the text of the node that follows each one with Statisticsvalue, and returns the
            // result indented.
            XmlDocument xmldocument;
            XmlElement rootelement;
            XmlNodeList childnodes;
            string xmlvalue;
            xmlvalue = string.Empty;
            try
            {
                xmldocument = new XmlDocument();
                // Setting InnerXml parses the whole string; malformed input raises XmlException,
                // which is rethrown below as ApplicationException.
                xmldocument.InnerXml = xmlstring;
                rootelement = xmldocument.DocumentElement;
                // ChildNodes[1] is the document's second top-level node, so the input needs two,
                // such as an XML declaration followed by the root. With only a root element this
                // yields null, the next access throws, and the caller gets an
                // ApplicationException.
                childnodes = xmldocument.ChildNodes[1].ChildNodes;

                foreach (XmlNode node in childnodes)
                {
                    if (node.Name == "Event")
                    {
                        foreach (XmlNode childnode in node.ChildNodes)
                        {
                            // Names containing "U_" are looked up only under Parameter, and names
                            // containing "M_" only under ManufacturerSpecific; IsToRetrieveAll
                            // searches both. Contains is used, so the marker may appear anywhere
                            // in the name. For example, "U_GOODSCANCOUNT" with "7" sets the value
                            // node after the matching Parameter entry to "7".
                            if (IsToRetrieveAll || Statisticsname.Contains("U_"))
                            {
                                if (childnode.Name == "Parameter")
                                {
                                    foreach (XmlNode statisticsnode in childnode.ChildNodes)
                                    {
                                        if (statisticsnode.InnerText == Statisticsname)
                                        {
                                            // A matching name node with no following sibling
                                            // throws here, which is reported as
                                            // ApplicationException.
                                            statisticsnode.NextSibling.InnerText = Statisticsvalue;
                                        }
                                    }
                                }
                            }
                            if (IsToRetrieveAll || Statisticsname.Contains("M_"))
                            {
                                if (childnode.Name == "ManufacturerSpecific")
                                {
                                    foreach (XmlNode statisticsnode in childnode.ChildNodes)
                                    {
                                        if (statisticsnode.InnerText == Statisticsname)
                                        {
                                            statisticsnode.NextSibling.InnerText = Statisticsvalue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The output comes from IndentXMLString, so the returned text is reformatted
                // rather than kept in its original layout.
                xmlvalue = IndentXMLString(xmldocument.InnerXml);
            }
            catch (XmlException xmlerror)
            {
                throw new ApplicationException(xmlerror.Message);
            }
            catch (Exception generalerror)
            {
                throw new ApplicationException(generalerror.Message);
            }
            return xmlvalue;
        }

        /// <summary>
        /// Indents the source XML
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static string IndentXMLString(string xml)
        {
            string outXmlString = String.Empty;
            // Reformats XML by writing it through an indenting XmlTextWriter into memory and
            // reading it back as a string.
            MemoryStream memStream = new MemoryStream();
            XmlTextWriter xmlWriter = new XmlTextWriter(memStream, Encoding.Unicode);
            // Each nesting level is indented by 15 spaces.
            xmlWriter.Indentation = 15;
            XmlDocument doc = new XmlDocument();

            try
            {
                // Load the XmlDocument with the XML.
                doc.LoadXml(xml);
                xmlWriter.Formatting = System.Xml.Formatting.Indented;

                // Write the XML into a formatting XmlTextWriter
                doc.WriteContentTo(xmlWriter);
                xmlWriter.Flush();
                // Flush pushes buffered output into the stream, and the writer leaves the stream
                // at its end, so it is rewound before the reader starts. Without either step the
                // returned text would be incomplete or empty.
                memStream.Seek(0, SeekOrigin.Begin);

                // Have to read the document contents from the memory stream
                StreamReader sr = new StreamReader(memStream);
                return sr.ReadToEnd();
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message);
            }
        }
        /// <summary>
        /// Create the statisticsname element in the sevice object of its not exist
        /// </summary>
        /// <param name="devicenames"></param>
        /// <param name="devicetypes"></param>
        /// <param name="statisticsname"></param>
        public static void CreateStatisticsNameInXMLIfNotFound(string devicenames, string devicetypes, string statisticsname)
        {

            // Adds the statistic with value "0" to the device node when no child has that exact
            // name. Unlike the other helpers, it creates neither a missing file nor a missing
            // device node, and all matching is exact and case-sensitive.
            try
            {

                string strfilepath = getFilePathFromRegistry();
                if (!System.IO.File.Exists(strfilepath))
                {
                    // The general handler below catches this PosControlException and rethrows it
                    // as a plain Exception with the same message, so callers do not see the
                    // ErrorCode.
                    throw new PosControlException(IDS_CONFIG_FILE_NOT_FOUND, ErrorCode.Failure);
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(strfilepath);

                string strsoname = InitializeSo(devicetypes);

                XmlNodeList SoList = doc.SelectNodes("//" + IDS_NODE_NAME_SERVICEOBJECT);
                bool isstatisticsParameterpresent = false;
                foreach (XmlNode node in SoList)
                {
                    if (node.Attributes[IDS_ATTRIBUTE_TYPE].Value == devicetypes && node.Attributes[IDS_ATTRIBUTE_NAME].Value == devicenames && node.Attributes[IDS_ATTRIBUTE_SONAME].Value == strsoname)
                    {
                        foreach (XmlNode childnode in node.ChildNodes)
                        {
                            if (childnode.Name == statisticsname)
                            {
                                isstatisticsParameterpresent = true;
                                break;
                            }
                        }
                        if (!isstatisticsParameterpresent)
                        {
                            XmlDocumentFragment frag = doc.CreateDocumentFragment();
                            // The name is spliced into markup, so it must be a valid XML element
                            // name. It is used as given, without upper-casing.
                            frag.InnerXml = "<" + statisticsname + ">" + "0" + "</" + statisticsname + ">";
                            node.InsertAfter(frag, node.LastChild);
                            doc.PreserveWhitespace = true;
                            XmlTextWriter xmlWriter = new XmlTextWriter(getFilePathFromRegistry(), System.Text.Encoding.Unicode);
                            doc.WriteTo(xmlWriter);
                            xmlWriter.Close();
                            // The flag is not reset between device nodes, so only the first
                            // matching node is ever considered for insertion.
                            break;
                        }
                    }
                }

            }
            catch (FileNotFoundException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_FOUND);
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
            }
            catch (XmlException exc)
            {
                throw new Exception(exc.Message);
            }
            catch (Exception exce)
            {
                throw new Exception(exce.Message);
            }
        }
         
        /// <summary>
        ///  Creates file stream object for a file name with specified read and write mode
        /// </summary> 
        public static FileStream getReadOnlyFileStream(string strFilePath)
        {
            try
            {

                // The caller owns the returned stream and must close it. FileMode.Open means a
                // missing file throws FileNotFoundException rather than being created.
                return new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Create new tag element for the device in Config.xml
        /// </summary>
        /// <param name="devicenames"></param>
        /// <param name="devicetypes"></param>
        /// <param name="tagname"></param>
        /// <param name="tagvalue"></param>
        public static void createDeviceTags(string devicenames,string devicetypes,string tagname,string tagvalue)
        {
            // Adds the tag with tagvalue as the last child of the device's node when no child has
            // that name, compared case-insensitively, and saves the file. An existing tag keeps
            // its value, and an empty tagvalue is stored as "0".
            try
            {
                string strfilepath = string.Empty;
                string strsoname = string.Empty;
                strfilepath = getFilePathFromRegistry();
                //Create the Config.xml file , if it doesn't exist
                if (!System.IO.File.Exists(strfilepath))
                {
                    createXMLFile(strfilepath);                   
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(strfilepath);
                strsoname = InitializeSo(devicetypes);
                XmlNodeList SoList = doc.SelectNodes("//" + IDS_NODE_NAME_SERVICEOBJECT);
                bool isTagPresent = false;
                
                foreach (XmlNode node in SoList)
                {
                    if (node.Attributes[IDS_ATTRIBUTE_TYPE].Value.Trim().ToUpper() == devicetypes.Trim().ToUpper() && node.Attributes[IDS_ATTRIBUTE_NAME].Value.ToUpper() == devicenames.ToUpper() && node.Attributes[IDS_ATTRIBUTE_SONAME].Value.Trim().ToUpper() == strsoname.Trim().ToUpper())
                    {
                        foreach (XmlNode nodes in node.ChildNodes)
                        {
                            if (nodes.Name.ToUpper() == tagname.ToUpper())
                            {
                                isTagPresent = true;
                                break;
                            }
                            
                        }
                        if (!isTagPresent)
                        {
                            isTagPresent = true;
                            if (tagvalue == "")
                            {
                                tagvalue = "0";
                            }
                            XmlDocumentFragment frag = doc.CreateDocumentFragment();
                            // The fragment is parsed as markup, so tagname must be a valid element
                            // name and tagvalue must not contain characters such as < or &. The
                            // numeric, True and single-space defaults used in this class all
                            // parse.
                            frag.InnerXml = "<" + tagname + ">" + tagvalue + "</" + tagname + ">";
                            // InsertAfter after LastChild appends at the end. A node from
                            // creatingDeviceNode already has its HardwareId child, so new tags
                            // follow it in the order they are added.
                            node.InsertAfter(frag, node.LastChild);
                            doc.PreserveWhitespace = true;
                            XmlTextWriter xmlWriter = new XmlTextWriter(strfilepath, System.Text.Encoding.Unicode);
                            doc.WriteTo(xmlWriter);
                            xmlWriter.Close();
                            // Only the first matching device node receives the tag.
                            break;
                        }
                        
                    }
                }
                // With no matching device node, one is created and the method calls itself; the
                // new node then matches, so the recursion stops after one level. The new node's
                // SoName comes from InitializeSo, so this path needs a device type that method
                // knows.
                if (!isTagPresent)
                {
                    creatingDeviceNode(devicenames, devicetypes);
                    createDeviceTags(devicenames, devicetypes, tagname, tagvalue);
                }

            }
            catch (FileNotFoundException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_FOUND);
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
            }
            catch (XmlException ex)
            {
                throw new Exception(ex.Message);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Create Device Node in Config.xml
        /// </summary>
        /// <param name="devicenames"></param>
        /// <param name="devicetypes"></param>
        public static void creatingDeviceNode(string  devicenames, string devicetypes)
        {
            // Appends a new ServiceObject element without checking for an existing one. Each
            // caller in this class reaches it only after finding no match or just after creating
            // the file, since a second call would leave two nodes with the same keys.
            try
            {
                string strfilepath = string.Empty;
                strfilepath = getFilePathFromRegistry();
                if (!System.IO.File.Exists(strfilepath))                {
                    createXMLFile(strfilepath);
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(strfilepath);
                // Attributes appear in the file in the order appended, but every lookup goes by
                // attribute name, so the order does not matter to this class.
                XmlElement rootnode = doc.CreateElement(IDS_NODE_NAME_SERVICEOBJECT);
                XmlAttribute devicetype = doc.CreateAttribute(IDS_ATTRIBUTE_TYPE);
                devicetype.Value = devicetypes;
                rootnode.Attributes.Append(devicetype);
                devicetype = doc.CreateAttribute(IDS_ATTRIBUTE_NAME);
                devicetype.Value = devicenames;
                rootnode.Attributes.Append(devicetype);
                devicetype = doc.CreateAttribute(IDS_ATTRIBUTE_OVERRIDE);
                devicetype.Value = "yes";
                rootnode.Attributes.Append(devicetype);
                devicetype = doc.CreateAttribute(IDS_ATTRIBUTE_SONAME);
                devicetype.Value = InitializeSo(devicetypes);
                rootnode.Attributes.Append(devicetype);
                // The HardwareId child is the first child of every new device node; tags added
                // later by createDeviceTags follow it.
                XmlElement port = doc.CreateElement("HardwareId");
                devicetype = doc.CreateAttribute("From");
                devicetype.Value = "Honeywell";
                port.Attributes.Append(devicetype);
                devicetype = doc.CreateAttribute("To");
                devicetype.Value = "Honeywell";
                port.Attributes.Append(devicetype);
                rootnode.AppendChild(port);
                // Appended as the last child of the root, after the Debugger and System elements.
                doc.DocumentElement.AppendChild(rootnode);
                doc.PreserveWhitespace = true;
                XmlTextWriter xmlWriter = new XmlTextWriter(strfilepath, System.Text.Encoding.Unicode);
                doc.WriteTo(xmlWriter);
                xmlWriter.Close();
            }            
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
            }
            catch (XmlException)
            {
                // A parse failure while loading is reported with the fixed corrupted-file text
                // instead of the parser's own message.
                throw new Exception(IDS_CONFIG_FILE_COURRPTED);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// create Debug Node inside the Config.xml if it not exist
        /// </summary>
        public static void createDebugNode()
        {
            // Adds an empty Debugger element under the root only if none exists;
            // GetElementsByTagName searches every depth. On a file without one, this must run
            // before createDebugTags.
            try
            {
                string strfilepath = string.Empty;
                strfilepath = getFilePathFromRegistry();
                if (!System.IO.File.Exists(strfilepath))                {
                    createXMLFile(strfilepath);
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(strfilepath);
                if (doc.GetElementsByTagName(Common.IDS_TAG_DEBUGGER).Count == 0)
                {
                    XmlElement rootnode = doc.CreateElement(Common.IDS_TAG_DEBUGGER);
                    doc.DocumentElement.AppendChild(rootnode);
                    doc.PreserveWhitespace = true;
                    XmlTextWriter xmlWriter = new XmlTextWriter(strfilepath, System.Text.Encoding.Unicode);
                    doc.WriteTo(xmlWriter);
                    xmlWriter.Close();
                }
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);

            }
            catch (XmlException)
            {
                throw new Exception(IDS_CONFIG_FILE_COURRPTED);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }        }

        /// <summary>
        /// Same pattern as createDebugNode, for the System element that createSystemTags and
        /// GetSystemSettingFromXML rely on.
        /// </summary>
        public static void createSystemNode()
        {
            try
            {
                string strfilepath = string.Empty;
                strfilepath = getFilePathFromRegistry();
                if (!System.IO.File.Exists(strfilepath)) {
                    createXMLFile(strfilepath);
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(strfilepath);
                if (doc.GetElementsByTagName(Common.IDS_TAG_SYSTEM).Count == 0)
                {
                    XmlElement rootnode = doc.CreateElement(Common.IDS_TAG_SYSTEM);
                    doc.DocumentElement.AppendChild(rootnode);
                    doc.PreserveWhitespace = true;
                    XmlTextWriter xmlWriter = new XmlTextWriter(strfilepath, System.Text.Encoding.Unicode);
                    doc.WriteTo(xmlWriter);
                    xmlWriter.Close();
                }
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);

            }
            catch (XmlException)
            {
                throw new Exception(IDS_CONFIG_FILE_COURRPTED);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
        
        
        /// <summary>
        /// Create debug tags if it does not exist inside the debug node
        /// </summary>
        /// <param name="tagname"></param>
        /// <param name="tagvalue"></param>
        public static void createDebugTags(string tagname, string tagvalue)
        {
           
            // Adds the tag under the first Debugger element when no child has that exact,
            // case-sensitive name; an existing tag keeps its value. Without a Debugger element,
            // node is null and the call fails with a plain Exception, so createDebugNode has to
            // come first.
            try
            {
                string strfilepath = string.Empty;
                strfilepath = getFilePathFromRegistry();
                if (!System.IO.File.Exists(strfilepath))
                {
                    createXMLFile(strfilepath);
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(strfilepath);
                XmlNode node = doc.SelectSingleNode("//" + Common.IDS_TAG_DEBUGGER);
                if (node[tagname] == null)
                {
                    XmlDocumentFragment frag = doc.CreateDocumentFragment();
                    // Unlike createDeviceTags, an empty value is not turned into "0"; the
                    // single-space defaults are written as given.
                    frag.InnerXml = "<" + tagname + ">" + tagvalue + "</" + tagname + ">";
                    node.InsertAfter(frag, node.LastChild);
                    doc.PreserveWhitespace = true;
                    XmlTextWriter xmlWriter = new XmlTextWriter(strfilepath, System.Text.Encoding.Unicode);
                    doc.WriteTo(xmlWriter);
                    xmlWriter.Close();
                }
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);

            }
            catch (XmlException)
            {
                throw new Exception(IDS_CONFIG_FILE_COURRPTED);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Create debug tags if it does not exist inside the System node
        /// </summary>
        /// <param name="tagname"></param>
        /// <param name="tagvalue"></param>
        public static void createSystemTags(string tagname, string tagvalue)
        {

            // Same rules as createDebugTags, applied to the first System element. A file without
            // one fails here unless createSystemNode ran first.
            try
            {
                string strfilepath = string.Empty;
                strfilepath = getFilePathFromRegistry();
                if (!System.IO.File.Exists(strfilepath))
                {
                    createXMLFile(strfilepath);
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(strfilepath);
                XmlNode node = doc.SelectSingleNode("//" + Common.IDS_TAG_SYSTEM);
                if (node[tagname] == null)
                {
                    XmlDocumentFragment frag = doc.CreateDocumentFragment();
                    frag.InnerXml = "<" + tagname + ">" + tagvalue + "</" + tagname + ">";
                    node.InsertAfter(frag, node.LastChild);
                    doc.PreserveWhitespace = true;
                    XmlTextWriter xmlWriter = new XmlTextWriter(strfilepath, System.Text.Encoding.Unicode);
                    doc.WriteTo(xmlWriter);
                    xmlWriter.Close();
                }
            }
            catch (FieldAccessException)
            {
                throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);

            }
            catch (XmlException)
            {
                throw new Exception(IDS_CONFIG_FILE_COURRPTED);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }
        
        /// <summary>
        /// Add the given value to a device statistic
        /// </summary>
        public static bool updateDeviceStatisticsInXMLByCommonSO(string devicetypes, string devicenames, string statisticsname, string statisticsvalue)
        {
            // The parameter order is device type before device name, the reverse of the other
            // statistics methods. Arguments passed in the other order make the lookup miss, and a
            // new node is then created under the swapped keys.
            XmlDocument doc = new XmlDocument();
            string strfilepath = string.Empty;
            string strsoname = string.Empty;
            int iStatisticsvalue = 0;
            XmlNodeList SoList;
            long iStatistics;
            Boolean isdevicepresent = false;

            try
            {
                strfilepath = getFilePathFromRegistry();
                //Create the Config.xml file , if it doesn't exist
                if (!System.IO.File.Exists(strfilepath))
                {
                    createXMLFile(strfilepath);
                }
                // statisticsvalue is parsed as an int, and text that does not parse adds 0. "abc"
                // leaves the count unchanged, although the file is still rewritten.
                if (!Int32.TryParse(statisticsvalue, out iStatisticsvalue))
                {
                    iStatisticsvalue = 0;
                }

                //Opening the Config.xml file to read the tags value
                doc.Load(strfilepath);
                strsoname = InitializeSo(devicetypes);
                SoList = doc.SelectNodes("//" + IDS_NODE_NAME_SERVICEOBJECT);
                isdevicepresent = false;
                //If the devicename and type exist then read the tags particular to that device
                foreach (XmlNode node in SoList)
                {
                    if (node.Attributes[IDS_ATTRIBUTE_TYPE].Value.Trim().ToUpper() == devicetypes.Trim().ToUpper() && node.Attributes[IDS_ATTRIBUTE_NAME].Value.ToUpper() == devicenames.ToUpper() && node.Attributes[IDS_ATTRIBUTE_SONAME].Value.Trim().ToUpper() == strsoname.Trim().ToUpper())
                    {
                        isdevicepresent = true;

                        if (node[statisticsname.ToUpper()] != null)
                        {
                            //Add the given value to the statistics value
                            if (long.TryParse(node[statisticsname.ToUpper()].InnerText.Trim(), out iStatistics))
                            {
                                // For example, stored "10" plus "5" gives "15". A stored value at
                                // or above UInt32.MaxValue restarts from 0 and becomes "5",
                                // non-numeric stored text also starts from 0, and a negative
                                // statisticsvalue lowers the count.
                                if (iStatistics >= UInt32.MaxValue)
                                {
                                    iStatistics = 0;
                                }
                            }
                            else
                            {
                                iStatistics = 0;
                            }
                            iStatistics = iStatistics + iStatisticsvalue;
                            node[statisticsname.ToUpper()].InnerText = iStatistics.ToString().Trim();
                        }
                        else
                        {
                            XmlNode newstatistics = doc.CreateElement(statisticsname.ToUpper());
                            newstatistics.InnerText = iStatisticsvalue.ToString();
                            node.AppendChild(newstatistics);
                        }
                        break;
                    }
                }
                if (isdevicepresent)
                {
                    doc.PreserveWhitespace = true;
                    XmlTextWriter xmlWriter = new XmlTextWriter(strfilepath, System.Text.Encoding.Unicode);
                    doc.WriteTo(xmlWriter);
                    xmlWriter.Close();
                }

                if (!isdevicepresent)
                {
                    creatingDeviceNode(devicenames, devicetypes);
                    createDeviceTags(devicenames, devicetypes, statisticsname.ToUpper(), iStatisticsvalue.ToString());
                }

                return true;
            }
            catch (FileNotFoundException)
            {
                // Unlike the other updaters, each failure returns false instead of throwing, so a
                // caller learns only that the update did not happen.
                return false;
            }
            catch (FieldAccessException)
            {
                return false;
            }
            catch (XmlException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Intialize debug property by reading
        /// </summary>
        public static void initializeDebugProperty()
        {
            // Every debug property is reset to its default first. A tag missing from the file
            // leaves its default, and the empty catch at the end swallows any failure, leaving the
            // values read before it. Application is never read here, although createXMLFile writes
            // it.
            try
            {
                Common.LogFile = IDS_TAG_LOGFILE_DEFAULT_VALUE;
                Common.DebugType = IDS_TAG_DEBUGTYPE_DEFAULT_VALUE;
                Common.FWDebugLevel = Common.IDS_TAG_FWDEBUGLEVEL_DEFAULT_VALUE;
                Common.FWDebugType = Common.IDS_TAG_FWDEBUGTYPE_DEFAULT_VALUE;
                Common.SDKDebugLevel = Common.IDS_TAG_SDKDEBUGLEVEL_DEFAULT_VALUE;
                Common.FWDebugFile = Common.IDS_TAG_FWDEBUGFILE_DEFAULT_VALUE;
                Common.FWProtocolFile = Common.IDS_TAG_FWPROTOCOLFILE_DEFAULT_VALUE;
                string strfilepath = getFilePathFromRegistry();
                if (!System.IO.File.Exists(strfilepath))
                {
                    createXMLFile(strfilepath);
                }
                //Opening the Config.xml file to read the tags value
                XmlDocument doc = new XmlDocument();
                doc.Load(strfilepath);
                XmlNode debugtag = doc.SelectSingleNode("//" + IDS_TAG_DEBUGGER);
                if (debugtag != null)
                {
                    if (debugtag[IDS_TAG_DEBUGTYPE] != null)
                    {
                        Common.DebugType = debugtag[IDS_TAG_DEBUGTYPE].InnerText;
                    }
                    else
                    {
                        // A missing tag is added to the file with its default, while the property
                        // keeps the default set above.
                        createDebugTags(IDS_TAG_DEBUGTYPE, IDS_TAG_DEBUGTYPE_DEFAULT_VALUE);
                    }

                    if (debugtag[IDS_TAG_LOGFILE] != null)
                    {
                        Common.LogFile = debugtag[IDS_TAG_LOGFILE].InnerText;
                    }
                    else
                    {
                        createDebugTags(IDS_TAG_LOGFILE, IDS_TAG_LOGFILE_DEFAULT_VALUE);
                    }

                    if (debugtag[IDS_TAG_FWDEBUGLEVEL] != null)
                    {
                        Common.FWDebugLevel = debugtag[IDS_TAG_FWDEBUGLEVEL].InnerText;
                    }
                    else
                    {
                        createDebugTags(IDS_TAG_FWDEBUGLEVEL, Common.IDS_TAG_FWDEBUGLEVEL_DEFAULT_VALUE);
                    }

                    if (debugtag[IDS_TAG_FWDEBUGTYPE] != null)
                    {
                        Common.FWDebugType = debugtag[IDS_TAG_FWDEBUGTYPE].InnerText;
                    }
                    else
                    {
                        createDebugTags(IDS_TAG_FWDEBUGTYPE, IDS_TAG_FWDEBUGTYPE_DEFAULT_VALUE);
                    }

                    if (debugtag[IDS_TAG_SDKDEBUGLEVEL] != null)
                    {
                        Common.SDKDebugLevel = debugtag[IDS_TAG_SDKDEBUGLEVEL].InnerText;
                    }
                    else
                    {
                        createDebugTags(IDS_TAG_SDKDEBUGLEVEL, IDS_TAG_SDKDEBUGLEVEL_DEFAULT_VALUE);
                    }

                    if (debugtag[IDS_TAG_FWDEBUGFILE] != null)
                    {
                        Common.FWDebugFile = debugtag[IDS_TAG_FWDEBUGFILE].InnerText;
                    }
                    else
                    {
                        createDebugTags(IDS_TAG_FWDEBUGFILE, IDS_TAG_FWDEBUGFILE_DEFAULT_VALUE);
                    }

                    if (debugtag[IDS_TAG_FWPROTOCOLFILE] != null)
                    {
                        Common.FWProtocolFile = debugtag[IDS_TAG_FWPROTOCOLFILE].InnerText;
                    }
                    else
                    {
                        createDebugTags(IDS_TAG_FWPROTOCOLFILE, IDS_TAG_FWPROTOCOLFILE_DEFAULT_VALUE);                        
                    }
                    
                }
                
                else
                {
                    // Without a Debugger element, one is created with every tag except
                    // Application, and the properties stay at their defaults.
                    createDebugNode();
                    createDebugTags(IDS_TAG_DEBUGTYPE, IDS_TAG_DEBUGTYPE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_LOGFILE, IDS_TAG_LOGFILE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_FWDEBUGLEVEL, Common.IDS_TAG_FWDEBUGLEVEL_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_FWDEBUGTYPE, Common.IDS_TAG_FWDEBUGTYPE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_FWDEBUGFILE, Common.IDS_TAG_FWDEBUGFILE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_FWPROTOCOLFILE, Common.IDS_TAG_FWPROTOCOLFILE_DEFAULT_VALUE);
                    createDebugTags(IDS_TAG_SDKDEBUGLEVEL, Common.IDS_TAG_SDKDEBUGLEVEL_DEFAULT_VALUE);
                    
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion //end of Methods
         #endregion //End of Public Methods
        
    }
   
}
