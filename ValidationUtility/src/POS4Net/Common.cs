/*
 * Renders raw scan bytes as readable text, reads device lists and per-device settings from two XML
 * files whose paths come from the registry through ModifyRegistry, and appends "@@"-separated
 * error reports to a timestamped log file. One file, found with getFilePathFromRegistry, holds
 * per-device Timeout, AutoDetect and AUX_PORT_ADDR tags plus the Debugger switch. The other, found
 * with ReadKeyForPOSDMConfigFile("Configuration"), lists service objects, their devices, logical
 * names and hardware paths. The device lookups first map a device type to a service-object name
 * with initializeSo and then match ServiceObject nodes against it. setDebugger fills the shared
 * debuggingEnabled flag, and appendLog writes nothing until that flag is true.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Configuration;




using ValidationUtilityMessageBox;

namespace POS4Net
{
    internal class Common
	{
        #region Messages
        public static readonly string ERR_GEN_EXCEPTION = "Error occurred, Data is in the Log File.";
        public static readonly string ERR_GEN_EXCEPTION_UNLOGGED = "Error occurred, Data is not in log file.";
        public static readonly string MSG_DEVICE_CLOSED_AUTOMATICALLY = "The Opened device will be closed automatically.";
        public static readonly string ERR_LOGGED = " Error logged in the log file.";
        public static readonly string ERR_LOGGED_UNLOGGED = " Error not logged in the log file.";
		public static readonly string MSG_EMPTY_TEXT = "";
		public static readonly string MSG_DEV_OPENING = "Opening the device...";
		public static readonly string MSG_DEV_CLAIMING = "Claiming the device...";
		public static readonly string MSG_DEV_RELEASEING ="Releasing the device...";
		public static readonly string MSG_DEV_CLOSING = "Closing the device...";
		public static readonly string MSG_DEV_PER_DIRECTIO = "Performing DirectIO...";
		public static readonly string MSG_HELP_FOUND="POS4NET Validation Utility help file does not exists.";
		public static readonly string MSG_DEV_CLOSED="Device closed successfully.";
		public static readonly string MSG_NO_DEV = "No Device Found";
		public static readonly string MSG_NO_DEV_SELECTED = "No Device Selected";
		public static readonly string MSG_UPDATE_FIRMWARE_PRG = "Update Firmware in progress.Please wait.";
		public static readonly string MSG_SET_DEVENABLE_AND_DATAEVENT_TRUE="Set Device Enable and Data Event Enable to true for reading data";
		public static readonly string MSG_SET_DEVENABLE_TRUE="Set Device Enable to true for reading data";
		public static readonly string MSG_SET_DATAEVENT_ENABLE_TRUE="Set Data Event Enable to true for reading data";
		public static readonly string MSG_DEVICE_NOT_OPENED_CLAIMED="Device not opened or claimed.";
		public static readonly string MSG_UNABLE_TOREAD_CONFIG_FILE = "Unable to read config file.";
		public static readonly string MSG_UNABLE_TOINSTANTIATE_DEV = "Unable to instantiate Device.";
		public static readonly string MSG_DO_YOU_WANT_TO_SYNC_SCANNER_DEV = "Do you want to synchronize all the scanner device properties ?";
		public static readonly string MSG_DO_YOU_WANT_TO_SYNC_SCALE_DEV = "Do you want to synchronize all the scale device properties ?";
		public static readonly string MSG_DEV_SYNC_PRG="Device Synchronization in Progress.Please wait..";
		public static readonly string MSG_CONFIG_FILE_NOT_FOUND="Configuration file not found,Try reinstalling or Use Configuration Utility.";
		public static readonly string MSG_CONFIG_FILE_NOT_ACESSIBLE="Configuration file not acessible,Check Config file.";
		public static readonly string MSG_TIMEOUT_NOT_INTEGER="The Timeout Specified is not an integer.";
		public static readonly string MSG_UNABLE_TO_WRITE_INLOGFILE="Unable to write in log file.";
		/// <summary>
		/// Paired with the _UNLOGGED field below, which holds the same text. getDeviceTypes and
		/// initializeSo throw this one when appendLog reports that the entry was written, and the
		/// other one when it was not.
		/// </summary>
		public static readonly string MSG_ERR_READING_CONFIG_FILE="Error in reading configuration file.";
		public static readonly string MSG_ERR_READING_CONFIG_FILE_UNLOGGED="Error in reading configuration file.";
		public static readonly string MSG_SUCESS="Successful";
		public static readonly string MSG_FAILURE="Failure";
		public static readonly string MSG_READ_DATA="Read the data with in ";
		public static readonly string MSG_SECONDS="Seconds";
		public static readonly string ERR_IMPORPER_FORMAT_DATA="The Data is not in proper format.";
		public static readonly string MSG_ENTER_FILE_PATH = "Enter file path here";
		public static readonly string MSG_ENTER_TEXT_HERE = "Enter text here";
		public static readonly string MSG_ENTER_STATISTICS_BUFFER = "Enter the statistics input buffer here.";
		public static readonly string MSG_CHOOSE_FIRMWARE_FILE = "Please Choose a firmware file";
		public static readonly string MSG_PLS_ENTER_FILENAME = "Please enter the file name.";
		public static readonly string MSG_PLS_SELECT_DEVICE_TYPE = "Please select the device type.";
		public static readonly string MSG_PLS_SELECT_DEVICE_NAME = "Please select the device name.";
		public static readonly string MSG_MANIFEST_FILE_NOT_LOADED = "The Manifest file could not be loaded.";
		public static readonly string MSG_DEVICE_CLOSED = "Device Closed";
		public static readonly string MSG_SEND_COMMAND_ARGUMEN_NULL = "Please Give a valid input";
		public static readonly string MSG_REGISTRY_KEY_MISSING="Registry Key For Configuration file is missing.";
		public static readonly string MSG_VALID_CLAIM_TIMEOUT="Please enter a timeout value to claim the device.";
		public static readonly string IDS_BUSY =  "  Busy  ";
		public static readonly string ERR_CONFIG_FILE_COURRPTED="Unable to read configuration file.Please re-install application";	
		public static readonly string MSG_RESULTCODE =" ,  ResultCode   : ";
		public static readonly string MSG_NO_DEV_EXISTS = "No device exist";
        public static readonly string MSG_CONFIG_FILE_CANNOT_CREATED = "Configuration file cannot be created.";
        #endregion
        
        //Config
        public static readonly string LOG_FILE_NAME = "ValidationLogD" + DateTime.Now.Day.ToString().PadLeft(2,'0') + "_" + DateTime.Now.Month.ToString().PadLeft(2,'0') + "_"+ DateTime.Now.Year.ToString()+ "T" + DateTime.Now.Hour.ToString().PadLeft(2,'0') + "_" + DateTime.Now.Minute.ToString().PadLeft(2,'0') + "_" + DateTime.Now.Second.ToString().PadLeft(2,'0') + ".txt";
		/// <summary>
		/// Private counterparts used by GetDeviceSettingFromXML and createDeviceTags; the other
		/// readers throw the public MSG_CONFIG_FILE_* texts instead.
		/// </summary>
		private const string IDS_CONFIG_FILE_NOT_FOUND = "Configuration file not found at the specified location";				
		private const string IDS_CONFIG_FILE_NOT_ACESSIBLE ="Unable to read the configuration File";				
		/// <summary>
		/// IDS_TAG_TIMEOUT and IDS_TAG_AUTODETECT name child elements of a matching ServiceObject
		/// in the settings file, which getDeviceTimeOutFromXML reads.
		/// </summary>
		private const string IDS_TAG_TIMEOUT="Timeout";
		private const string IDS_TAG_INFINITETIMEOUT="InfiniteTimeOut";		
		private const string IDS_TAG_GOODSCANCOUNT= "U_GOODSCANCOUNT";
		private const string IDS_TAG_NOREADCOUNT= "M_NOREADCOUNT";
		private const string IDS_TAG_SCANDATAOPT = "SCANDATAOPTION_01";
		private const string IDS_TAG_AUTODETECT = "AutoDetect";
		/// <summary>
		/// In the settings file a ServiceObject is matched on Type, on Name (the device's logical
		/// name) and on SoName. In the POSDM file, Name holds the service-object name itself, and
		/// LogicalName children carry the device name in their own Name attribute.
		/// </summary>
		private const string IDS_ATTRIBUTE_TYPE = "Type";
		private const string IDS_ATTRIBUTE_NAME = "Name";
		private const string IDS_ATTRIBUTE_SONAME = "SoName";
		private const string IDS_NODE_NAME_SERVICEOBJECT = "ServiceObject";
		/// <summary>
		/// setDebugger reads the first Debugger element and turns logging on only when the text of
		/// its Application child is exactly "1".
		/// </summary>
		public const string IDS_TAG_DEBUGGER = "Debugger";
		public const string IDS_TAG_APPLICATION = "Application";
		public static readonly string IDS_REGISTRY_KEY_FOR_LOGGING =  "Application";
		/// <summary>
		/// initializeSo returns these for "Scanner" and "Scale". Every device lookup compares
		/// ServiceObject attributes with them, so a change here must be matched in both XML files.
		/// </summary>
		public static readonly string SCANNER_SONAME = "HoneywellScannerSO";
		public static readonly string SCALE_SONAME = "HoneywellScaleSO";
		/// <summary>
		/// createDeviceTags stores "0" whenever it is given an empty value, so an empty tag value
		/// never reaches the file through that method.
		/// </summary>
		public const string IDS_TAG_AUX_PORT_ADDR_DEFAULT_VALUE = "";
		public const string IDS_TAG_AUX_PORT_ADDR = "AUX_PORT_ADDR";
		
		//Devices
		private static string AuxPortAddr;
		/// <summary>
		/// Starts false. Only setDebugger or the isDebuggingEnabled setter change it, and appendLog
		/// checks it before writing anything.
		/// </summary>
		private static bool debuggingEnabled;

		#region Message IDS

		//IDS for Messages
		public static readonly string MSG_2001="SUE_POWER_ONLINE";
		public static readonly string MSG_2002="SUE_POWER_OFF";
		public static readonly string MSG_2003="SUE_POWER_OFFLINE";
		public static readonly string MSG_2004="SUE_POWER_OFF_OFFLINE";
		public static readonly string MSG_2100="SUE_UF_PROGRESS";
		public static readonly string MSG_2200="SUE_UF_COMPLETE";
		public static readonly string MSG_2205="SUE_UF_COMPLETE_DEV_NOT_RESTORED";
		public static readonly string MSG_2201="SUE_UF_FAILED_DEV_OK";
		public static readonly string MSG_2202="SUE_UF_FAILED_DEV_UNRECOVERABLE";
		public static readonly string MSG_2203="SUE_UF_FAILED_DEV_NEEDS_FIRMWARE";
		public static readonly string MSG_2204="SUE_UF_FAILED_DEV_UNKNOWN";
		#endregion
		
		/// <summary>
		/// This property denotes the address of the Auxillary port address.
		/// This property is changed when there is a change in the address of the
		/// Auxillary port address.
		/// </summary>
		public static string StrAuxPortAddr
		{
			// Holds the AUX_PORT_ADDR value that GetDeviceSettingFromXML found before it replaced
			// that value. It is empty when the tag or the device entry was missing, and it is left
			// as it was when the settings file does not exist.
			get
			{
				return AuxPortAddr;
			}
			set
			{
				AuxPortAddr = value;
			}
		}

		/// <summary>
		/// Indicates whether errors are written to the log file.
		/// </summary>
		public static bool isDebuggingEnabled
		{
			// The flag is shared across the whole process, so a value set here stays until
			// setDebugger or another assignment changes it.
			get
			{
				return debuggingEnabled;
			}
			set
			{
				debuggingEnabled = value;
			}
		}

		/// <summary>
		/// This function is used to log Exceptions. This reads 
		//the DefaultLocation entry from the application configuration file 
		//and checks for the directory. If the Directory is not found it creates 
		//one and then creates the log file.
		/// </summary>
		/// <param name="ExceptionValue"></param>
		public static bool appendLog(string ExceptionValue)
		{
			// Returns true only when an entry was actually written, so callers can choose between
			// a logged and an unlogged message. With debugging off it returns false without
			// touching the disk.
			try
			{
				bool bLogCreation = false;

				if(isDebuggingEnabled)
				{
					string strLogFilePath = "";
					// When the DefaultLocation app setting is present, it names the log directory,
					// which is created if missing. Otherwise the log goes into the executable's
					// startup folder.
					if(ConfigurationSettings.AppSettings.Get("DefaultLocation") != null)
					{
						
						if(!Directory.Exists(ConfigurationSettings.AppSettings.Get("DefaultLocation")))
						{
							Directory.CreateDirectory(ConfigurationSettings.AppSettings.Get("DefaultLocation"));
						}
						// LOG_FILE_NAME is built once per process, at type initialization, in the
						// form ValidationLogDdd_MM_yyyyThh_mm_ss.txt with each field padded to two
						// digits (day 5 becomes "05"). Every entry of that run therefore goes into
						// the same file.
						strLogFilePath =  System.IO.Path.Combine(ConfigurationSettings.AppSettings.Get("DefaultLocation"),LOG_FILE_NAME);	
					}
					
					else
					{
						strLogFilePath =  System.IO.Path.Combine(Application.StartupPath,LOG_FILE_NAME);	
					}
				
					string strSeperator= "----------------------------------------------";
					// AppendText creates the file when it is absent and appends at its end
					// otherwise, so entries accumulate, each preceded by the separator line.
					using(StreamWriter fileStream = System.IO.File.AppendText(strLogFilePath))
					{
						//Seprator for previous entry and this entry
						fileStream.WriteLine(strSeperator);
						int number = 0;
						// The text is split on "@@". The first piece is the message and each later
						// piece is a numbered level, so "Bad value@@ Load @@ Common" writes
						// "Messsage : Bad value", "Hierarchy[Level 1]: Load " and "Hierarchy[Level
						// 2]: Common". Text without "@@" gives only the message line.
						foreach(string strMatch in System.Text.RegularExpressions.Regex.Split(ExceptionValue,"@@"))
						{
							if(number == 0)
								fileStream.WriteLine("Messsage : " + strMatch);
							else 
								fileStream.WriteLine("Hierarchy[Level " + number + "]:" +  strMatch);
							number++;
						}
						fileStream.WriteLine("Date&Time :" + DateTime.Now.ToString());
					}
					bLogCreation = true;
				}
				return bLogCreation;
			
			}
			catch (Exception FieldAccessError)
			{
				// Any failure while creating the directory or writing the file is shown to the
				// user in a message box together with the original text. The false result tells
				// the caller that the entry was not logged.
				ValidationMessageBox.ShowMsg(ExceptionValue + FieldAccessError.Message + MSG_UNABLE_TO_WRITE_INLOGFILE,"Validation Utility",ValidationMessageBoxButtons.OK,ValidationMessageBoxIcon.Error);
				return false;
			}
		}



		/// <summary>
		/// This function gets Device Types from devicsetting.config file
		/// </summary>
		/// <returns>All Device Types</returns>
		public static string[] getDeviceTypes()
		{
			// Splits the comma-separated DeviceTypes app setting, so "Scanner,Scale" yields two
			// entries. Parts are not trimmed, so a space after a comma stays at the start of the
			// next name. A missing setting makes ToString throw a NullReferenceException, which
			// the general handler logs and turns into the configuration-file message.
			string[] deviceTypes;
			try
			{
				deviceTypes= ConfigurationSettings.AppSettings["DeviceTypes"].ToString().Split(',');
				if(deviceTypes.Length > 0)
					return deviceTypes;
			}
			catch(ConfigurationException ExcConfig)
			{
				// Whether appendLog managed to write the entry decides which message text is
				// thrown. The "@@" markers become the hierarchy levels in the log.
				if(appendLog(ExcConfig.Message + ExcConfig.StackTrace + "@@ GetDeviceTypes @@ Common @@ Validation Utility"))
					throw new Exception(Common.MSG_ERR_READING_CONFIG_FILE);
				else
					throw new Exception(Common.MSG_ERR_READING_CONFIG_FILE_UNLOGGED);
			}
			catch(Exception ExcGeneral)
			{
				if(appendLog(ExcGeneral.Message + ExcGeneral.StackTrace + "@@ InitializeSo @@ Common @@ Validation Utility"))
					throw new Exception(Common.MSG_ERR_READING_CONFIG_FILE);
				else
					throw new Exception(Common.MSG_ERR_READING_CONFIG_FILE_UNLOGGED);
			}
		
			return null;
		}

        /// <summary>
        /// Delegates to getDeviceNameFromPOSDM and converts its exceptions into plain Exceptions
        /// with user-facing text. A missing file, an access problem and malformed XML each get
        /// their own message. Anything else keeps its message but loses its original type and stack
        /// trace.
        /// </summary>
        public static ArrayList getLogicalNamesFromXML(string devTypes)
        {
            try
            {
                return getDeviceNameFromPOSDM(devTypes);
            }
            catch (System.IO.FileNotFoundException FileNotFoundError)
            {
                throw new Exception(MSG_CONFIG_FILE_NOT_FOUND);
            }
            catch (FieldAccessException FieldAccessError)
            {
                throw new Exception(MSG_CONFIG_FILE_NOT_ACESSIBLE);
            }
            catch (System.Xml.XmlException XmlError)
            {
                throw new Exception(ERR_CONFIG_FILE_COURRPTED);
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

		/// <summary>
		/// This function gets the driver name w.r.t the specified Device type.
		/// </summary>
		/// <param name="Devicetypes"></param>
		/// <returns></returns>
		public static string initializeSo(string Devicetypes)
		{
			// Matching is exact and case-sensitive. Any other type, including null, reaches the
			// default branch and yields null, and the device lookups then compare that null
			// against ServiceObject attributes.
			try
			{
				switch(Devicetypes)
				{
					case "Scanner":
						return SCANNER_SONAME;
					case "Scale":
						return SCALE_SONAME;
					default:
						break;
				}
			}
			catch(ConfigurationException ExcConfig)
			{
				if(appendLog(ExcConfig.Message + ExcConfig.StackTrace + "@@ InitializeSo @@ Common @@ Validation Utility"))
					throw new Exception(Common.MSG_ERR_READING_CONFIG_FILE);
				else
					throw new Exception(Common.MSG_ERR_READING_CONFIG_FILE_UNLOGGED);
			}
			catch(Exception ExcGeneral)
			{
				if(appendLog(ExcGeneral.Message + ExcGeneral.StackTrace + "@@ InitializeSo @@ Common @@ Validation Utility"))
					throw new Exception(Common.MSG_ERR_READING_CONFIG_FILE);
				else
					throw new Exception(Common.MSG_ERR_READING_CONFIG_FILE_UNLOGGED);
			}

			return null;
		}

		/// <summary>
		/// This function gets the directio command code from the devicesettings.config file
		/// </summary>
		/// <returns></returns>
		public static int getDirectIOCommandCode(string command)
		{
			// Looks up the app setting named by command and parses it as a decimal integer, so
			// "16" returns 16 while a hex form such as "0x10" raises FormatException. A missing
			// key makes ToString throw, and that exception reaches the general handler. Every
			// failure leaves this method as an ApplicationException.
			try
			{
				return Convert.ToInt32(ConfigurationSettings.AppSettings[command].ToString());
			}
			catch(ConfigurationException ExcConfig)
			{
				throw new ApplicationException("Configuration Error" + ExcConfig.Message);
			}
			catch(FormatException ExcFormat)
			{
				throw new ApplicationException(ERR_IMPORPER_FORMAT_DATA + ExcFormat.Message);
			}

			catch(Exception ExcGeneral)
			{
				throw new ApplicationException(ExcGeneral.Message);
			}
		}

		/// <summary>
		/// This function gets the DeviceTimeout and AutoDetect information from the specified XML file for
		/// the specified device logical name.
		/// </summary>
		/// <param name="devicenames"></param>
		/// <param name="devicetypes"></param>
		/// <returns></returns>
		public static string getDeviceTimeOutFromXML(string devicenames, string devicetypes)
		{
			// Builds a "#"-joined string of the timeout, the AutoDetect value and the hardware
			// path, using "$$" for a missing part. With Timeout 5000, no AutoDetect element and
			// path COM3, the result is "5000#$$#COM3", and a missing Timeout element counts as
			// 10000. When no ServiceObject matches, the result is an empty string.
			string strFilePath = getFilePathFromRegistry();
			FileStream objFileStream = null;
			try
			{

                string strDeviceTimeout = "";
                // A null path from getFilePathFromRegistry also fails File.Exists, so a missing
                // registry value yields the same fixed default as a missing file.
                if (!File.Exists(strFilePath))
                {
                    return strDeviceTimeout = "10000#$$#$$";
                }
				using(objFileStream = Common.getReadOnlyFileStream(strFilePath))
				{
					StringBuilder strOutputData = new StringBuilder();
            
					// The hardware path is read from the POSDM file before the settings file is
					// parsed. A missing POSDM file therefore ends the call with
					// MSG_CONFIG_FILE_NOT_FOUND even when the settings file is fine. That lookup
					// returns "HID1" for an empty or HID path.
					string strDeviceCOMPORT = getDeviceHardwarePathFromPOSDM(devicetypes,devicenames);
					XmlDocument XMLDoc = new XmlDocument();
					// A null resolver stops the loader from fetching external DTDs or entities
					// that the file references.
					XMLDoc.XmlResolver = null;
					XMLDoc.Load(objFileStream);
					//Selecting the ServiceObject
					string strDeviceSO = Common.initializeSo(devicetypes);
					XmlNodeList ServiceObjectList = XMLDoc.SelectNodes("//ServiceObject");
					foreach(XmlNode objServiceNode in ServiceObjectList)
					{
						// All three attributes must equal the arguments and the service-object
						// name exactly, and only the first such node is used. A node without one
						// of these attributes makes the indexer return null, so the .Value access
						// throws.
						if(objServiceNode.Attributes[IDS_ATTRIBUTE_TYPE].Value == devicetypes 
							&& objServiceNode.Attributes[IDS_ATTRIBUTE_NAME].Value == devicenames
							&& objServiceNode.Attributes[IDS_ATTRIBUTE_SONAME].Value== strDeviceSO)
						{
							if(objServiceNode[Common.IDS_TAG_TIMEOUT] == null)
							{
								strDeviceTimeout = "10000";
							}
							else
							{
								strDeviceTimeout = objServiceNode[Common.IDS_TAG_TIMEOUT].InnerText;
							}
							if(objServiceNode[Common.IDS_TAG_AUTODETECT] == null)
							{
								strDeviceTimeout +=  "#$$";
							}
							else
							{
								strDeviceTimeout +="#" + objServiceNode[Common.IDS_TAG_AUTODETECT].InnerText;
							}

							if(strDeviceCOMPORT == "")
							{
								strDeviceTimeout +="#$$";
								break;
							}

							strDeviceTimeout += "#" + strDeviceCOMPORT;

							break;
						}
					}

					return strDeviceTimeout;
				}
    
			}
			catch(System.IO.FileNotFoundException FileNotFoundError)
			{
				throw new Exception(MSG_CONFIG_FILE_NOT_FOUND);
			}
            catch (FieldAccessException)
			{
				throw new Exception(MSG_CONFIG_FILE_NOT_ACESSIBLE);
			}
			catch(System.Xml.XmlException XmlError)
			{
				throw new Exception(ERR_CONFIG_FILE_COURRPTED);
			}
			catch(Exception err)
			{
				throw new Exception(err.Message);
			}
			finally
			{
				if(objFileStream != null)
				{
					objFileStream.Close();
				}
			}
 

		}

		/// <summary>
		/// This function is used to get the value of the registry "ConfigFilePath" 
		/// </summary>
		/// <returns></returns>
		public static string getFilePathFromRegistry()
		{
			// Any failure, including a missing value, is swallowed and reported as null. Callers
			// detect both cases through File.Exists or through a later load failure.
			try
			{
				ModifyRegistry regMgr = new ModifyRegistry();
				string strRegKeyValue = regMgr.Read("HoneywellConfig");
				if(strRegKeyValue == null)
				{
					throw new Exception(MSG_REGISTRY_KEY_MISSING);
				}
				return strRegKeyValue;
			}
			catch(Exception Error)
			{
				return null;
			}
			
		}

		/// <summary>
		/// This function is used to get the scan data value.
		/// </summary>
		/// <param name="barcode"></param>
		/// <returns></returns>
		public static string getScandataValue(byte[] barcode)
		{
			// Control bytes 0 to 31 become bracketed names. Byte 9 and every byte from 32 up are
			// cast straight to a char, so bytes above 127 appear as Latin-1 characters. For {0x41,
			// 13, 10} the result is "A[CR][LF]", then a newline, then the closing "\r\n".
			try
			{
				string strScanData = "";
				// Set by a CR and cleared only by a later LF. An LF anywhere after a CR, not only
				// directly after it, therefore adds a real line break after "[LF]", while an LF
				// with no earlier CR adds none.
				bool pendingCR = false;
				for (int count=0;count<barcode.Length;count++)
				{
					switch(barcode[count])
					{
						case 0: 
							strScanData +="[NUL]";
							break;
						case 1: 
							strScanData +="[SOH]";
							break;
						case 2:
							strScanData +="[STX]";
							break;
						case 3:
							strScanData +="[ETX]";
							break;
						case 4:
							strScanData +="[EOT]";
							break;
						case 5:
							strScanData +="[ENQ]";
							break;
						case 6:
							strScanData +="[ACK]";
							break;
						case 7:
							strScanData +="[BEL]";
							break;
						case 8:
							strScanData +="[BS]";
							break;
						case 10:
							strScanData +="[LF]";
							if(pendingCR)
							{
								strScanData += "\n";
								pendingCR = false;
							}
							break;
						case 11:
							strScanData +="[VT]";
							break;
						case 12:
							strScanData +="[FF]";
							break;
						case 13:
							strScanData +="[CR]";
							pendingCR=true;
							break;
						case 14:
							strScanData +="[SO]";
							break;
						case 15:
							strScanData +="[SI]";
							break;
						case 16:
							strScanData +="[DLF]";
							break;
						case 17:
							strScanData +="[DC1]";
							break;
						case 18:
							strScanData +="[DC2]";
							break;
						case 19:
							strScanData +="[DC3]";
							break;
						case 20:
							strScanData +="[DC4]";
							break;
						case 21:
							strScanData +="[NAK]";
							break;
						case 22:
							strScanData +="[SYN]";
							break;
						case 23:
							strScanData +="[ETB]";
							break;
						case 24:
							strScanData +="[CAN]";
							break;
						case 25:
							strScanData +="[EM]";
							break;
						case 26:
							strScanData +="[SUB]";
							break;
						case 27:
							strScanData +="[ESC]";
							break;
						case 28:
							strScanData +="[FS]";
							break;
						case 29:
							strScanData +="[GS]";
							break;
						case 30:
							strScanData +="[RS]";
							break;
						case 31:
							strScanData +="[US]";
							break;

						default:
							strScanData += (char)barcode[count];
							break;
					}
				}
				// Every result ends with CRLF, so an empty array returns just "\r\n".
				strScanData += "\r\n";
				return strScanData;
			}
			catch(Exception Error)
			{
				// A null array throws on Length, and that failure is reported as null rather than
				// as an exception.
				return null;
			}

		}

		/// <summary>
		/// This function is used to get the scan data value.
		/// </summary>
		/// <param name="barcode"></param>
		/// <returns></returns>
		public static string getScanDataLabelValue(byte[] barcode,bool decodedata)
		{
			// Uses the same byte table as getScandataValue but adds no trailing CRLF. With
			// decodedata false it ignores the bytes and returns a single space. An empty array
			// with decodedata true returns an empty string, and a null array returns null.
			try
			{
				if(decodedata)
				{
					string strScanData = "";
					bool pendingCR = false;
					for (int count=0;count<barcode.Length;count++)
					{
						switch(barcode[count])
						{
							case 0: 
								strScanData +="[NUL]";
								break;
							case 1: 
								strScanData +="[SOH]";
								break;
							case 2:
								strScanData +="[STX]";
								break;
							case 3:
								strScanData +="[ETX]";
								break;
							case 4:
								strScanData +="[EOT]";
								break;
							case 5:
								strScanData +="[ENQ]";
								break;
							case 6:
								strScanData +="[ACK]";
								break;
							case 7:
								strScanData +="[BEL]";
								break;
							case 8:
								strScanData +="[BS]";
								break;
							case 10:
								strScanData +="[LF]";
								if(pendingCR)
								{
									strScanData += "\n";
									pendingCR = false;
								}
								break;
							case 11:
								strScanData +="[VT]";
								break;
							case 12:
								strScanData +="[FF]";
								break;
							case 13:
								strScanData +="[CR]";
								pendingCR=true;
								break;
							case 14:
								strScanData +="[SO]";
								break;
							case 15:
								strScanData +="[SI]";
								break;
							case 16:
								strScanData +="[DLF]";
								break;
							case 17:
								strScanData +="[DC1]";
								break;
							case 18:
								strScanData +="[DC2]";
								break;
							case 19:
								strScanData +="[DC3]";
								break;
							case 20:
								strScanData +="[DC4]";
								break;
							case 21:
								strScanData +="[NAK]";
								break;
							case 22:
								strScanData +="[SYN]";
								break;
							case 23:
								strScanData +="[ETB]";
								break;
							case 24:
								strScanData +="[CAN]";
								break;
							case 25:
								strScanData +="[EM]";
								break;
							case 26:
								strScanData +="[SUB]";
								break;
							case 27:
								strScanData +="[ESC]";
								break;
							case 28:
								strScanData +="[FS]";
								break;
							case 29:
								strScanData +="[GS]";
								break;
							case 30:
								strScanData +="[RS]";
								break;
							case 31:
								strScanData +="[US]";
								break;

							default:
								strScanData += (char)barcode[count];
								break;
						}
					}
					return strScanData;
				}
				else
				{
					return " ";
				}
			}
			catch(Exception Error)
			{
				return null;
			}

		}

		/// <summary>
		/// This function returns all the device node names specifed in the specified device type from the POS Diag Manager.
		/// </summary>
		/// <param name="deviceType"></param>
		/// <returns></returns>
		public static ArrayList getDeviceNameFromPOSDM(string deviceType)
		{
			// Collects the Name attribute of every LogicalName element under every device of each
			// ServiceObject whose Name is the service-object name for deviceType and whose Type
			// equals deviceType. Duplicates are kept, in file order.
			FileStream objFileStream = null;
			try
			{
			
				
				ArrayList deviceName = new ArrayList(); 
				
				ModifyRegistry objModifyRegistry = new ModifyRegistry();
				string strDeviceFilePath = objModifyRegistry.ReadKeyForPOSDMConfigFile("Configuration");
				

				if(strDeviceFilePath == null)
				{
					// A missing registry value is an error, but a path that points to no file
					// gives an empty list rather than an exception.
					throw new Exception(Common.MSG_REGISTRY_KEY_MISSING);
				}

				if(!File.Exists(strDeviceFilePath))
				{
					return deviceName;
				}
				
				objFileStream = getReadOnlyFileStream(strDeviceFilePath);
				
				XmlDocument XMLDoc = new XmlDocument();
				XMLDoc.XmlResolver = null;
				XMLDoc.Load(objFileStream);
				// An unrecognized type yields a null service-object name, which no attribute value
				// equals, so the list stays empty.
				string strDeviceSO = Common.initializeSo(deviceType);
				XmlNodeList ServiceObjectList = XMLDoc.SelectNodes("//ServiceObject");
				//Getting so node
				foreach(XmlNode objServiceNode in ServiceObjectList)
				{
					if(objServiceNode.Attributes[IDS_ATTRIBUTE_NAME].Value == strDeviceSO 
						&& objServiceNode.Attributes[IDS_ATTRIBUTE_TYPE].Value== deviceType)
					{
						//Get all the device nodes of that so
						XmlNodeList lstDeviceNodeList = objServiceNode.ChildNodes;
						// Only grandchildren are searched, so a LogicalName element must sit
						// directly inside a device element of the ServiceObject.
						foreach(XmlNode objDeviceNode in lstDeviceNodeList)
						{
							XmlNodeList lstDeviceChildNodes = objDeviceNode.ChildNodes;
							foreach(XmlNode objDevicechildNode in lstDeviceChildNodes)
							{
								if(objDevicechildNode.Name == "LogicalName")
								{
									deviceName.Add(objDevicechildNode.Attributes[IDS_ATTRIBUTE_NAME].Value);
								}
							}
						}
					}
				}
				return deviceName;
				
			}
			catch(Exception errorMessage)
			{
				// Rethrowing the same object keeps the exception type that
				// getLogicalNamesFromXML's handlers switch on, but it resets the stack trace.
				throw errorMessage;
			}
			finally
			{
				// Runs on every path, including the early return for a missing file, where no
				// stream was opened and the reference is still null.
				if(objFileStream != null)
				{
					objFileStream.Close();
				}
			}
		}

         /// <summary>
		/// This function is used to get the COMPORT of the specified device
		/// </summary>
		/// <param name="deviceType"></param>
		/// <param name="deviceName"></param>
		public static string getDeviceHardwarePathFromPOSDM(string deviceType,string deviceName)
        {
            // Searches the first ServiceObject that matches the type and its service-object name,
            // and returns the HardwarePath of the device whose LogicalName matches deviceName. An
            // empty result or any path containing "HID" collapses to "HID1": "COM3" comes back
            // unchanged, while "HID\Device" or no match at all both return "HID1".
            FileStream objFileStream = null;
			try
			{
				string strDevicePath = "";
				ModifyRegistry objModifyRegistry = new ModifyRegistry();
				string strDeviceFilePath = objModifyRegistry.ReadKeyForPOSDMConfigFile("Configuration");
				if(strDeviceFilePath == null)
				{
					throw new Exception(Common.MSG_REGISTRY_KEY_MISSING);
				}
				// Unlike getDeviceNameFromPOSDM, this method does not check File.Exists first. A
				// missing file therefore raises FileNotFoundException from getReadOnlyFileStream,
				// and that exception propagates to the caller.
				objFileStream = getReadOnlyFileStream(strDeviceFilePath);
				
				XmlDocument XMLDoc = new XmlDocument();
				XMLDoc.XmlResolver = null;
				XMLDoc.Load(objFileStream);
				string strDeviceSO = Common.initializeSo(deviceType);
				XmlNodeList ServiceObjectList = XMLDoc.SelectNodes("//ServiceObject");
				//Getting so node
				foreach(XmlNode objServiceNode in ServiceObjectList)
				{
					if(objServiceNode.Attributes[IDS_ATTRIBUTE_NAME].Value == strDeviceSO 
						&& objServiceNode.Attributes[IDS_ATTRIBUTE_TYPE].Value== deviceType)
					{
						//Get all the device nodes of that so
						XmlNodeList lstDeviceNodeList = objServiceNode.ChildNodes;
						foreach(XmlNode objDeviceNode in lstDeviceNodeList)
						{
							XmlNodeList lstDeviceChildNodes = objDeviceNode.ChildNodes;
							foreach(XmlNode objDevicechildNode in lstDeviceChildNodes)
							{
								if(objDevicechildNode.Name == "LogicalName" && objDevicechildNode.Attributes[IDS_ATTRIBUTE_NAME].Value == deviceName)
								{
									// ParentNode is the device element that holds the LogicalName.
									// A device without a HardwarePath attribute makes the indexer
									// return null, so the .Value access throws.
									strDevicePath = objDevicechildNode.ParentNode.Attributes["HardwarePath"].Value;
								    // This break leaves only the LogicalName loop. The scan
								    // continues over the remaining devices, and a later device
								    // with the same logical name overwrites the path.
								    break;
                                }
							}
						}

                        // Only the first matching ServiceObject is searched, whether or not the
                        // device was found in it.
                        break;
					}
				}
				// Contains is case-sensitive, so a path such as "hid\dev" is returned unchanged
				// instead of becoming "HID1".
				if(strDevicePath.Contains("HID") || strDevicePath == "")
				{
					return "HID1";
				}
				else
				{
					return strDevicePath;				
				}
				
				
			}
			catch(Exception err)
			{
				throw err;
			}
			finally
			{
				if(objFileStream != null)
				{
					objFileStream.Close();
				}
			}
        }

		/// <summary>
		/// This function creates the XML file used to get the device timeout and the delay time for the POSDM.
		/// </summary>
		/// <returns></returns>
		public static bool createXMLFileForPOSDM()
		{
			// Writes the POSDM file as an empty PointOfServiceConfig root with Version 1.0, which
			// getDeviceNameFromPOSDM then reads as having no devices. A null path from the
			// registry makes the FileStream constructor throw ArgumentNullException, which reaches
			// the general handler.
			try
			{
				ModifyRegistry objModifyRegistry = new ModifyRegistry();
				string pathofconfigfile = objModifyRegistry.ReadKeyForPOSDMConfigFile("Configuration");

				// FileMode.Create truncates an existing file, so any devices already configured in
				// it are lost.
				FileStream fs = new FileStream(pathofconfigfile,FileMode.Create);
				StreamWriter w = new StreamWriter(fs);
				w.Write("<PointOfServiceConfig Version=\"1.0\">");
				w.Write(Environment.NewLine);
				w.Write("</PointOfServiceConfig>");
				// Closing the writer flushes its buffered text into the stream, so the content
				// reaches the file before the method returns true.
				w.Close();
				fs.Close();
				return true;
			}
			catch (FileNotFoundException FileNotFoundError)
			{
				throw new Exception(MSG_CONFIG_FILE_CANNOT_CREATED);
			}
			catch (FieldAccessException FieldAccessError)
			{
				throw new Exception(MSG_CONFIG_FILE_CANNOT_CREATED);
			}
			catch (System.Xml.XmlException XmlError)
			{
				throw new Exception(ERR_CONFIG_FILE_COURRPTED);
			}
			catch(Exception err)
			{
				throw new Exception(err.Message);
			}
		
		}

		/// <summary>
		/// Returns the file stream for the specified file in read only mode.
		/// </summary>
		/// <param name="strFilePath"></param>
		/// <returns></returns>
		public static FileStream getReadOnlyFileStream(string strFilePath)
		{
			// FileMode.Open raises FileNotFoundException for a missing file, and callers map that
			// to MSG_CONFIG_FILE_NOT_FOUND. The caller owns the returned stream and must close it.
			try
			{
				return new FileStream(strFilePath,FileMode.Open,FileAccess.Read);
			}
			catch(Exception err)
			{
				throw err;
			}


		}

		/// <summary>
		/// Sets debug mode if the debugger is enabled in the configuration file
		/// </summary>
		public static void setDebugger()
		{
			// Must run before logging is expected, because appendLog writes nothing while the flag
			// is false. Every failure path, from a missing file to malformed XML, leaves logging
			// off instead of throwing.
			try
			{
				string strFilePath = getFilePathFromRegistry();
				if(!File.Exists(strFilePath))
				{
					isDebuggingEnabled = false;
                    return;
				}
				XmlDocument XMLDoc = new XmlDocument();
				XMLDoc.XmlResolver = null;
				XMLDoc.Load(strFilePath);
				// The //Debugger query finds the first Debugger element at any depth. Its
				// Application child must contain exactly "1", so " 1" or "true" keeps logging off.
				XmlNode objDebugNode = XMLDoc.SelectSingleNode("//Debugger");
				if(objDebugNode != null)
				{
					if(objDebugNode[Common.IDS_TAG_APPLICATION] != null)
					{
						if(objDebugNode[Common.IDS_TAG_APPLICATION].InnerText == "1")
						{
							isDebuggingEnabled = true;
						}
						else
						{
							isDebuggingEnabled = false;
						}
					
					}
					else
					{
						isDebuggingEnabled = false;
					}
				}
				else
				{
					isDebuggingEnabled = false;
				}
			}
			catch(Exception errorMsg)
			{
				isDebuggingEnabled = false;
			}
		}

		#region Settings

		/// <summary>
		/// Returns the setting value of the device for the output control. 
		/// There are some devices which have the aux data source enabled by default so added this function.
		/// </summary>
		/// <param name="devicenames"></param>
		/// <param name="devicetypes"></param>
		/// <param name="port"></param>
		/// <param name="bWrite"></param>
		/// <returns></returns>
		public static string GetDeviceSettingFromXML(string devicenames, string devicetypes,string port,bool bWrite)
		{
			// Returns the current AUX_PORT_ADDR of the matching device in the settings file and
			// replaces it with port. For stored "1", port "2" and bWrite true, it returns "1",
			// sets StrAuxPortAddr to "1" and saves the file with "2"; with bWrite false the change
			// is discarded with the in-memory document. A missing file returns null, and no
			// matching entry returns an empty string and clears StrAuxPortAddr.
			try
			{
				string strFilePath = getFilePathFromRegistry();
				if(!File.Exists(strFilePath))
				{
					return null;
				}
				
				string strDeviceTimeout = "";
				XmlDocument XMLDoc = new XmlDocument();
				XMLDoc.XmlResolver = null;
				XMLDoc.Load(strFilePath);
				//Selecting the ServiceObject
				//Getting so name first
				string strDeviceSO = Common.initializeSo(devicetypes);
				XmlNodeList ServiceObjectList = XMLDoc.SelectNodes("//ServiceObject");
				foreach(XmlNode objServiceNode in ServiceObjectList)
				{
					// Type and SoName are compared case-insensitively after trimming, and Name is
					// compared case-insensitively without trimming. An unknown device type leaves
					// strDeviceSO null, so Trim throws once a node's Type and Name match, and the
					// caller receives a plain Exception.
					if(objServiceNode.Attributes[IDS_ATTRIBUTE_TYPE].Value.ToUpper().Trim() == devicetypes.ToUpper().Trim() 
						&& objServiceNode.Attributes[IDS_ATTRIBUTE_NAME].Value.ToUpper() == devicenames.ToUpper()
						&& objServiceNode.Attributes[IDS_ATTRIBUTE_SONAME].Value.ToUpper().Trim() == strDeviceSO.Trim().ToUpper())
					{

						if(objServiceNode[Common.IDS_TAG_AUX_PORT_ADDR] != null)
						{
							strDeviceTimeout += objServiceNode[Common.IDS_TAG_AUX_PORT_ADDR].InnerText;
							StrAuxPortAddr = objServiceNode[Common.IDS_TAG_AUX_PORT_ADDR].InnerText;
							// The old value is copied to StrAuxPortAddr before the node is
							// overwritten. The comparison therefore decides whether saving is
							// needed, and callers still see the previous address.
							objServiceNode[Common.IDS_TAG_AUX_PORT_ADDR].InnerText = port;
							if(StrAuxPortAddr != port)
							{
								if(bWrite)
								{
									XMLDoc.Save(strFilePath);
								}
							}
						}
						else
						{
							strDeviceTimeout += "";
							StrAuxPortAddr = "";
							// When the tag is absent, createDeviceTags reloads the file and writes
							// the tag with port, or "0" for an empty port, straight to disk
							// whatever bWrite says. This call then returns an empty string.
							createDeviceTags(devicenames,devicetypes,Common.IDS_TAG_AUX_PORT_ADDR,port);
						}
					
						return strDeviceTimeout;
					}
				}
				if(strDeviceTimeout == "")
				{
					strDeviceTimeout = "";
					StrAuxPortAddr = "";
				}
				return strDeviceTimeout;
			}
			catch (FileNotFoundException FileNotFoundError)
			{
				throw new Exception(IDS_CONFIG_FILE_NOT_FOUND);
			}
			catch (FieldAccessException FieldAccessError)
			{
				throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
			}
			catch(System.Xml.XmlException XmlError)
			{
				// XML errors pass on their own message here, whereas the other readers replace it
				// with ERR_CONFIG_FILE_COURRPTED.
				throw new Exception(XmlError.Message);
			}
			catch(Exception err)
			{
				throw new Exception(err.Message);
			}

		}


		/// <summary>
		/// Creates the tag for the specified device node in the specified file.
		/// </summary>
		/// <param name="devicenames"></param>
		/// <param name="devicetypes"></param>
		/// <param name="tagname"></param>
		/// <param name="tagvalue"></param>
		public static void createDeviceTags(string devicenames,string devicetypes,string tagname,string tagvalue)
		{
			// Appends tagname with tagvalue as the last child of the first matching ServiceObject
			// in the settings file and rewrites the file. A child with that name, compared
			// case-insensitively, leaves the file untouched. An empty value is stored as "0", so
			// ("Dev1", "Scanner", "AUX_PORT_ADDR", "") adds an AUX_PORT_ADDR element containing 0.
			try
			{
				string strFilePath = getFilePathFromRegistry();

				XmlDocument XMLDoc = new XmlDocument();
				XMLDoc.XmlResolver = null;
				XMLDoc.Load(strFilePath);
				//Selecting the ServiceObject
				string strDeviceSO = Common.initializeSo(devicetypes);
				XmlNodeList ServiceObjectList = XMLDoc.SelectNodes("//ServiceObject");
				// The flag is not reset for each node. After the first matching ServiceObject,
				// whether the tag was found there or added, later matches get nothing.
				bool blTagCreated =false;
				foreach(XmlNode objServiceNode in ServiceObjectList)
				{
					if(objServiceNode.Attributes[IDS_ATTRIBUTE_TYPE].Value.Trim().ToUpper() == devicetypes.Trim().ToUpper() 
						&& objServiceNode.Attributes[IDS_ATTRIBUTE_NAME].Value.ToUpper() == devicenames.ToUpper()
						&& objServiceNode.Attributes[IDS_ATTRIBUTE_SONAME].Value.Trim().ToUpper() == strDeviceSO.Trim().ToUpper())
					{

						foreach(XmlNode node in objServiceNode.ChildNodes)
						{
							if(node.Name.ToUpper() == tagname.ToUpper())
							{
								blTagCreated = true;
								break;
							}
						}
						if(!blTagCreated)
						{
							blTagCreated = true;
							if(tagvalue == "")
							{
								tagvalue = "0";
							}

							XmlDocumentFragment xmlFragment = XMLDoc.CreateDocumentFragment();
							// The element is built from markup text, so tagname must be a valid
							// element name and tagvalue must not contain characters such as '<' or
							// a bare '&'. Otherwise setting InnerXml throws XmlException, and that
							// is rethrown with its own message.
							xmlFragment.InnerXml = "<" + tagname + ">"+ tagvalue + "</" + tagname + ">";
				
							XmlNode rootNode = objServiceNode; 
							rootNode.InsertAfter(xmlFragment, objServiceNode.LastChild); 

							XMLDoc.PreserveWhitespace = true;
							// The writer recreates the file and writes the whole document back as
							// UTF-16, whereas GetDeviceSettingFromXML saves through
							// XmlDocument.Save.
							XmlTextWriter tw = new XmlTextWriter(strFilePath,  System.Text.Encoding.Unicode); 
							XMLDoc.WriteTo(tw);
							// Closing the writer flushes the remaining output and releases the
							// file, so later loads see the complete document.
							tw.Close();
							break;

						}

					}
				}
				
			}
			catch (FileNotFoundException FileNotFoundError)
			{
				throw new Exception(IDS_CONFIG_FILE_NOT_FOUND);
			}
			catch (FieldAccessException FieldAccessError)
			{
				throw new Exception(IDS_CONFIG_FILE_NOT_ACESSIBLE);
			}
			catch(System.Xml.XmlException XmlError)
			{
				throw new Exception(XmlError.Message);
			}
			catch(Exception err)
			{
				throw new Exception(err.Message);
			}
		

		}

		#endregion

	}
}
