/*
 * Click and selection handlers on a Windows Forms test form that read capability and state
 * properties from an opened point-of-service device and show each result in txtOutput. Every read
 * handler calls CheckForOpenDevice, then ClearTextForFirstTimeLoading, and then puts its line in
 * front of the existing text, so the newest result is at the top. Errors are reported by type: a
 * PosControlException shows its ErrorCode, a NullReferenceException shows the
 * not-opened-or-claimed message, and any other exception is passed to Common.appendLog, with the
 * message chosen by whether logging succeeded. The device-name combo closes an open device when
 * the selection really changes and then rebuilds the device-information list from a '#'-separated
 * string. The method combo shows or hides the input box and Browse button and moves btApply to
 * match.
 */
#region Imported Namespaces
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using System.IO;
using Microsoft.PointOfService;
using POS4Net;
#endregion Imported Namespaces

#region AdvanceView
/// <summary>
/// Refer: User Manual document:
/// Methods: CAPUpdateStatistic 
///          CAPCompareFirmwareVersion 
///          DataCount
///          PowerState
///          State
///          UpdateFirmware
///          Claimed
/// </summary>
namespace ValidationUtility.Forms
{
    public partial class AdvanceView : System.Windows.Forms.Form
    {
        #region User Defined Functions

        /// <summary>
        ///  This function provides by the Device Methods
        ///  For example if you Click the CAPUpdateStatistics, related CAPUpdateStatistics function
        ///  will call indicating all the functionality of CAPUpdateStatistics
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCapUpdateStatistics_Click(object sender, EventArgs e)
        {
            // The catch order matters: PosControlException and NullReferenceException must come
            // before Exception, because C# rejects a specific catch that follows a more general
            // one, and the same order is kept in every handler below.
            try
            {
                // check for opened device
                this.CheckForOpenDevice();
                // This runs before txtOutput.Text is copied into TempStr, so whatever it does to
                // the output box is already in the snapshot the new entry is put in front of.
                ClearTextForFirstTimeLoading();
                this.TempStr = this.txtOutput.Text;
                // The new entry goes in front of the old text with a blank line between them; for
                // example, if the box held "State :2" plus two newlines, it becomes
                // "CAPUpdateStatistics : " plus the value, two newlines, and then "State :2".
                this.TempStr = "CAPUpdateStatistics : " + this.objCommon.CapUpdateStatistics + Environment.NewLine + Environment.NewLine + this.TempStr;
                this.txtOutput.Text = this.TempStr;
            }
            catch(PosControlException pc)
            {
                ClearTextForFirstTimeLoading();
                // Catch blocks build from txtOutput.Text directly, not from TempStr, so TempStr
                // may still hold an older snapshot until the next successful read.
                this.txtOutput.Text = "CAPUpdateStatistics : " + pc.ErrorCode + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch(NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "CAPUpdateStatistics : " + Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch(Exception ex)
            {
                ClearTextForFirstTimeLoading();
                // appendLog returns a bool, and that bool decides whether the user sees the
                // general error message or the variant saying the error could not be logged.
                if(Common.appendLog(ex.Message+ex.StackTrace +"@@ btCapUpdateStatistics_Click @@ AdvanceView"))
                    this.txtOutput.Text = "CAPUpdateStatistics : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
                else
                    this.txtOutput.Text = "CAPUpdateStatistics : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
        }

        /// <summary>
        /// Reads the firmware-compare capability from objCommon, with the same check, prepend and
        /// error pattern as the statistics handler.
        /// </summary>
        private void btCapCompFWVersion_Click(object sender, EventArgs e)
        {
            try
            {
                // check for opened device
                this.CheckForOpenDevice();
                ClearTextForFirstTimeLoading();
                this.TempStr = this.txtOutput.Text;
                this.TempStr = "CAPCompareFirmwareVersion :  " + this.objCommon.CapCompareFirmwareVersion + Environment.NewLine + Environment.NewLine + this.TempStr;
                this.txtOutput.Text = this.TempStr;
            }
            catch(PosControlException pc)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "CAPCompareFirmwareVersion : " + pc.ErrorCode + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch(NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "CAPCompareFirmwareVersion : " + Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch(Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if(Common.appendLog(ex.Message + ex.StackTrace + "@@ btCapCompFWVersion_Click @@ AdvanceView"))
                    this.txtOutput.Text = "CAPCompareFirmwareVersion : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
                else
                    this.txtOutput.Text = "CAPCompareFirmwareVersion : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
        }

        /// <summary>
        /// Reads DataCount from one of two device objects, chosen by the device type in cbDevType.
        /// </summary>
        private void btDataCount_Click(object sender, EventArgs e)
        {
            try
            {
                // check for opened device
                this.CheckForOpenDevice();
                ClearTextForFirstTimeLoading();
                this.TempStr = this.txtOutput.Text;
                
                // This is an exact, case-sensitive string match; any other type text, such as
                // "scanner", reads objImager instead. If that object is null, the
                // NullReferenceException catch below reports the device as not opened or claimed.
                if (this.cbDevType.Text == "Scanner")
                {
                    this.TempStr = "DataCount :" + objScanner.DataCount + Environment.NewLine + Environment.NewLine + this.TempStr;
                }
                else
                {
                    this.TempStr = "DataCount :" + objImager.DataCount + Environment.NewLine + Environment.NewLine + this.TempStr;
                }
                
                // Both branches only change TempStr, so the output box is written once, after the
                // branch.
                this.txtOutput.Text = this.TempStr;
            }
            catch(PosControlException pc)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "DataCount : " + pc.ErrorCode + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch(NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "DataCount : " + Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if(Common.appendLog(ex.Message + ex.StackTrace + "@@ btDataCount_Click @@ AdvanceView"))
                    this.txtOutput.Text = "DataCount : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
                else
                    this.txtOutput.Text = "DataCount : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
        }

        /// <summary>
        /// Reads PowerState from objCommon and puts it at the top of the output, using the same
        /// error handling as the other read handlers.
        /// </summary>
        private void btPowerState_Click(object sender, EventArgs e)
        {
            try
            {
                // check for opened device
                this.CheckForOpenDevice();
                ClearTextForFirstTimeLoading();
                this.TempStr = this.txtOutput.Text;
                this.TempStr = "PowerState :" + this.objCommon.PowerState + Environment.NewLine + Environment.NewLine + this.TempStr;
                this.txtOutput.Text = this.TempStr;
            }
            catch (PosControlException pc)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "PowerState : " + pc.ErrorCode + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = " PowerState : " + Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if(Common.appendLog(ex.Message + ex.StackTrace + "@@ btPowerState_Click @@ AdvanceView"))
                    this.txtOutput.Text = "PowerState : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
                else
                    this.txtOutput.Text = "PowerState : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
        }

        /// <summary>
        /// Reads State from objCommon and puts it at the top of the output.
        /// </summary>
        private void btState_Click(object sender, EventArgs e)
        {
            try
            {
                // check for opened device
                this.CheckForOpenDevice();
                ClearTextForFirstTimeLoading();
                this.TempStr = this.txtOutput.Text;
                this.TempStr = "State :" + this.objCommon.State + Environment.NewLine + Environment.NewLine + this.TempStr;
                this.txtOutput.Text = this.TempStr;
            }
            catch (PosControlException pc)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "State : " + pc.ErrorCode + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = " State : " + Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch(Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if(Common.appendLog(ex.Message + ex.StackTrace + "@@ btState_Click @@ AdvanceView"))
                    this.txtOutput.Text = "State : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
                else
                    this.txtOutput.Text = "State : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
        }

        /// <summary>
        /// Reads the firmware-update capability from objCommon and puts it at the top of the
        /// output.
        /// </summary>
        private void btCapUpdateFW_Click(object sender, EventArgs e)
        {
            try
            {
                // check for opened device
                this.CheckForOpenDevice();
                ClearTextForFirstTimeLoading();
                this.TempStr = this.txtOutput.Text;
                this.TempStr = "CAPUpdateFirmware : " + this.objCommon.CapUpdateFirmware + Environment.NewLine + Environment.NewLine + this.TempStr;
                this.txtOutput.Text = this.TempStr;
            }
            catch (PosControlException pc)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "CAPUpdateFirmware : " + pc.ErrorCode + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "CAPUpdateFirmware : " + Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if(Common.appendLog(ex.Message + ex.StackTrace + "@@ btCapUpdateFW_Click @@ AdvanceView"))
                    this.txtOutput.Text = "CAPUpdateFirmware : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
                else
                    this.txtOutput.Text = "CAPUpdateFirmware : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
        }

        /// <summary>
        /// Shows the Claimed property and, when it is true, also updates IsOpenClaimed.
        /// </summary>
        private void btClaimed_Click(object sender, EventArgs e)
        {
            try
            {
                // check for opened device
                this.CheckForOpenDevice();
                ClearTextForFirstTimeLoading();
                this.TempStr = this.txtOutput.Text;
                this.TempStr = "Claimed :  " + this.objCommon.Claimed + Environment.NewLine + Environment.NewLine + this.TempStr;
                this.txtOutput.Text = this.TempStr;
                // Claimed is read a second time here, after the output has been written. When it
                // is false, IsOpenClaimed keeps whatever value it had before.
                if (this.objCommon.Claimed == true)
                {
                    this.IsOpenClaimed = 3000;
                }
            }
            catch (PosControlException pc)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "Claimed : " + pc.ErrorCode + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "Claimed : " + Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if(Common.appendLog(ex.Message + ex.StackTrace + "@@ btClaimed_Click @@ AdvanceView"))
                    this.txtOutput.Text = "Claimed : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
                else
                    this.txtOutput.Text = "Claimed : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
        }

        /// <summary>
        /// Function is used to clear the list of items in Output list.
        /// Click on TextBox context menu "Clear Output Log" to attend the particular function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btClearOutputLog_Click(object sender, EventArgs e)
        {
            // TempStr is cleared as well, so no older snapshot survives into the next entry.
            this.txtOutput.Text = "";
            this.TempStr = "";
        }
      
        /// <summary>
        /// Refer: User Manual document:
        /// Select the all installed device of specified category from ComboBox cbDevName
        /// Depand upon the selection, related DeviceName get initialize
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbDevName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //To display the tootip on combobox
                if (cbDevName.Text.Length > 20)
                {
                    ComboBoxToolTip.SetToolTip(cbDevName, cbDevName.Text);
                }
                else
                {
                    ComboBoxToolTip.SetToolTip(cbDevName, "");
                }
                // While PreviousDeviceName is null, no comparison is made and nothing is closed;
                // this handler assigns it only inside the inner branch, so it cannot leave the
                // null state here.
                if (PreviousDeviceName != null)
                {
                    // Both sides are trimmed, so "Dev " and "Dev" count as the same device and
                    // cause no close.
                    if (cbDevName.Text.Trim() != PreviousDeviceName.Trim())
                    {                                                        
                        PreviousDeviceName = cbDevName.Text;
                     
                        // The message box is shown first, and then the close handler runs with the
                        // same sender and arguments. The close happens only when the form believes
                        // a device is open and objCommon exists.
                        if (IsDeviceOpened == true && objCommon != null)
                        {
                            ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(Common.MSG_DEVICE_CLOSED_AUTOMATICALLY, objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Exclamation);
                            this.btClose_Click(sender, e);                        
                        }
                    }
                }
            }
            catch(PosControlException pc)
            {
                ClearTextForFirstTimeLoading();
                // Errors here are labelled "Close" because the only device call in this handler is
                // the close.
                this.txtOutput.Text = "Close : " + pc.ErrorCode + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch(NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "Close : " + Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch(Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if(Common.appendLog(ex.Message+ex.StackTrace + "@@ cbDevName_SelectedIndexChanged @@ AdvanceView"))
                    this.txtOutput.Text = "Close : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
                else
                    this.txtOutput.Text = "Close : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            // This call sits after the try/catch, so the information panel is refreshed even if
            // closing the old device failed.
            updateCombo();
        }

        /// <summary>
        /// Rebuilds the device-information panel for the selected device name. It splits the string
        /// from Common.getDeviceTimeOutFromXML on '#' and uses field 1 as the auto-detect flag and
        /// field 2 as the port; field 0 is not used here.
        /// </summary>
        private void updateCombo()
        {
            try
            {
                // Defaults are reset before any check, so they are reset for the placeholder entry
                // at index 0 too.
                ResetDefaultValues();
                // Only index 0 takes the hide branch; a SelectedIndex of -1 (nothing selected)
                // also goes through the lookup.
                if (cbDevName.SelectedIndex != 0)
                {                    
                    // If the returned string is null, the Split below throws
                    // NullReferenceException, which shows the not-opened message labelled "Close".
                    String strTimeOut = Common.getDeviceTimeOutFromXML(cbDevName.Text, cbDevType.Text);                 
                    String[] tempTime = strTimeOut.Split(('#'));

                    // The claim timeout box is set to 10000 on every real selection, whatever the
                    // returned string contains.
                    txtClaim.Text = "10000";                           

                    // Exactly three fields are needed; for example, "x#False#COM3" splits into
                    // ["x","False","COM3"], while a string with two or four fields hides the list.
                    if (tempTime.Length == 3)
                    {

                        lsDeviceInfo.Items.Clear();

                        // "$$" marks a field with no value, and such fields are skipped.
                        if (tempTime[1].ToString() != "$$")
                        {
                            lsDeviceInfo.Items.Add("Auto Detect = " + tempTime[1].ToString());
                        }

                        /* Updating port number */
                        if ((tempTime[2].ToString() != "$$")&&(tempTime[1].ToString().ToUpper() == "FALSE"))
                        {
                            // The port is listed only when auto-detect is "false" in any letter
                            // case. For example, "x#False#COM3" lists "Auto Detect = False" and
                            // "Port = COM3", while "x#True#COM3" lists only the auto-detect line.
                            lsDeviceInfo.Items.Add("Port = " + tempTime[2].ToString());
                        }
                        lsDeviceInfo.Visible = true;                        
                    }
                    else
                    {
                        lsDeviceInfo.Items.Clear();                        
                        lsDeviceInfo.Visible = false;
                    }
                    // The label is shown for any real selection, even when the list itself was
                    // hidden because the field count was wrong.
                    lblDeviceInformation.Visible = true;
                }
                else
                {
                    lsDeviceInfo.Visible = false;
                    lblDeviceInformation.Visible = false;
                }
            }
            catch(PosControlException pc)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "Close : " + pc.ErrorCode + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch(NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                this.txtOutput.Text = "Close : " + Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
            catch(Exception ex)
            {
                ClearTextForFirstTimeLoading();
                // Log entries from here carry the tag cbDevName_SelectedIndexChanged, which is
                // this method's only caller in this file.
                if(Common.appendLog(ex.Message + ex.StackTrace+ "@@ cbDevName_SelectedIndexChanged @@ AdvanceView"))
                    this.txtOutput.Text = "Close : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
                else
                    this.txtOutput.Text = "Close : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
        }

        /// <summary>
        /// Validate the user enterd claim
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtClaim_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters keystrokes in the claim timeout box by setting e.Handled; a handled key is
            // not inserted into the text.
            try
            {
                int i = 0;
                // A single character parses as an int only if it is a digit, so '-' needs its own
                // test. Key code 8 is backspace, which lets the user delete text. Every other key
                // is suppressed.
                if (int.TryParse(e.KeyChar.ToString(),out i) || ((e.KeyChar.ToString() == "-")) || (e.KeyChar == 8))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
             }
             catch (Exception ex)
             {
                 ClearTextForFirstTimeLoading();
                 if (Common.appendLog(ex.Message + ex.StackTrace + " @@ txtClaim_KeyPress @@ AdvanceView"))
                     this.txtOutput.Text = "Claim : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
                 else
                     this.txtOutput.Text = "Claim : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
             }
        }

        /// <summary>
        /// Sets up the input box, Browse button and Apply button for the method chosen in
        /// cbMethods.
        /// </summary>
        private void cbMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This default prompt is set before the switch so that any case that sets no text
                // of its own, including default, still shows a prompt.
                txtMethods.Text = Common.MSG_ENTER_FILE_PATH;
                // Index 0 is the placeholder entry: it disables input and Apply but keeps the box
                // and the Browse button visible.
                if (cbMethods.SelectedIndex != 0)
                {
                    btApply.Enabled = true;
                    // Names are matched exactly and case-sensitively. An unmatched name goes to
                    // default, which changes nothing beyond the prompt and Apply already set
                    // above.
                    switch (cbMethods.Text)
                    {
                        // The two firmware methods take a file path, so Browse is shown and
                        // enabled, letting the user pick the file.
                        case "CompareFWVersion":
                            {
                                this.txtMethods.Enabled = true;
                                this.btBrowse.Enabled = true;
                                this.txtMethods.Visible = true;
                                this.btBrowse.Visible = true;
                                this.btApply.Enabled = true;
                                this.txtMethods.Text = Common.MSG_ENTER_FILE_PATH;
                                break;
                            }
                        // The three statistics methods take a typed buffer instead of a file, so
                        // Browse is hidden and the statistics prompt replaces the file-path
                        // prompt.
                        case "ResetStatistics":
                            {
                                txtMethods.Visible = true;
                                txtMethods.Enabled = true;
                                btBrowse.Visible = false;
                                btApply.Enabled = true;
                                txtMethods.Text = Common.MSG_ENTER_STATISTICS_BUFFER;
                                break;
                            }
                        // btApply is not set again here, but the enable before the switch already
                        // covers this case.
                        case "RetrieveStatistics":
                            {
                                txtMethods.Visible = true;
                                txtMethods.Enabled = true;
                                btBrowse.Visible = false;
                                txtMethods.Text = Common.MSG_ENTER_STATISTICS_BUFFER;
                                break;
                            }
                        case "UpdateFW":
                            {
                                this.txtMethods.Enabled = true;
                                this.btBrowse.Enabled = true;
                                this.txtMethods.Visible = true;
                                this.btBrowse.Visible = true;
                                txtMethods.Text = Common.MSG_ENTER_FILE_PATH;
                                break;
                            }
                        case "UpdateStatistics":
                            {
                                txtMethods.Visible = true;
                                txtMethods.Enabled = true;
                                btBrowse.Visible = false;
                                txtMethods.Text = Common.MSG_ENTER_STATISTICS_BUFFER;
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
                else 
                {
                    txtMethods.Enabled = false;
                    btBrowse.Enabled = false;
                    txtMethods.Visible = true;
                    btBrowse.Visible = true;
                    btApply.Enabled = false;
                }
                     //Brower button not visiable
                    if (txtMethods.Visible == true)
                    {                        
                        if(btBrowse.Visible==false)
                        {
                            btApply.Location = new Point(530, 223);
                        }
                        else
                        {
                            btApply.Location = new Point(567, 223);
                        }
                    }
                    else
                    {                        
                        btApply.Location = new Point(165, 223);
                    }
            }
            catch(Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ cbMethods_SelectedIndexChanged @@ AdvanceView"))
                    this.txtOutput.Text = "SelectMethod : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
                else
                    this.txtOutput.Text = "SelectMethod : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
        }

        /// <summary>
        /// Lets the user pick a file and copies its full path into the method input box.
        /// </summary>
        private void btBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // There are three filter entries, and the dialog opens on the first one (*.bin)
                // because FilterIndex defaults to 1. The MOC entry matches both .moc and .mocf.
                openFileDialog.Filter = "Binary Files(*.bin)|*.bin|Text File(*.txt)|*.txt|MOC Files(*.moc;*.mocf)|*.moc;*.mocf";
                openFileDialog.Title = "Open";
                // If the dialog is cancelled, txtMethods keeps its previous text, which may still
                // be the prompt message.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtMethods.Text = openFileDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ btBrowse_Click @@ AdvanceView"))
                    this.txtOutput.Text = "Browse : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
                else
                    this.txtOutput.Text = "Browse : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + this.txtOutput.Text;
            }
        }
        #endregion User defined functions
    }
}
#endregion AdvanceView
