/*
 * Drives a point-of-service device through its lifecycle from an advanced test form: it fills the
 * device-type and logical-name combo boxes, then opens, claims, releases and closes the chosen
 * device and sets DeviceEnabled and DataEventEnabled. The handlers share the generic device
 * reference objCommon, the typed references objScanner and objImager, and the step counter
 * IsOpenClaimed, which goes to 1000 when objects are created, 2000 after Open or Release, and 3000
 * after the first Claim. Open must come first: Claim from 2000 starts the background
 * DataCountThread, and Release and Close abort it. Close drops scanner and imager references so
 * the next Open builds fresh objects through CreateObjects. Results are written to txtOutput with
 * the newest entry first. PosControlException shows its error code, NullReferenceException is
 * reported as a device not opened or claimed, and any other exception goes through appendLog.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using Microsoft.PointOfService;
using System.Text;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Drawing.Printing;

namespace ValidationUtility.Forms
{
    /// <summary>
    /// Form used to load Advance View
    /// </summary>
    public partial class AdvanceView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Checks the two combo boxes, creates device objects only when none exist, and opens the
        /// device. It then drives every shown setting to a known state: flags that are true on the
        /// device are set false, and each combo box is set to the matching entry whether or not the
        /// device value changed, so the form and the device agree after each Open.
        /// </summary>
        private void btOpen_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Index 0 is the "Select" placeholder that BindDeviceTypes puts first, so index 0
                // means no device type has been chosen yet.
                if (cbDevType.SelectedIndex == 0)
                {
                    ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(POS4Net.Common.MSG_PLS_SELECT_DEVICE_TYPE, objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Exclamation);
                    cbDevType.Focus();
                }
                else if (cbDevName.SelectedIndex == 0)
                {
                    // The same placeholder check is made for the logical name. When
                    // BindLogicalNames finds no names, index 0 holds MSG_NO_DEV_EXISTS and the
                    // combo is disabled, so that case also ends here.
                    ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(POS4Net.Common.MSG_PLS_SELECT_DEVICE_NAME, objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Exclamation);
                    cbDevName.Focus();
                }
                else //both device type and device name selected
                {
                    lblStatus.Text = POS4Net.Common.MSG_DEV_OPENING;
                    // Update repaints the label at once, because Open blocks the UI thread before
                    // the message loop can redraw it.
                    lblStatus.Update();

                    // objCommon survives Close for device types other than Scanner and
                    // ImageScanner, so a reopen of such a device reuses the existing object, and
                    // IsOpenClaimed is set to 1000 only when objects are actually created.
                    if (objCommon == null)
                    {
                        CreateObjects(cbDevType.Text);
                        IsOpenClaimed = 1000;
                    }

                    // If Open fails it throws, and control jumps to the catch blocks, so none of
                    // the property resets below run for a device that did not open.
                    objCommon.Open();


                    // For scanners both DataEventEnabled and DecodeData are forced false. Index 1
                    // is chosen in both branches, and btDataEventEnabled_Click treats index 0 as
                    // true, so index 1 shows False.
                    if (objCommon is Microsoft.PointOfService.Scanner)
                    {
                        if (objScanner.DataEventEnabled == true)
                        {
                            objScanner.DataEventEnabled = false;
                            cbDataEventEnabled.SelectedIndex = 1;
                        }
                        else
                        {
                            cbDataEventEnabled.SelectedIndex = 1;
                        }

                        if (objScanner.DecodeData == true)
                        {
                            // The first control in pnlDeviceSpecific is cast to the scanner panel
                            // so that its DecodeData combo can follow the device value.
                            objScanner.DecodeData = false;
                            ((Scanner)pnlDeviceSpecific.Controls[0]).cbDecodeData.SelectedIndex = 1;
                        }
                        else
                        {
                            ((Scanner)pnlDeviceSpecific.Controls[0]).cbDecodeData.SelectedIndex = 1;
                        }
                    }

                    // DeviceEnabled is common to every device type, so this step runs for scanners
                    // and imagers alike. In btDeviceEnabled_Click index 1 of this combo means
                    // False.
                    if (objCommon.DeviceEnabled == true)
                    {
                        objCommon.DeviceEnabled = false;
                        cbDeviceEnabled.SelectedIndex = 1;
                    }
                    else
                    {
                        cbDeviceEnabled.SelectedIndex = 1;
                    }

                    // AutoDisable is set only on a scanner, through the typed objScanner
                    // reference.
                    if (objCommon is Microsoft.PointOfService.Scanner)
                    {
                        if (objScanner.AutoDisable == true)
                        {
                            objScanner.AutoDisable = false;
                            cbAutoDisable.SelectedIndex = 1;
                        }
                        else
                        {
                            cbAutoDisable.SelectedIndex = 1;
                        }

                    }

                    if (objCommon.FreezeEvents == true)
                    {
                        objCommon.FreezeEvents = false;
                        cbFreezeEvents.SelectedIndex = 1;
                    }
                    else
                    {
                        cbFreezeEvents.SelectedIndex = 1;
                    }

                    // CheckHealth is only reset in the form. No call is made to the device here.
                    cbCheckHealth.SelectedIndex = 0;

                    // PowerNotify is written only when it is not already Disabled. This step runs
                    // after DeviceEnabled has been forced false above. Both branches leave the
                    // combo on index 0.
                    if (objCommon.PowerNotify == PowerNotification.Disabled)
                    {
                        cbPowerNotify.SelectedIndex = 0;
                    }
                    else
                    {
                        objCommon.PowerNotify = PowerNotification.Disabled;
                        cbPowerNotify.SelectedIndex = 0;
                    }
                    // 2000 marks the device as opened. btClaim_Click looks for this value before
                    // it starts the counter thread, and btRelease_Click returns to it.
                    IsOpenClaimed = 2000;
                    ClearTextForFirstTimeLoading();
                    // Each entry is put in front of the existing text, so the log reads newest
                    // first, for example "Open : " followed by MSG_SUCESS and a blank line, with
                    // older entries below.
                    txtOutput.Text = "Open : " + POS4Net.Common.MSG_SUCESS + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    lblStatus.Text = "";
                    lblStatus.Update();
                    // The logical-name combo stays locked while a device is open, so the selection
                    // cannot drift from the opened object. btClose_Click unlocks it again.
                    IsDeviceOpened = true;
                    cbDevName.Enabled = false;
                }
            }
            catch (PosControlException ce)
            {
                // Only these two error codes drop the device references, so the next Open goes
                // back through CreateObjects. Other failures keep the objects, and a retry reuses
                // them.
                if (ErrorCode.NoService == ce.ErrorCode ||
                    ErrorCode.NoHardware == ce.ErrorCode)//104,107
                {
                    objCommon = null;
                    objScanner= null;
                }
                ClearTextForFirstTimeLoading();
                toolStripStatusLabel.Text = "";
                lblStatus.Text = "";
                // The ErrorCode enum value is joined into the string, so the log shows its name
                // and not a message text.
                txtOutput.Text = "Open : " + ce.ErrorCode + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                toolStripStatusLabel.Text = "";
                lblStatus.Text = "";
                // appendLog returns a bool that picks the message. True shows ERR_GEN_EXCEPTION
                // and false shows the ERR_GEN_EXCEPTION_UNLOGGED variant. Every general catch in
                // this file follows the same pattern.
                if (POS4Net.Common.appendLog(ex.Message + ex.StackTrace+ "@@ btOpen_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "Open : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {
                    txtOutput.Text = "Open : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
            }

        }

        /// <summary>
        /// Method used to Bind Device types to combo box while loading configuration window
        /// </summary>
        public void BindDeviceTypes()
        {
            try
            {
                // The list is rebuilt from scratch with "Select" at index 0, and btOpen_Click
                // relies on that index to detect that no choice was made.
                cbDevType.Items.Clear();
                cbDevType.Items.Add(objResMan.GetString("Select"));
                string[] devtypes = POS4Net.Common.getDeviceTypes();
                foreach (string s in devtypes)
                {
                    cbDevType.Items.Add(s);
                }
                // Index 2 is the second entry returned by getDeviceTypes, because index 1 is the
                // first real type. If fewer than two types come back, setting the index throws,
                // and the catch below reports the error.
                cbDevType.SelectedIndex = 2;
            }
            catch (Exception ex)
            {
                if (POS4Net.Common.appendLog(ex.Message + ex.StackTrace + "@@ BindLogicalNames @@ AdvanceView"))
                {
                    txtOutput.Text = "Getting Device Types : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {

                    txtOutput.Text = "Getting Device Types : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
            }

        }
        /// <summary>
        /// Method used to parse device and configuration files.
        /// </summary>
        /// <param name="deviceType"></param>
        public void BindLogicalNames(string deviceType)
        {
            try
            {
                // Like the device-type list, the name list starts with the "Select" placeholder at
                // index 0.
                cbDevName.Items.Clear();
                cbDevName.Items.Add(objResMan.GetString("Select"));
                // The lookup key is the trimmed text of the selected device type in cbDevType. If
                // nothing is selected, SelectedItem is null and the general catch reports the
                // error.
                ArrayList logicalnames = POS4Net.Common.getLogicalNamesFromXML(cbDevType.SelectedItem.ToString().Trim());
                if (logicalnames.Count > 0)
                {
                    foreach (object obj in logicalnames)
                    {
                        cbDevName.Items.Add(obj.ToString());
                    }
                    // After filling, the placeholder is shown, so the user must pick a real name
                    // before btOpen_Click will proceed.
                    cbDevName.SelectedIndex = 0;
                    cbDevName.Enabled = true;
                }
                else
                {
                    // With no logical names, the placeholder is replaced by MSG_NO_DEV_EXISTS and
                    // the combo is disabled. btClose_Click compares the combo text with this
                    // message so it does not re-enable the combo.
                    cbDevName.Items.Clear();
                    cbDevName.Items.Add(POS4Net.Common.MSG_NO_DEV_EXISTS);
                    cbDevName.SelectedIndex = 0;
                    cbDevName.Enabled = false;
                }
            }
            
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if (POS4Net.Common.appendLog(ex.Message + ex.StackTrace+ "@@ BindLogicalNames @@ AdvanceView"))
                {
                    txtOutput.Text = "Getting Logical Names : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {
                    txtOutput.Text = "Getting Logical Names : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }

            }
        }

        /// <summary>
        /// Claims the open device with the timeout typed in txtClaim. On the first claim after Open
        /// or Release it starts the data-count thread, then reminds the user which scanner flags
        /// still block data.
        /// </summary>
        private void btClaim_Click(object sender, System.EventArgs e)
        {
            try
            {
                lblStatus.Text = POS4Net.Common.MSG_DEV_CLAIMING;
                lblStatus.Update();
                CheckForOpenDevice();
                // An empty timeout is rejected here. Non-numeric text reaches Convert.ToInt32 and
                // lands in the FormatException catch. A number too large for Int32 raises
                // OverflowException, which the general catch logs.
                if (txtClaim.Text == "")
                {
                    ValidationUtilityMessageBox.ValidationMessageBox.ShowMsg(POS4Net.Common.MSG_VALID_CLAIM_TIMEOUT, objResMan.GetString("About_validation_utility"), ValidationUtilityMessageBox.ValidationMessageBoxButtons.OK, ValidationUtilityMessageBox.ValidationMessageBoxIcon.Exclamation);
                    txtClaim.Focus();
                    toolStripStatusLabel.Text = " ";
                    lblStatus.Text = "";
                }
                else
                {
                    // A null objCommon, when no device is open, throws NullReferenceException
                    // here, and that is reported as MSG_DEVICE_NOT_OPENED_CLAIMED.
                    objCommon.Claim(Convert.ToInt32(txtClaim.Text));

                    // Trace: Open sets 2000, and Claim moves it to 3000 and starts one thread. A
                    // second Claim leaves 3000 and starts no new thread. Release goes back to
                    // 2000, so the next Claim starts a new thread.
                    if (IsOpenClaimed == 2000)
                    {
                        IsOpenClaimed = 3000;
                        lblDataCount.Visible = true;
                        ThreadStart ts = new ThreadStart(UpdateDataCount);
                        // UpdateDataCount runs on its own thread until btRelease_Click or
                        // btClose_Click aborts it.
                        DataCountThread = new Thread(ts);
                        DataCountThread.Start();
                        // The combo is set through its text and gets focus, which points the user
                        // at enabling the device as the next step.
                        cbDeviceEnabled.Text = "False";
                        cbDeviceEnabled.Focus();
                    }
                    ClearTextForFirstTimeLoading();
                    txtOutput.Text = "Claim : " + POS4Net.Common.MSG_SUCESS + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                    // After a successful claim of a scanner, the log reminds the technician which
                    // of DeviceEnabled and DataEventEnabled still have to be set before data
                    // arrives. Both appear in one message when both are false.
                    if (objCommon is Microsoft.PointOfService.Scanner)
                    {
                        if (objScanner.DeviceEnabled==false && objScanner.DataEventEnabled == false)
                        {
                            txtOutput.Text = POS4Net.Common.MSG_SET_DEVENABLE_AND_DATAEVENT_TRUE + Environment.NewLine + txtOutput.Text;

                        }
                        else if (objScanner.DeviceEnabled == false)
                        {
                            txtOutput.Text = POS4Net.Common.MSG_SET_DEVENABLE_TRUE + Environment.NewLine + txtOutput.Text;
                        }
                        else if (objScanner.DataEventEnabled == false)
                        {
                            txtOutput.Text = POS4Net.Common.MSG_SET_DATAEVENT_ENABLE_TRUE + Environment.NewLine + txtOutput.Text;
                        }
                    }
                    lblStatus.Text = " ";
                    lblStatus.Update();
                }


            }
            catch (PosControlException ce)
            {
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "Claim : " + ce.ErrorCode + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                toolStripStatusLabel.Text = " ";
                lblStatus.Text = "";
            }
            catch (System.FormatException)
            {
                ClearTextForFirstTimeLoading();
                toolStripStatusLabel.Text = " ";
                lblStatus.Text = "";
                txtOutput.Text = "Claim : " + POS4Net.Common.MSG_TIMEOUT_NOT_INTEGER + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (System.NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                txtOutput.Text = " Claim : " + POS4Net.Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                toolStripStatusLabel.Text = " ";
                lblStatus.Text = "";
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                toolStripStatusLabel.Text = " ";
                lblStatus.Text = "";
                if (POS4Net.Common.appendLog(ex.Message + ex.StackTrace + "@@ btClaim_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "Claim : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {

                    txtOutput.Text = "Claim : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }

            }
        }

        /// <summary>
        /// Keeps the error arguments in DeviceErrorArgs and shows them in a modal ErrorEventForm,
        /// so this handler does not return until the dialog is closed.
        /// </summary>
        private void objScanner_ErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            DeviceErrorArgs = e;
            ErrorEventForm errorEventForm = new ErrorEventForm(DeviceErrorArgs);
            errorEventForm.ShowDialog();
        }
        /// <summary>
        /// Shows the frames of an imager data event in PbImagePreview and enables the full-screen
        /// button.
        /// </summary>
        private void objImager_DataEvent(object sender, DataEventArgs e)
        {

            try
            {
                ReadOnlyCollection<Bitmap> objFrameData = objImager.FrameData;
                // A single-sensor frame uses only index 0. An empty collection would throw here
                // and go to the general catch.
                if (objImager.FrameType == Microsoft.PointOfService.FrameType.SingleSensor)
                {
                    PbImagePreview.Image = objFrameData[0];
                    btnFullScreen.Enabled = true;
                }
                else
                {
                    // Each frame replaces the previous preview, so only the last one stays
                    // visible. For example, with three frames the image at index 2 is the one
                    // shown.
                    foreach (Bitmap img in objFrameData)
                    {
                        PbImagePreview.Image = img;
                        btnFullScreen.Enabled = true;
                    }
                }
            }
            catch (PosControlException ce)
            {
                txtOutput.Text = "FrameData : " + ce.ErrorCode + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (System.NullReferenceException)
            {
                txtOutput.Text = "FrameData : " + POS4Net.Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception ex)
            {
                if (POS4Net.Common.appendLog(ex.Message + ex.StackTrace+ "@@ btCapVideoData_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "FrameData : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {

                    txtOutput.Text = "FrameData : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }

            }
        }

        /// <summary>
        /// Releases the claim, stops the counter thread, and forces DeviceEnabled false. The state
        /// then goes back to 2000 so that a later Claim starts counting again.
        /// </summary>
        private void btRelease_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();
                objCommon.Release();
                if (DataCountThread != null)
                {
                    // Abort is skipped for a suspended thread, because Thread.Abort throws
                    // ThreadStateException on a suspended thread.
                    if (DataCountThread.IsAlive && DataCountThread.ThreadState != System.Threading.ThreadState.Suspended)
                    {
                        DataCountThread.Abort();
                    }
                }

                if (objCommon.DeviceEnabled == true)
                {
                    objCommon.DeviceEnabled = false;
                    cbDeviceEnabled.SelectedIndex = 1;
                }
                else
                {

                    cbDeviceEnabled.SelectedIndex = 1;
                }
                // m_bDeviceEnable is read back from the device, not from the combo, so it matches
                // the device's real value, as btDeviceEnabled_Click also keeps it.
                m_bDeviceEnable = objCommon.DeviceEnabled;

                ClearTextForFirstTimeLoading();
                // The counter label is reset by hand because the thread that updated it has just
                // been aborted.
                lblDataCount.Text = "Data Count :       0";
                IsOpenClaimed = 2000;
                txtOutput.Text = "Release : " + POS4Net.Common.MSG_SUCESS + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (PosControlException ce)
            {
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "Release : " + ce.ErrorCode + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (System.NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "Release : " + POS4Net.Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if (POS4Net.Common.appendLog(ex.Message + ex.StackTrace+ "@@ btClaim_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "Release : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {

                    txtOutput.Text = "Release : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }

            }
        }

        /// <summary>
        /// Stops the counter thread before closing, then puts the form back to the same state
        /// btOpen_Click leaves: IsOpenClaimed at 1000, the counter hidden, and each combo on its
        /// default entry.
        /// </summary>
        private void btClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();
                if (DataCountThread != null)
                {
                    if (DataCountThread.IsAlive && DataCountThread.ThreadState != System.Threading.ThreadState.Suspended)
                    {
                        DataCountThread.Abort();
                    }
                }

                // Close runs after the thread abort, so the thread has been asked to stop before
                // the device goes away.
                objCommon.Close();

                ResizeOutputTextBox(true);

                // 1000 is the same value btOpen_Click sets after CreateObjects, so the next Open
                // sees the state of a newly created device.
                IsOpenClaimed = 1000;
                lblDataCount.Visible = false;
                // To keep the same UI in Advanced view
                cbDataEventEnabled.SelectedIndex = 1;
                cbAutoDisable.SelectedIndex = 1;
                cbFreezeEvents.SelectedIndex = 1;
                cbCheckHealth.SelectedIndex = 0;
                cbPowerNotify.SelectedIndex = 0;
                cbDeviceEnabled.SelectedIndex = 1;

                // Only Scanner and ImageScanner devices drop their references. For these the next
                // Open runs CreateObjects again, while other types keep objCommon for reuse. The
                // scanner branch also clears the scan fields on the device panel.
                if (objCommon is Microsoft.PointOfService.Scanner)
                {
                    objCommon = null;
                    objScanner = null;
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanData.Text = "";
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataLabel.Text = "";
                    ((Scanner)pnlDeviceSpecific.Controls[0]).txtScanDataType.Text = "";
                    ((Scanner)pnlDeviceSpecific.Controls[0]).cbDecodeData.SelectedIndex = 1;
                }
                else if (objCommon is Microsoft.PointOfService.ImageScanner)
                {
                    objCommon = null;
                    objImager = null;
                    
                }                
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "Close : " + POS4Net.Common.MSG_SUCESS + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                IsDeviceOpened = false;

                // The name combo is unlocked again unless it holds MSG_NO_DEV_EXISTS, which
                // BindLogicalNames disables on purpose. Every catch below repeats this check, so a
                // failed Close also unlocks it.
                if (cbDevName.Text != POS4Net.Common.MSG_NO_DEV_EXISTS)
                {
                    cbDevName.Enabled = true;
                }
            }
            catch (PosControlException ce)
            {
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "Close : " + ce.ErrorCode + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                if (cbDevName.Text != POS4Net.Common.MSG_NO_DEV_EXISTS)
                {
                    cbDevName.Enabled = true;
                }
            }
            catch (System.NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "Close : " + POS4Net.Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                if (cbDevName.Text != POS4Net.Common.MSG_NO_DEV_EXISTS)
                {
                    cbDevName.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if (POS4Net.Common.appendLog(ex.Message + ex.StackTrace+ "@@ btClose_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "Close : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {

                    txtOutput.Text = "Close : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                if (cbDevName.Text != POS4Net.Common.MSG_NO_DEV_EXISTS)
                {
                    cbDevName.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Index 0 of cbDeviceEnabled sets the device true and any other index sets it false, and
        /// m_bDeviceEnable is kept in step with what was written.
        /// </summary>
        private void btDeviceEnabled_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();
                // The log is copied into TempStr before the device call. The new entry is put in
                // front of the copy, which is written back after ClearTextForFirstTimeLoading, so
                // the entry sits on top of the text as it stood before that call.
                TempStr = txtOutput.Text;
                if (cbDeviceEnabled.SelectedIndex == 0)
                {
                    objCommon.DeviceEnabled = true;
                    TempStr = "Set DeviceEnabled : True " + Environment.NewLine + Environment.NewLine + TempStr;
                    m_bDeviceEnable = true;
                }
                else
                {
                    objCommon.DeviceEnabled = false;
                    TempStr = "Set DeviceEnabled : False " + Environment.NewLine + Environment.NewLine + TempStr;
                    m_bDeviceEnable = false;
                }
                ClearTextForFirstTimeLoading();
                txtOutput.Text = TempStr;

            }
            catch (PosControlException ce)
            {
                ClearTextForFirstTimeLoading();
                // On a device error the log shows the combo's current text as the value that was
                // tried, followed by MSG_RESULTCODE and the error code.
                txtOutput.Text = "Set DeviceEnabled :" + cbDeviceEnabled.Text.Trim() + POS4Net.Common.MSG_RESULTCODE + ce.ErrorCode + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (System.NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "Set DeviceEnabled : " + POS4Net.Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if (POS4Net.Common.appendLog(ex.Message + ex.StackTrace+ "@@ btDeviceEnabled_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "Set DeviceEnabled : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {

                    txtOutput.Text = "Set DeviceEnabled : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }

            }
        }

        /// <summary>
        /// Picks the typed reference by comparing the device-type text with the name of
        /// DeviceType.Scanner. A match uses objScanner and anything else uses objImager. If the
        /// chosen reference is null, the NullReferenceException catch reports that the device is
        /// not opened.
        /// </summary>
        private void btDataEventEnabled_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();
                TempStr = txtOutput.Text;
                // As with DeviceEnabled, index 0 means True and any other index means False, and
                // the same TempStr approach keeps the new entry above the earlier log.
                if (cbDataEventEnabled.SelectedIndex == 0)
                {
                    if (cbDevType.Text == DeviceType.Scanner.ToString())
                    {
                        objScanner.DataEventEnabled = true;
                    }
                    else
                    {
                        objImager.DataEventEnabled = true;
                    }
                    TempStr = "Set DataEventEnabled : True " + Environment.NewLine + Environment.NewLine + TempStr;
                }
                else
                {

                    if (cbDevType.Text == DeviceType.Scanner.ToString())
                    {
                        objScanner.DataEventEnabled = false;
                    }
                    else
                    {
                        objImager.DataEventEnabled = false;
                    }
                    TempStr = "Set DataEventEnabled : False " + Environment.NewLine + Environment.NewLine + TempStr;

                }


                ClearTextForFirstTimeLoading();
                txtOutput.Text = TempStr;

            }
            catch (PosControlException ce)
            {
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "Set DataEventEnabled :" + cbDataEventEnabled.Text.Trim() + POS4Net.Common.MSG_RESULTCODE + ce.ErrorCode + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (System.NullReferenceException)
            {
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "Set DataEventEnabled : " + POS4Net.Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception ex)
            {
                ClearTextForFirstTimeLoading();
                if (POS4Net.Common.appendLog(ex.Message + ex.StackTrace+ "@@ btDataEventEnabled_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "Set DataEventEnabled : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
                else
                {

                    txtOutput.Text = "Set DataEventEnabled : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
                }
            }
        }

    }
}
