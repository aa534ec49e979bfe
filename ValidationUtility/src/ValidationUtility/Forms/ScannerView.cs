/*
 * A user control that exercises a POS for .NET scanner: it sets DecodeData and reads ScanData,
 * ScanDataLabel and ScanDataType. Each button handler fetches the shared scanner from
 * AdvanceView.objScanner when clicked and throws a Closed PosControlException if that is null, so
 * device state always follows what AdvanceView has opened. Results go to this control's own text
 * boxes and are also prepended to the parent AdvanceView's txtOutput, so the newest entry sits at
 * the top. The AdvanceView.IsLoadingForFirstTime flag makes the first write empty that log before
 * adding to it. The constructor also sets the thread culture from the current region.
 */
using Microsoft.PointOfService;
using POS4Net;
using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ValidationUtilityMessageBox;

namespace ValidationUtility.Forms
{
    public partial class Scanner : UserControl
    {

        /// <summary>
        /// Holds a copy of AdvanceView.objScanner, taken again at the start of every click handler.
        /// Nothing in this control opens, claims or closes the device.
        /// </summary>
        private Microsoft.PointOfService.Scanner objScanner = null;
        /// <summary>
        /// Set by GetRegionInfo. Every branch there loads the same resource base name, and only the
        /// culture differs.
        /// </summary>
        public ResourceManager objResManScanner;

        /// <summary>
        /// Builds the controls, defaults the DecodeData choice, then applies the region's culture
        /// to the thread that constructs the control.
        /// </summary>
        public Scanner()
        {
            InitializeComponent();
            // The designer adds the items in the order "True", "False", so index 1 makes the
            // dropdown start on "False".
            cbDecodeData.SelectedIndex = 1;
            RegionInfo myRI1 = RegionInfo.CurrentRegion;
            // EnglishName gives a value such as "United States", which is the key GetRegionInfo
            // switches on.
            string r = myRI1.EnglishName;
            GetRegionInfo(r);
        }

        /// <summary>
        /// Maps a region's English name to a culture and assigns it to both CurrentCulture and
        /// CurrentUICulture of the calling thread, so number and date formatting on that thread
        /// follow it. Any name other than the two listed falls to en-US.
        /// </summary>
        public void GetRegionInfo(string region)
        {
            try
            {

                switch (region)
                {
                    case "United States":
                        {
                            var culture = new CultureInfo("en-US");
                            Thread.CurrentThread.CurrentCulture = culture;
                            Thread.CurrentThread.CurrentUICulture = culture;
                            // The resource assembly is located through BasicView's type, so
                            // resources resolve from whichever assembly contains BasicView.
                            objResManScanner = new ResourceManager("ValidationUtility.ResxFiles.EnglishResource", typeof(BasicView).Assembly);
                        }
                        break;

                    case "People's Republic of China":
                        {
                            // A ResourceManager lookup with no explicit culture uses
                            // CurrentUICulture, so zh-CN satellite resources are picked up if the
                            // assembly provides them. Otherwise it falls back to the base
                            // resources.
                            var culture = new CultureInfo("zh-CN");
                            Thread.CurrentThread.CurrentCulture = culture;
                            Thread.CurrentThread.CurrentUICulture = culture;
                            objResManScanner = new ResourceManager("ValidationUtility.ResxFiles.EnglishResource", typeof(BasicView).Assembly);
                        }
                        break;
                    default:
                        {
                            var culture = new CultureInfo("en-US");
                            Thread.CurrentThread.CurrentCulture = culture;
                            Thread.CurrentThread.CurrentUICulture = culture;
                            objResManScanner = new ResourceManager("ValidationUtility.ResxFiles.EnglishResource", typeof(BasicView).Assembly);
                        }
                        break;
                }
            }
            catch (Exception e1)
            {
                // appendLog's boolean result only chooses which suffix the message box shows. The
                // user sees an error either way, and the culture stays unchanged.
                if (Common.appendLog(e1.Message + "@@ GetRegionInfo @@ Scanner @@ AdvanceView"))
                {
                    ValidationMessageBox.ShowMsg (e1.Message + Common.ERR_GEN_EXCEPTION, "POS4NET Validation Utility ",
                                                                                        ValidationMessageBoxButtons.OK, ValidationMessageBoxIcon.Error);
                }
                else
                {
                    ValidationMessageBox.ShowMsg (e1.Message + Common.ERR_GEN_EXCEPTION_UNLOGGED, "POS4NET Validation Utility ",
                                                                                        ValidationMessageBoxButtons.OK, ValidationMessageBoxIcon.Error);
                }
            }


        }

        

        public void LoadFieldsForScanner()
        {

        }
        #region "DeviceTree Sub controls"
        /// <summary>
        /// sets the DecodeData of selected device
        /// Sets whether the application will receive data from the bar code reader or not.
        /// Value Meaning
        /// true the reader will use the DataOccurred event to send data back to the application.
        /// false The application will not be sent scan data events.
        /// </summary>
        private void btDecodeData_Click(object sender, EventArgs e)
        {
            // Every outcome, success or failure, is written to the top of AdvanceView's txtOutput.
            // Failures are never rethrown.
            try
            {
                // Read fresh on each click so a device opened or closed in AdvanceView since the
                // last click is seen here.
                objScanner = AdvanceView.objScanner;
                if (objScanner == null)
                {
                    // Thrown deliberately so the missing-device case goes through the
                    // PosControlException handler below and is logged with ErrorCode Closed.
                    throw new PosControlException(Common.MSG_DEVICE_CLOSED, ErrorCode.Closed);
                }

                // Index 0 is "True" and 1 is "False", matching the designer's item order. Any
                // other index changes nothing and writes nothing.
                switch (cbDecodeData.SelectedIndex)
                {
                    case 0:
                        objScanner.DecodeData = true;
                        // On the first write, the initial contents of txtOutput are cleared and
                        // the flag is reset, so later writes only prepend.
                        if (AdvanceView.IsLoadingForFirstTime)
                        {
                            ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "";
                            AdvanceView.IsLoadingForFirstTime = false;
                        }
                        ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "Set DecodeData:  True" + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
                        break;

                    case 1:
                        objScanner.DecodeData = false;
                        if (AdvanceView.IsLoadingForFirstTime)
                        {
                            ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "";
                            AdvanceView.IsLoadingForFirstTime = false;
                        }
                        ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "Set DecodeData:  False" + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
                        break;
                }
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                // Reached by the deliberate Closed throw or by a PosControlException from the
                // DecodeData setter. The line logged uses the combo text, such as "True", plus the
                // device's ErrorCode.
                if (AdvanceView.IsLoadingForFirstTime)
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "";
                    AdvanceView.IsLoadingForFirstTime = false;
                }
                ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "Set DecodeData:  " + cbDecodeData.Text.Trim() + Common.MSG_RESULTCODE + ex.ErrorCode + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
            }
            catch (System.NullReferenceException)
            {
                // Any NullReferenceException in the try block is reported with the same "not
                // claimed or opened" text, whatever was actually null.
                if (AdvanceView.IsLoadingForFirstTime)
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "";
                    AdvanceView.IsLoadingForFirstTime = false;
                }
                ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "Set DecodeData:  Device not Claimed or Opened" + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
            }

            catch (Exception ex)
            {
                // For any other exception, the message and stack trace go to the log, and the
                // constant shown in txtOutput tells whether that log write succeeded.
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ GetRegionInfo @@ Scanner"))
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "Set DecodeData: " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
                }
                else
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "Set DecodeData: " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
                }
            }
        }

        /// <summary>
        /// gets the ScanData from the selected device
        /// Gets the raw scan data returned by the bar code reader as a byte array.
        /// Value              Meaning
        /// Byte[]           A byte array containing the raw scan data.
        /// This String object represents the data received from the barcode reader. This data is encoded according to the DeviceCharacterSet property setting.
        /// </summary>
        private void btScanData_Click(object sender, EventArgs e)
        {
            // Turns the raw ScanData bytes into readable text for txtScanData and the output log.
            try
            {
                // Accumulates the rendered text one byte at a time.
                string str = "";
                objScanner = AdvanceView.objScanner;
                if (objScanner == null)
                {
                    throw new PosControlException(Common.MSG_DEVICE_CLOSED, ErrorCode.Closed);
                }

                // Set by a CR byte and cleared only by the next LF, even when other bytes come
                // between. For example, bytes 0x41 0x0D 0x0A render as "A[CR][LF]" followed by a
                // real line break.
                bool bCR = false;
                // Each byte is matched on its numeric value. Values in the listed control range
                // become bracketed mnemonics, and anything without a case, such as 9 or values
                // from 32 upward, goes to the default branch.
                foreach (var b in objScanner.ScanData)
                {
                    switch (b)
                    {
                        case 0:
                            str = str + " [NUL]";
                            break;
                        case 1:
                            str = str + "[SOH]";
                            break;
                        case 2:
                            str = str + "[STX]";
                            break;
                        case 3:
                            str = str + "[ETX]";
                            break;
                        case 4:
                            str = str + "[EOT]";
                            break;
                        case 5:
                            str = str + "[ENQ]";
                            break;
                        case 6:
                            str = str + "[ACK]";
                            break;
                        case 7:
                            str = str + "[BEL]";
                            break;
                        case 8:
                            str = str + "[BS]";
                            break;
                        case 10:
                            // A real newline is added only when a CR came earlier, so a lone LF
                            // stays on the same line as "[LF]".
                            str = str + "[LF]";
                            if (bCR)
                            {
                                str = str + "\r\n";
                                bCR = false;
                            }

                            break;
                        case 11:
                            str = str + "[VT]";
                            break;
                        case 12:
                            str = str + "[FF]";
                            break;
                        case 13:
                            str = str + "[CR]";
                            // Marks that the next LF should also break the displayed line.
                            bCR = true;
                            break;
                        case 14:
                            str = str + "[ SO]";
                            break;
                        case 15:
                            str = str + "[SI]";
                            break;
                        case 16:
                            str = str + "[DLF]";
                            break;
                        case 17:
                            str = str + "[DC1]";
                            break;
                        case 18:
                            str = str + "[DC2]";
                            break;
                        case 19:
                            str = str + "[DC3]";
                            break;
                        case 20:
                            str = str + "[DC4]";
                            break;
                        case 21:
                            str = str + "[NAK]";
                            break;
                        case 22:
                            str = str + "[SYN]";
                            break;
                        case 23:
                            str = str + "[ETB]";
                            break;
                        case 24:
                            str = str + "[CAN]";
                            break;
                        case 25:
                            str = str + "[EM]";
                            break;
                        case 26:
                            str = str + "[SUB]";
                            break;
                        case 27:
                            str = str + "[ESC]";
                            break;
                        case 28:
                            str = str + "[FS]";
                            break;
                        case 29:
                            str = str + "[GS]";
                            break;
                        case 30:
                            str = str + "[RS]";
                            break;
                        case 31:
                            str = str + "[US]";
                            break;
                        default:
                            // The cast maps each byte to the character with the same code, so byte
                            // 0x41 becomes "A" and 0xC8 becomes "È". It does not decode through
                            // any device character set.
                            str = str + (char)b;
                            break;
                    }
                }

                // txtScanData has WordWrap off. When the rendered text is longer than 43
                // characters, a horizontal scrollbar is shown so the rest can be reached.
                if (str.Length > 43)
                {
                    txtScanData.ScrollBars = ScrollBars.Horizontal;
                    // Repaints the box at once so the scrollbar change appears before the new text
                    // is set.
                    txtScanData.Update();

                }
                else
                {
                    txtScanData.ScrollBars = ScrollBars.None;
                    txtScanData.Update();
                }
                // The same string is also prepended to AdvanceView's txtOutput after
                // ClearTextForFirstTimeLoading, which handles the first-write clearing here
                // instead of the inline flag check.
                txtScanData.Text = str;
                ((AdvanceView)(ParentForm.Controls.Owner)).ClearTextForFirstTimeLoading();
                ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanData:" + str + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                // Covers the deliberate Closed throw and any PosControlException from reading
                // ScanData. Only the error code is logged, and txtScanData keeps its previous
                // text.
                if (AdvanceView.IsLoadingForFirstTime)
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "";
                    AdvanceView.IsLoadingForFirstTime = false;
                }
                ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanData: " + ex.ErrorCode + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
            }
            catch (System.NullReferenceException)
            {
                // Any null dereference in the try block is shown as the device not being claimed
                // or opened.
                if (AdvanceView.IsLoadingForFirstTime)
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "";
                    AdvanceView.IsLoadingForFirstTime = false;
                }
                ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanData: Device not Claimed or Opened" + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged with their stack trace, and the output line shows
                // whether logging succeeded.
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ btScanData_Click @@ Scanner"))
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "Set ScanData: " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
                }
                else
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "Set ScanData: " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
                }
            }
        }

        /// <summary>
        /// Gets the entire raw data of the scan as a byte array.
        /// For example, when scanning UPC-E bar code symbology, this will represent all UPC numbers including the leading 0.
        /// Value                Meaning
        /// Byte[]             A byte array containing the label data.
        /// This String object represents the data received from the barcode reader. This data is encoded according to the DeviceCharacterSet property setting.
        /// </summary>
        private void btScanDataLabel_Click(object sender, EventArgs e)
        {
            // Same rendering as the ScanData handler, applied to ScanDataLabel, and shown in
            // txtScanDataLabel and prefixed "ScanDataLabel :" in the log.
            try
            {
                string str = "";
                // Refreshed from AdvanceView on each click, as in the other handlers.
                objScanner = AdvanceView.objScanner;
                if (objScanner == null)
                {
                    throw new PosControlException(Common.MSG_DEVICE_CLOSED, ErrorCode.Closed);
                }

                // Tracks a pending CR until an LF arrives, so CR followed by LF ends the displayed
                // line.
                bool bCR = false;
                // Each label byte is rendered by value, with control codes in the listed cases
                // shown as bracketed names.
                foreach (var b in objScanner.ScanDataLabel)
                {
                    switch (b)
                    {
                        case 0:
                            str = str + " [NUL]";
                            break;
                        case 1:
                            str = str + "[SOH]";
                            break;
                        case 2:
                            str = str + "[STX]";
                            break;
                        case 3:
                            str = str + "[ETX]";
                            break;
                        case 4:
                            str = str + "[EOT]";
                            break;
                        case 5:
                            str = str + "[ENQ]";
                            break;
                        case 6:
                            str = str + "[ACK]";
                            break;
                        case 7:
                            str = str + "[BEL]";
                            break;
                        case 8:
                            str = str + "[BS]";
                            break;
                        case 10:
                            str = str + "[LF]";
                            if (bCR)
                            {
                                // The line break is added after "[LF]", so the mnemonic stays on
                                // the line it ends.
                                str = str + "\r\n";
                                bCR = false;
                            }

                            break;
                        case 11:
                            str = str + "[VT]";
                            break;
                        case 12:
                            str = str + "[FF]";
                            break;
                        case 13:
                            str = str + "[CR]";
                            bCR = true;
                            break;

                        case 14:
                            str = str + "[ SO]";
                            break;
                        case 15:
                            str = str + "[SI]";
                            break;
                        case 16:
                            str = str + "[DLF]";
                            break;
                        case 17:
                            str = str + "[DC1]";
                            break;
                        case 18:
                            str = str + "[DC2]";
                            break;
                        case 19:
                            str = str + "[DC3]";
                            break;
                        case 20:
                            str = str + "[DC4]";
                            break;
                        case 21:
                            str = str + "[NAK]";
                            break;
                        case 22:
                            str = str + "[SYN]";
                            break;
                        case 23:
                            str = str + "[ETB]";
                            break;
                        case 24:
                            str = str + "[CAN]";
                            break;
                        case 25:
                            str = str + "[EM]";
                            break;
                        case 26:
                            str = str + "[SUB]";
                            break;
                        case 27:
                            str = str + "[ESC]";
                            break;
                        case 28:
                            str = str + "[FS]";
                            break;
                        case 29:
                            str = str + "[GS]";
                            break;
                        case 30:
                            str = str + "[RS]";
                            break;
                        case 31:
                            str = str + "[US]";
                            break;
                        default:
                            // Bytes without a matching case keep their numeric code as the
                            // character, as in the ScanData rendering.
                            str = str + (char)b;
                            break;
                    }
                }

                // The scrollbar is toggled on the same 43-character threshold used for
                // txtScanData, because this box also has WordWrap off.
                if (str.Length > 43)
                {
                    txtScanDataLabel.ScrollBars = ScrollBars.Horizontal;
                }
                else
                {
                    txtScanDataLabel.ScrollBars = ScrollBars.None;
                }

                // Shown in the box, then prepended to AdvanceView's output once the first-load
                // clearing has been applied.
                txtScanDataLabel.Text = str;
                ((AdvanceView)(ParentForm.Controls.Owner)).ClearTextForFirstTimeLoading();
                ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanDataLabel :" + str + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                // Reports the Closed error, or a device error from reading ScanDataLabel, as its
                // ErrorCode in the output log.
                if (AdvanceView.IsLoadingForFirstTime)
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "";
                    AdvanceView.IsLoadingForFirstTime = false;
                }
                ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanDataLabel: " + ex.ErrorCode + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
            }
            catch (System.NullReferenceException)
            {
                // Any NullReferenceException is reported as the device not being claimed or
                // opened.
                if (AdvanceView.IsLoadingForFirstTime)
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "";
                    AdvanceView.IsLoadingForFirstTime = false;
                }
                ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanDataLabel:  Device not Claimed or Opened" + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
            }
            catch (Exception ex)
            {
                // The log tag names this handler, and the output suffix shows whether appendLog
                // succeeded.
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ btScanDataLabel_Click @@ Scanner"))
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanDataLabel: " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
                }
                else
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanDataLabel: " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
                }
            }
        }
        /// <summary>
        /// Gets the bar code scan type.
        /// Value                     Meaning
        /// Int32                  A value indicating the type of bar code that was scanned.
        /// </summary>
        private void btScanDataType_Click(object sender, EventArgs e)
        {
            // Shows ScanDataType as text, using fixed labels for three numeric values and the
            // enum's own name for everything else.
            try
            {

                // Taken from AdvanceView at click time, so this handler works only while that form
                // has a scanner assigned.
                objScanner = AdvanceView.objScanner;
                if (objScanner == null)
                {
                    throw new PosControlException(Common.MSG_DEVICE_CLOSED, ErrorCode.Closed);
                }

                // Each comparison reads ScanDataType from the device again. Values 131, 132 and
                // 1000 are given the labels written below instead of the enum's ToString result.
                if ((int)objScanner.ScanDataType == 131)
                {
                    txtScanDataType.Text = "Gs1DataBar";
                }
                else if ((int)objScanner.ScanDataType == 132)
                {
                    txtScanDataType.Text = "Gs1DataBarExpanded";
                }
                else if ((int)objScanner.ScanDataType == 1000)
                {
                    txtScanDataType.Text = "Gs1DataBarLimited";
                }
                else
                {
                    // Enum ToString returns the member name for a defined value and the plain
                    // number for an undefined one, so an unlisted type still shows something.
                    txtScanDataType.Text = objScanner.ScanDataType.ToString();
                }
                ((AdvanceView)(ParentForm.Controls.Owner)).ClearTextForFirstTimeLoading();
                ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanDataType:" + txtScanDataType.Text + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                // A Closed or device error leaves txtScanDataType unchanged and logs only the
                // error code.
                if (AdvanceView.IsLoadingForFirstTime)
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "";
                    AdvanceView.IsLoadingForFirstTime = false;
                }
                ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanDataType : " + ex.ErrorCode + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
            }
            catch (System.NullReferenceException)
            {
                // Any null dereference, for example a missing parent form or scanner, is shown as
                // the device not being claimed or opened.
                if (AdvanceView.IsLoadingForFirstTime)
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "";
                    AdvanceView.IsLoadingForFirstTime = false;
                }
                ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanDataType:  Device not Claimed or Opened" + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
            }
            catch (Exception ex)
            {
                // Unexpected exceptions are logged with their stack trace, and txtOutput shows the
                // generic or unlogged message depending on appendLog's result.
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ btScanDataType_Click @@ Scanner"))
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanDataType: " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
                }
                else
                {
                    ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text = "ScanDataType: " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + ((AdvanceView)(ParentForm.Controls.Owner)).txtOutput.Text;
                }
            }
        }
        #endregion

        private void Scanner_Load(object sender, EventArgs e)
        {

        }

        private void Scanner_Enter(object sender, EventArgs e)
        {

        }
    }
}
