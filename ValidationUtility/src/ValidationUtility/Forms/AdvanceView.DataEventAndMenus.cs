/*
 * Handles the advanced view's device buttons, menu commands and the scanner data event for the
 * device held in objCommon, with objScanner and objImager as its typed forms. Button handlers call
 * CheckForOpenDevice, run the device method, and put a result line at the front of txtOutput, so
 * the newest result is shown first. POS errors show their ErrorCode, null references show a
 * not-opened or not-claimed message, and other exceptions are logged through Common.appendLog,
 * whose return value picks the logged or unlogged message. The data event turns ScanData, and
 * ScanDataLabel when DecodeData is on, into readable text that names the control bytes. It then
 * fills the scanner panel and sets the data-event combo box, and it turns events back on when
 * IsReDataEnabled is set. Menu handlers close devices and exit, toggle the re-enable flag, and
 * open the about, help and configuration windows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using Microsoft.PointOfService;
using POS4Net;

namespace ValidationUtility.Forms
{
    public partial class AdvanceView : Form
    {
        /// <summary>
        /// Calls click event of clear input button which is used to clear the data in device buffers.
        /// </summary>
        /// <param name="sender">indicates Object</param>
        /// <param name="e">indicates Event</param>
        private void btClearInput_Click(object sender, EventArgs e)
        {
            // CheckForOpenDevice runs first, so any exception from it or from the device call
            // skips the success line and goes to the matching catch below.
            try
            {
                CheckForOpenDevice();
                // The type test on objCommon picks which typed field is called; if objCommon is
                // neither a Scanner nor an ImageScanner, nothing is cleared and nothing is
                // written.
                if (objCommon is Microsoft.PointOfService.Scanner)
                {
                    objScanner.ClearInput();
                    ClearTextForFirstTimeLoading();
                    // The new entry goes in front of the existing text with a blank line after it,
                    // so txtOutput reads newest first.
                    txtOutput.Text = "ClearInput : " + Common.MSG_SUCESS + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else if (objCommon is ImageScanner)
                {
                    objImager.ClearInput();
                    ClearTextForFirstTimeLoading();
                    txtOutput.Text = "ClearInput : " + Common.MSG_SUCESS + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
            }
            catch (PosControlException PosEx)
            {
                // PosControlException is caught before the broader types, so device errors report
                // their ErrorCode rather than the generic message.
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "ClearInput :" + PosEx.ErrorCode + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                // A null device field, for example when no device has been opened, is reported as
                // not opened or claimed instead of as a general error.
                ClearTextForFirstTimeLoading();
                txtOutput.Text = " ClearInput : " + Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                // appendLog returns whether the entry was written; true selects the logged generic
                // message and false selects the unlogged one.
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ btClearInput_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "ClearInput : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {
                    txtOutput.Text = "ClearInput : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
            }
        }

        /// <summary>
        /// Calls click event of clear input properties button which is used to clear the properties in device buffers.
        /// </summary>
        /// <param name="sender">indicates Object</param>
        /// <param name="e">indicates Event</param>
        private void btClearInputProp_Click(object sender, EventArgs e)
        {
            try
            {
                // This uses the same check-then-dispatch pattern as ClearInput, but only the
                // Scanner branch also resets form controls.
                CheckForOpenDevice();
                if (objCommon is Microsoft.PointOfService.Scanner)
                {
                    objScanner.ClearInputProperties();
                    // After ClearInputProperties the data-event combo box always ends at index 1.
                    // The data event handler treats that index as DataEventEnabled false. If
                    // events were still on, they are switched off first so that the device and the
                    // combo box agree.
                    if (!objScanner.DataEventEnabled)
                    {
                        cbDataEventEnabled.SelectedIndex = 1;
                    }
                    else
                    {
                        objScanner.DataEventEnabled = false;
                        cbDataEventEnabled.SelectedIndex = 1;
                    }

                    // Focus moves to the combo box, then the scanner panel's data boxes are
                    // emptied. The panel's first control is cast to the Scanner user control, and
                    // if that cast fails the general catch logs the exception.
                    cbDataEventEnabled.Focus();
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanData.Text = " ";
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataType.Text = "";
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataLabel.Text = "";
                    ClearTextForFirstTimeLoading();
                    txtOutput.Text = "ClearInputProperties : " + Common.MSG_SUCESS + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else if (objCommon is ImageScanner)
                {
                    // For the image scanner only the device call and the output line run; no form
                    // controls are reset.
                    ClearTextForFirstTimeLoading();
                    objImager.ClearInputProperties();
                    txtOutput.Text = "ClearInputProperties : " + Common.MSG_SUCESS + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }

            }
            catch (PosControlException PosEx)
            {
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "ClearInputProperties : " + PosEx.ErrorCode + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                txtOutput.Text = " ClearInputProperties : " + Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ btClearInputProp_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "ClearInputProperties : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {
                    txtOutput.Text = "ClearInputProperties : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
            }
        }

        /// <summary>
        /// Calls click event of exit button which is used to exit the validation utility.
        /// </summary>
        /// <param name="sender">indicates Object</param>
        /// <param name="e">indicates Event</param>

        private void MenuExit_Click(object sender, EventArgs e)
        {
            try
            {
                // close starts true, so any device other than a busy Scanner, and also the case
                // with no device at all, goes straight to shutdown.
                bool close = true;
                if (objCommon != null && objCommon is Microsoft.PointOfService.Scanner)
                {
                    // A Scanner in the Busy state blocks exit: a warning box is shown and close
                    // becomes false, so the form stays open.
                    if (objScanner.State == ControlState.Busy)
                    {

                        ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(Common.MSG_UPDATE_FIRMWARE_PRG, AdvanceView.objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Exclamation);
                        close = false;
                    }
                    else
                    {
                        close = true;
                    }
                }
                if (close)
                {
                    // Open devices are closed first, then the counting thread is stopped and the
                    // forms are disposed, and Application.Exit runs last.
                    CloseAnyOpenDevice(); //Close on exit....
                    if (this.DataCountThread != null)
                    {
                        // Abort is called only on a thread that is alive and not suspended; a
                        // suspended or finished thread is left as it is.
                        if (this.DataCountThread.IsAlive && (this.DataCountThread.ThreadState != ThreadState.Suspended))
                        {
                            this.DataCountThread.Abort();
                        }
                    }
                    // objBasic is the BasicView created on demand by MenuConfigUtility_Click, so
                    // it can still be null here if the configuration menu was never used.
                    base.Dispose();
                    if (objBasic != null)
                    {
                        objBasic.Dispose();
                    }
                    Application.Exit();
                }
            }
            catch (PosControlException PosEx)
            {
                // An exception during shutdown jumps past Application.Exit, so the error is
                // written to txtOutput and the application keeps running.
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "DataEvent : " + PosEx.ErrorCode + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception ex)
            {
                // Unlike the button handlers, other exit failures are shown in a message box that
                // includes the exception text.
                ClearTextForFirstTimeLoading();
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ MenuExit_Click @@ Advance View"))
                {
                    ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(ex.Message + Common.ERR_LOGGED, AdvanceView.objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Error);
                }
                else
                {
                    ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(ex.Message + Common.ERR_LOGGED_UNLOGGED, AdvanceView.objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Calls click event of Re-DataEnabled  which is used to en/disable re DataEnabled.
        /// </summary>
        /// <param name="sender">indicates Object</param>
        /// <param name="e">indicates Event</param>
        private void MenuReEnable_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click flips IsReDataEnabled; objScanner_DataEvent reads the flag after
                // every scan to decide whether to turn data events back on.
                if (IsReDataEnabled)
                {
                    IsReDataEnabled = false;
                }
                else
                {
                    IsReDataEnabled = true;
                }
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ MenuReEnable_Click @@ Advance View"))
                {
                    txtOutput.Text = "Re-DataEnabled Menu: " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {
                    txtOutput.Text = "Re-DataEnabled Menu: " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }

            }
        }

        /// <summary>
        /// Calls click event of about button which gives the infornation about validation utility.
        /// </summary>
        /// <param name="sender">indicates Object</param>
        /// <param name="e">indicates Event</param>
        private void MenuAbout_Click(object sender, EventArgs e)
        {
            // The about window is shown modally, so this handler returns only after that window is
            // closed.
            AboutValidationUtility objAbout = new AboutValidationUtility();
            objAbout.ShowDialog();
        }

        /// <summary>
        /// Data event handler.
        /// </summary>
        /// <param name="sender">indicates Object</param>
        /// <param name="e">indicates Event</param>
        private void objScanner_DataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            try
            {
                // ScanData holds the raw bytes, and each byte is appended in turn. Control bytes 0
                // to 31 are shown as bracketed names, except byte 9, which has no case and passes
                // through as a tab character.
                byte[] ScannedData = objScanner.ScanData;
                string ScannedText = "";
                // pendingCR records a CR so that a following LF also adds a real line break; a
                // lone CR or a lone LF adds only its bracketed name.
                bool pendingCR = false;
                for (int i = 0; i < ScannedData.Length; i++)
                {
                    switch (ScannedData[i])
                    {
                        case 0:
                            ScannedText += "[NUL]";
                            break;
                        case 1:
                            ScannedText += "[SOH]";
                            break;
                        case 2:
                            ScannedText += "[STX]";
                            break;
                        case 3:
                            ScannedText += "[ETX]";
                            break;
                        case 4:
                            ScannedText += "[EOT]";
                            break;
                        case 5:
                            ScannedText += "[ENQ]";
                            break;
                        case 6:
                            ScannedText += "[ACK]";
                            break;
                        case 7:
                            ScannedText += "[BEL]";
                            break;
                        case 8:
                            ScannedText += "[BS]";
                            break;
                        case 10:
                            ScannedText += "[LF]";
                            // Example: the bytes 65, 13, 10 give "A", then "[CR]" with pendingCR
                            // set, then "[LF]" plus "\r\n", and pendingCR is cleared.
                            if (pendingCR)
                            {
                                ScannedText += "\r\n";
                                pendingCR = false;
                            }
                            break;
                        case 11:
                            ScannedText += "[VT]";
                            break;
                        case 12:
                            ScannedText += "[FF]";
                            break;
                        case 13:
                            ScannedText += "[CR]";
                            pendingCR = true;
                            break;
                        case 14:
                            ScannedText += "[ SO]";
                            break;
                        case 15:
                            ScannedText += "[SI]";
                            break;
                        case 16:
                            ScannedText += "[DLF]";
                            break;
                        case 17:
                            ScannedText += "[DC1]";
                            break;
                        case 18:
                            ScannedText += "[DC2]";
                            break;
                        case 19:
                            ScannedText += "[DC3]";
                            break;
                        case 20:
                            ScannedText += "[DC4]";
                            break;
                        case 21:
                            ScannedText += "[NAK]";
                            break;
                        case 22:
                            ScannedText += "[SYN]";
                            break;
                        case 23:
                            ScannedText += "[ETB]";
                            break;
                        case 24:
                            ScannedText += "[CAN]";
                            break;
                        case 25:
                            ScannedText += "[EM]";
                            break;
                        case 26:
                            ScannedText += "[SUB]";
                            break;
                        case 27:
                            ScannedText += "[ESC]";
                            break;
                        case 28:
                            ScannedText += "[FS]";
                            break;
                        case 29:
                            ScannedText += "[GS]";
                            break;
                        case 30:
                            ScannedText += "[RS]";
                            break;
                        case 31:
                            ScannedText += "[US]";
                            break;
                        default:
                            // Bytes 32 to 255 become the character with the same code point, so 65
                            // gives "A" and bytes above 127 map to Latin-1 characters.
                            ScannedText += char.ConvertFromUtf32(ScannedData[i]);
                            break;
                    }

                }
                // A closing line break is always added, so an empty ScanData still gives "\r\n".
                // The example above becomes "A[CR][LF]\r\n\r\n", which is 13 characters.
                ScannedText += "\r\n";
                ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanData.Text = ScannedText;
                // Text longer than 43 characters, counting line-break characters, turns on both
                // scrollbars and raises MaxLength to the text length so the box can hold it.
                // Shorter text removes the scrollbars from the data and label boxes.
                if (ScannedText.Length > 43)
                {
                    txtOutput.ScrollBars = ScrollBars.Both;
                    txtOutput.Update();
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanData.ScrollBars = ScrollBars.Both;
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataLabel.ScrollBars = ScrollBars.Both;
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanData.MaxLength = (ScannedText.Length);
                }
                else
                {
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanData.ScrollBars = ScrollBars.None;
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataLabel.ScrollBars = ScrollBars.None;
                }
                // The ScanData line is written before the decoded part, so the label and type
                // lines appear after it in the output order that WriteOutput keeps.
                WriteOutput("ScanData  :  " + ScannedText);
                // ScanDataLabel and ScanDataType are read only when DecodeData is on. Otherwise
                // the type box shows symbology value 0 as text and the label box is emptied.
                if (objScanner.DecodeData)
                {
                    ScannedText = "";
                    // The label bytes go through the same control-byte naming and CR/LF rule as
                    // ScanData, but no closing line break is added afterwards.
                    ScannedData = objScanner.ScanDataLabel;
                    pendingCR = false;
                    for (int i = 0; i < ScannedData.Length; i++)
                    {
                        switch (ScannedData[i])
                        {
                            case 0:
                                ScannedText += " [NUL]";
                                break;
                            case 1:
                                ScannedText += "[SOH]";
                                break;
                            case 2:
                                ScannedText += "[STX]";
                                break;
                            case 3:
                                ScannedText += "[ETX]";
                                break;
                            case 4:
                                ScannedText += "[EOT]";
                                break;
                            case 5:
                                ScannedText += "[ENQ]";
                                break;
                            case 6:
                                ScannedText += "[ACK]";
                                break;
                            case 7:
                                ScannedText += "[BEL]";
                                break;
                            case 8:
                                ScannedText += "[BS]";
                                break;
                            case 10:
                                ScannedText += "[LF]";
                                if (pendingCR)
                                {
                                    ScannedText += "\r\n";
                                    pendingCR = false;
                                }
                                break;
                            case 11:
                                ScannedText += "[VT]";
                                break;
                            case 12:
                                ScannedText += "[FF]";
                                break;
                            case 13:
                                ScannedText += "[CR]";
                                pendingCR = true;
                                break;
                            case 14:
                                ScannedText += "[ SO]";
                                break;
                            case 15:
                                ScannedText += "[SI]";
                                break;
                            case 16:
                                ScannedText += "[DLF]";
                                break;
                            case 17:
                                ScannedText += "[DC1]";
                                break;
                            case 18:
                                ScannedText += "[DC2]";
                                break;
                            case 19:
                                ScannedText += "[DC3]";
                                break;
                            case 20:
                                ScannedText += "[DC4]";
                                break;
                            case 21:
                                ScannedText += "[NAK]";
                                break;
                            case 22:
                                ScannedText += "[SYN]";
                                break;
                            case 23:
                                ScannedText += "[ETB]";
                                break;
                            case 24:
                                ScannedText += "[CAN]";
                                break;
                            case 25:
                                ScannedText += "[EM]";
                                break;
                            case 26:
                                ScannedText += "[SUB]";
                                break;
                            case 27:
                                ScannedText += "[ESC]";
                                break;
                            case 28:
                                ScannedText += "[FS]";
                                break;
                            case 29:
                                ScannedText += "[GS]";
                                break;
                            case 30:
                                ScannedText += "[RS]";
                                break;
                            case 31:
                                ScannedText += "[US]";
                                break;
                            default:
                                // The cast maps each byte to the character with the same value,
                                // which gives the same result as the ConvertFromUtf32 call used
                                // for ScanData.
                                ScannedText += (char)ScannedData[i];
                                break;
                        }
                    }
                    // Only MaxLength is raised for a long label; the label box's scrollbars were
                    // already set from the ScanData length above.
                    if (ScannedText.Length > 43)
                    {
                        ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataLabel.MaxLength = (ScannedText.Length);
                    }
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataLabel.Text = ScannedText;
                    // The three symbology values 0x83, 0x84 and 1000 get the fixed names written
                    // here. Every other value is shown by the enum's ToString, which gives a
                    // member name or the plain number.
                    if (objScanner.ScanDataType == (BarCodeSymbology)0x83)
                    {
                        ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataType.Text = "Gs1DataBar";
                    }
                    else if (objScanner.ScanDataType == (BarCodeSymbology)0x84)
                    {
                        ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataType.Text = "Gs1DataBarExpanded";
                    }
                    else if (objScanner.ScanDataType == (BarCodeSymbology)1000)
                    {
                        ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataType.Text = "Gs1DataBarLimited";
                    }
                    else
                    {
                        ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataType.Text = objScanner.ScanDataType.ToString();
                    }
                    WriteOutput("ScanDataLabel :  " + ScannedText + Environment.NewLine);
                    // The type line is read back from the text box, so the output shows exactly
                    // the name shown in the panel.
                    WriteOutput("ScanDataType  :" + ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataType.Text + Environment.NewLine);

                }
                else
                {
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataType.Text = ((BarCodeSymbology)0).ToString();
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataLabel.Text = "";
                }
                // When AutoDisable is on and the device has disabled itself after this event, the
                // device-enabled combo box moves to index 1 to match.
                if (objScanner.AutoDisable)
                {
                    if (!objScanner.DeviceEnabled)
                    {
                        cbDeviceEnabled.SelectedIndex = 1;
                    }
                }
                // With IsReDataEnabled set, data events are turned back on after every scan and
                // the combo box shows index 0. Otherwise the combo box mirrors the device's
                // current DataEventEnabled value: index 0 for true and 1 for false.
                if (IsReDataEnabled)
                {
                    objScanner.DataEventEnabled = true;
                    cbDataEventEnabled.SelectedIndex = 0;
                    cbDataEventEnabled.Focus();
                }
                else
                {
                    if (objScanner.DataEventEnabled)
                    {                      
                        cbDataEventEnabled.SelectedIndex = 0;
                    }
                    else
                    {
                        cbDataEventEnabled.SelectedIndex = 1;
                    }
                    cbDataEventEnabled.Focus();
                }
            }
            catch (PosControlException PosEx)
            {
                // A POS error while reading the scan results ends the handler early, so panel
                // fields written before the error keep their new values.
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "DataEvent : " + PosEx.ErrorCode + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ objScanner_DataEvent @@ AdvanceView"))
                {
                    txtOutput.Text = "DataEvent : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {
                    txtOutput.Text = "DataEvent : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
            }
        }

        /// <summary>
        /// Calls click event of configuration button which is used to show the configuration utility.
        /// </summary>
        /// <param name="sender">indicates Object</param>
        /// <param name="e">indicates Event</param>
        private void MenuConfigUtility_Click(object sender, EventArgs e)
        {
            try
            {
                // One BasicView is created on first use and kept in objBasic, both for later calls
                // and for disposal at exit.
                if (objBasic == null)
                {
                    objBasic = new BasicView();
                }
                objBasic.ShowConfigurationUtility();
            }
            catch (Exception ex)
            {
                // This handler does not write to txtOutput; its failures are shown only in a
                // message box.
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ MenuConfigUtility_Click @@ AdvanceView"))
                {
                    ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(ex.Message + Common.ERR_GEN_EXCEPTION, AdvanceView.objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Error);
                }
                else
                {
                    ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(ex.Message + Common.ERR_GEN_EXCEPTION_UNLOGGED, AdvanceView.objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Error);
                }
            }
        }

        private void imager1_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Calls click event of help button.
        /// </summary>
        /// <param name="sender">indicates Object</param>
        /// <param name="e">indicates Event</param>
        private void MenuValidationHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file path is checked before Help.ShowHelp is called; a missing file is
                // logged and reported in a message box instead.
                if (System.IO.File.Exists(ValidationAdvanceHelp.HelpNamespace.ToString()))
                {
                    Help.ShowHelp(this, ValidationAdvanceHelp.HelpNamespace);
                }
                else
                {
                    // appendLog's result chooses between the logged and the unlogged suffix on the
                    // help-not-found message.
                    if (Common.appendLog("Unable to open Help for validation utility @@ MenuValidationHelp_Click @@ Advance View"))
                    {
                        ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(Common.MSG_HELP_FOUND + Common.ERR_LOGGED, AdvanceView.objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Error);
                    }
                    else
                    {
                        ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(Common.MSG_HELP_FOUND + Common.ERR_LOGGED_UNLOGGED, AdvanceView.objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ MenuValidationHelp_Click @@ Advance View"))
                {
                    ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(ex.Message + Common.ERR_LOGGED, AdvanceView.objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Error);
                }
                else
                {
                    ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(ex.Message + Common.ERR_LOGGED_UNLOGGED, AdvanceView.objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Resets all the combo box's values to selected index.
        /// </summary>
        public void ResetDefaultValues()
        {
            try
            {
                // Index 1 is the false entry for cbDataEventEnabled, as the data event handler
                // shows; the other combo boxes are set to fixed indexes, and the claim text is
                // emptied.
                cbDataEventEnabled.SelectedIndex = 1;
                cbDeviceEnabled.SelectedIndex = 1;
                cbFreezeEvents.SelectedIndex = 1;
                cbAutoDisable.SelectedIndex = 1;
                cbCheckHealth.SelectedIndex = 0;
                cbPowerNotify.SelectedIndex = 0;
                cbMethods.SelectedIndex = 0;
                txtClaim.Text = "";
                // The device-specific controls are found by name inside the panel, so only the
                // child that matches cbDevType's text is reset. Any other text changes only the
                // common controls. If a named control is missing, the lookup gives null and the
                // catch logs the resulting exception.
                switch (cbDevType.Text)
                {
                    case "Scanner":
                        ((ComboBox)pnlDeviceSpecific.Controls["scanner1"].Controls["cbDecodeData"]).SelectedIndex = 1;
                        ((TextBox)pnlDeviceSpecific.Controls["scanner1"].Controls["txtScanData"]).Text = "";
                        ((TextBox)pnlDeviceSpecific.Controls["scanner1"].Controls["txtScanDataLabel"]).Text = "";
                        ((TextBox)pnlDeviceSpecific.Controls["scanner1"].Controls["txtScanDataType"]).Text = "";
                        break;

                    case "ImageScanner":
                        ((ComboBox)pnlDeviceSpecific.Controls["imager1"].Controls["cbAimMode"]).SelectedIndex = 1;
                        ((ComboBox)pnlDeviceSpecific.Controls["imager1"].Controls["cbVideoCount"]).SelectedIndex = 0;
                        ((ComboBox)pnlDeviceSpecific.Controls["imager1"].Controls["cbVideoRate"]).SelectedIndex = 0;
                        ((ComboBox)pnlDeviceSpecific.Controls["imager1"].Controls["cbImagerMode"]).SelectedIndex = 0;
                        ((ComboBox)pnlDeviceSpecific.Controls["imager1"].Controls["cbImageQuality"]).SelectedIndex = 0;
                        ((ComboBox)pnlDeviceSpecific.Controls["imager1"].Controls["cbIlluminateMode"]).SelectedIndex = 0;
                        break;
                }
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ ResetDefaultValues @@ AdvanceView"))
                {
                    txtOutput.Text = "Close : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {
                    txtOutput.Text = "Close : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
            }
        }

        /// <summary>
        /// Calls click event of full screen button.
        /// </summary>
        /// <param name="sender">indicates Object</param>
        /// <param name="e">indicates Event</param>
        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            try
            {
                // Full screen opens only when the preview holds an image; with no image the click
                // does nothing.
                if (PbImagePreview.Image != null)
                {
                    ShowImage fullPicture = new ShowImage(PbImagePreview.Image);
                    // ShowImage gets the preview's Image object and is shown modally, so the click
                    // returns after that window closes.
                    fullPicture.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ btnFullScreen_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "DataEvent : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {
                    txtOutput.Text = "DataEvent : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
            }
        }
    }
}
