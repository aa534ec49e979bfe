/*
 * Handles the Advanced view's property and query buttons for an opened POS for .NET scanner or
 * imager. A handler calls CheckForOpenDevice and ClearTextForFirstTimeLoading, sets or reads one
 * property through objCommon, objScanner or objImager, and prepends a result line plus a blank
 * line to txtOutput, so the newest entry sits on top. Failures go to three catch clauses in a
 * fixed order. A PosControlException prints its ErrorCode, a NullReferenceException prints the
 * not-opened-or-claimed message, and any other exception goes to Common.appendLog, whose bool
 * result picks the error text. TempStr is shared scratch space that these handlers reuse for
 * building the next output.
 */
using System;
using System.Windows.Forms;
using Microsoft.PointOfService;
using POS4Net;

namespace ValidationUtility.Forms
{
    public partial class AdvanceView : System.Windows.Forms.Form
    {
       #region Events

        /// <summary>
        /// Writes AutoDisable on whichever device cbDevType names, then logs the value that was
        /// set. The device object is picked per click from the combo text, so changing cbDevType
        /// between clicks sends the next set to the other object.
        /// </summary>
        private void btAutoDisable_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Called before any text is touched. If it throws, control goes straight to one of
                // the catch clauses below, so no success line can be written for a device that was
                // never reached.
                CheckForOpenDevice();

                // The current log is read before the device call, after the first-time text is
                // cleared. That way a new line is only put on top once the property set has
                // succeeded, and a failed set leaves the existing log as the base of the error line.
                ClearTextForFirstTimeLoading();
                TempStr = txtOutput.Text;
                // Index 0 of cbAutoDisable means True. Any other index takes the False branch,
                // including -1 when nothing is selected.
                if (cbAutoDisable.SelectedIndex == 0)
                {
                    // The comparison is exact and case-sensitive. Only the text "Scanner" routes
                    // to objScanner; every other value of cbDevType, including an empty one, goes
                    // to objImager.
                    if (cbDevType.Text == "Scanner")
                    {
                        objScanner.AutoDisable = true;
                        
                    }
                    else
                    {
                        objImager.AutoDisable = true;
                        
                    }

                    
                    // The new line goes ahead of the saved log with a blank line between them, so
                    // the output reads newest first. For example, if the saved log is "A", the box
                    // becomes "Set AutoDisable : True ", a line break, an empty line, then "A".
                    TempStr = "Set AutoDisable : True " + Environment.NewLine +
                                Environment.NewLine + TempStr;

                }
                else
                {
                    if (cbDevType.Text == "Scanner")
                    {
                        objScanner.AutoDisable = false;
                    }
                    else
                    {
                        objImager.AutoDisable = false;
                    }
                    
                    TempStr = "Set AutoDisable : False " + Environment.NewLine +
                                Environment.NewLine + TempStr;

                }

                // This is the only place the success text reaches the box. It runs after the
                // property set has returned, so a set that throws never leaves a success line
                // behind.
                txtOutput.Text = TempStr;
            
            }
            catch (PosControlException Pce)
            {
                // The device rejected the set. The line is the label, the trimmed combo text,
                // Common.MSG_RESULTCODE and Pce.ErrorCode, stacked on top of whatever the box
                // holds after the clear. It rebuilds from txtOutput.Text rather than TempStr, so
                // the result is the same however far the try block got.
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "Set AutoDisable :" + cbAutoDisable.Text.Trim() +
                                Common.MSG_RESULTCODE + Pce.ErrorCode +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException is reported as the device not being opened or claimed.
                // This includes the case where the selected device object is null when its
                // AutoDisable is set.
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "Set AutoDisable : " +
                                Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine +
                                Environment.NewLine + txtOutput.Text;
            }
            catch (Exception ex)
            {
                // The catch clause order matters. PosControlException and NullReferenceException
                // are caught first, so only other exceptions reach this general handler.
                ClearTextForFirstTimeLoading();

                // The message, the stack trace and a marker naming this handler and form are
                // passed to Common.appendLog. Its bool result picks the text: true shows
                // ERR_GEN_EXCEPTION and false shows ERR_GEN_EXCEPTION_UNLOGGED.
                if (Common.appendLog(ex.Message + ex.StackTrace + "@@ btAutoDisable_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "Set AutoDisable : " +
                                Common.ERR_GEN_EXCEPTION +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;

                }
                else
                {
                    txtOutput.Text = "Set AutoDisable : " +
                                Common.ERR_GEN_EXCEPTION_UNLOGGED +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                }
            }

        }

        /// <summary>
        /// Sets FreezeEvents through objCommon. Unlike the AutoDisable handler, it does not branch
        /// on cbDevType, so it acts on whatever object objCommon refers to.
        /// </summary>
        private void btFreezeEvents_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();

                ClearTextForFirstTimeLoading();
                TempStr = txtOutput.Text;

                // Index 0 means True, and any other index, including -1 for no selection, sets
                // False. Worked case: the log holds "Set FreezeEvent : True " and a blank line,
                // and index 1 is chosen. The box then shows "Set FreezeEvent : False ", a blank
                // line, and the earlier True line beneath it.
                if (cbFreezeEvents.SelectedIndex == 0)
                {
                    objCommon.FreezeEvents = true;
                    TempStr = "Set FreezeEvent : True " + Environment.NewLine +
                                Environment.NewLine + TempStr;

                }
                else
                {
                    objCommon.FreezeEvents = false;
                    TempStr = "Set FreezeEvent : False " + Environment.NewLine +
                                Environment.NewLine + TempStr;

                }

                // As in the AutoDisable handler, the text is written back only once the set has
                // returned without throwing.
                txtOutput.Text = TempStr;

            }
            catch (PosControlException Pce)
            {
                // Same error layout as the AutoDisable handler: the label, the combo's trimmed
                // text, Common.MSG_RESULTCODE and the ErrorCode, placed above the existing log.
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "Set FreezeEvent :" + cbFreezeEvents.Text.Trim() +
                                Common.MSG_RESULTCODE + Pce.ErrorCode +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();

                // Covers a null objCommon at the moment FreezeEvents is set, and reports it as an
                // unopened or unclaimed device.
                txtOutput.Text = "Set FreezeEvent : " +
                                Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine +
                                Environment.NewLine + txtOutput.Text;
            }
            catch (Exception Ex)
            {
                ClearTextForFirstTimeLoading();

                // The marker text passed with the exception names this handler, so its entries in
                // the log can be told apart from other handlers that log the same way.
                if (Common.appendLog(Ex.Message + Ex.StackTrace + "@@ btFreezeEvents_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "Set FreezeEvent : " +
                                Common.ERR_GEN_EXCEPTION +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;

                }
                else
                {
                    txtOutput.Text = "Set FreezeEvent : " +
                                Common.ERR_GEN_EXCEPTION_UNLOGGED +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                }


            }

        }

        /// <summary>
        /// Runs CheckHealth at the level chosen by cbCheckHealth's text and logs the string the
        /// device returns.
        /// </summary>
        private void btCheckHealth_Click(object sender, System.EventArgs e)
        {
            // Starts empty so that a combo text matching none of the cases still produces a line.
            // In that case the box shows "CheckHealth : " followed by nothing, and the device is
            // never called.
            string strCheckHealth = "";

            try
            {
                CheckForOpenDevice();

                // Matches on the visible text, exactly and case-sensitively. "Internal",
                // "External" and "Interactive" map one to one onto the HealthCheckLevel members of
                // the same name.
                switch (cbCheckHealth.Text)
                {
                    case "Internal":
                        strCheckHealth = objCommon.CheckHealth(HealthCheckLevel.Internal);
                        break;
                    case "External":
                        strCheckHealth = objCommon.CheckHealth(HealthCheckLevel.External);
                        break;
                    case "Interactive":
                        strCheckHealth = objCommon.CheckHealth(HealthCheckLevel.Interactive);
                        break;

                }


                // Here the clear comes after the device call, not before it as in the setters. The
                // result is held in strCheckHealth and joined with the log only once the call has
                // returned.
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "CheckHealth : " + strCheckHealth +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;

            }
            catch (PosControlException Pce)
            {
                ClearTextForFirstTimeLoading();

                // On failure, the line carries the chosen level text and the error code, not a
                // health result.
                txtOutput.Text = "CheckHealth : " + cbCheckHealth.Text.Trim() +
                                Common.MSG_RESULTCODE + Pce.ErrorCode +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "CheckHealth : " +
                                Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (Exception Ex)
            {
                ClearTextForFirstTimeLoading();

                // Logged with this handler's own marker. The UI text here uses "CheckHealth:"
                // without the space that the success and PosControlException lines have.
                if (Common.appendLog(Ex.Message + Ex.StackTrace + "@@ btCheckHealth_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "CheckHealth: " +
                                Common.ERR_GEN_EXCEPTION +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;

                }
                else
                {
                    txtOutput.Text = "CheckHealth: " +
                                Common.ERR_GEN_EXCEPTION_UNLOGGED +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                }


            }

        }

        private void btBinaryConv_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Sets PowerNotify from the text of cbPowerNotify. Only the exact strings "Enabled" and
        /// "Disabled" act; each maps to the PowerNotification member of the same name.
        /// </summary>
        private void btPowerNotify_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();

                // With any other text no case matches. The property is left unchanged and nothing
                // is written to the box. ClearTextForFirstTimeLoading is not called either,
                // because in this handler it sits inside each case.
                switch (cbPowerNotify.Text)
                {
                    case "Enabled":
                        objCommon.PowerNotify = PowerNotification.Enabled;
                        // The clear follows the set, so a value the device rejects jumps to the
                        // catch clause before the log is touched.
                        ClearTextForFirstTimeLoading();

                        txtOutput.Text = "Set PowerNotification : Enabled" +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                        break;
                    case "Disabled":

                        objCommon.PowerNotify = PowerNotification.Disabled;

                        ClearTextForFirstTimeLoading();

                        txtOutput.Text = "Set PowerNotification : Disabled" +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                        break;

                }


            }
            catch (PosControlException Pce)
            {
                ClearTextForFirstTimeLoading();

                // The rejected value is reported using the combo's trimmed text together with the
                // device's error code.
                txtOutput.Text = "Set PowerNotification :" + cbPowerNotify.Text.Trim() +
                                Common.MSG_RESULTCODE + Pce.ErrorCode +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "Set PowerNotification : " +
                                Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (Exception Ex)
            {
                ClearTextForFirstTimeLoading();

                if (Common.appendLog(Ex.Message + Ex.StackTrace + "@@ btPowerNotify_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "Set PowerNotification : " +
                                Common.ERR_GEN_EXCEPTION +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;

                }
                else
                {
                    txtOutput.Text = "Set PowerNotification : " +
                                Common.ERR_GEN_EXCEPTION_UNLOGGED +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                }


            }
        }

        /// <summary>
        /// Reads CheckHealthText, but only when objCommon is a Scanner instance. For any other
        /// device type, the method runs the clear and then writes nothing.
        /// </summary>
        private void btCheckHealthText_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();

                ClearTextForFirstTimeLoading();

                if (objCommon is Microsoft.PointOfService.Scanner)
                {
                    // The Busy state is read from objScanner, while the text itself is read from
                    // objCommon. When the state is Busy, Common.IDS_BUSY is shown in place of the
                    // text and CheckHealthText is not read at all.
                    if (objScanner.State == ControlState.Busy)
                    {
                        TempStr = txtOutput.Text;

                        TempStr = "CheckHealthText : " + Common.IDS_BUSY +
                                    Environment.NewLine + Environment.NewLine +
                                    TempStr;
                        txtOutput.Text = TempStr;
                    }
                    else
                    {
                        TempStr = txtOutput.Text;

                        // ToString is called on the returned property, so a null result would
                        // throw. The NullReferenceException clause would then report it as a
                        // device not opened or claimed.
                        TempStr = "CheckHealthText : " + objCommon.CheckHealthText.ToString() +
                                    Environment.NewLine + Environment.NewLine +
                                    TempStr;
                        txtOutput.Text = TempStr;
                    }
                }
            }
            catch (PosControlException Pce)
            {
                ClearTextForFirstTimeLoading();

                // Unlike the setters, this error line has only the ErrorCode after the label,
                // because no combo value is involved in a read.
                txtOutput.Text = "CheckHealthText : " + Pce.ErrorCode +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "CheckHealthText : " +
                                Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (Exception Ex)
            {
                ClearTextForFirstTimeLoading();

                // Logged through Common.appendLog like the other handlers. The UI label in both
                // branches below is spelled "ChechHealthText".
                if (Common.appendLog(Ex.Message + Ex.StackTrace + "@@ btCheckHealthText_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "ChechHealthText : " +
                                Common.ERR_GEN_EXCEPTION +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;

                }
                else
                {
                    txtOutput.Text = "ChechHealthText : " +
                                Common.ERR_GEN_EXCEPTION_UNLOGGED +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                }


            }

        }

        private void btOutputID_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Shows the ToString form of ServiceObjectVersion, placed on top of the log.
        /// </summary>
        private void btSOVersion_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();

                ClearTextForFirstTimeLoading();

                // The log is read into TempStr after the clear, and the new line is prepended. The
                // same read, prepend and write-back steps repeat in each of the query handlers
                // that follow.
                TempStr = txtOutput.Text;
                TempStr = "SOVersion : " + objCommon.ServiceObjectVersion.ToString() +
                            Environment.NewLine + Environment.NewLine + TempStr;
                txtOutput.Text = TempStr;
            }
            catch (PosControlException Pce)
            {
                ClearTextForFirstTimeLoading();

                // A failed read shows the label followed directly by the error code, with no combo
                // text.
                txtOutput.Text = "SOVersion : " + Pce.ErrorCode +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "SOVersion : " +
                                Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (Exception Ex)
            {
                ClearTextForFirstTimeLoading();

                if (Common.appendLog(Ex.Message + Ex.StackTrace + "@@ btSOVersion_Click @@ AdvanceView"))
                {
                    // The label here reads "SO Version" with a space, while the success and
                    // PosControlException lines use "SOVersion".
                    txtOutput.Text = "SO Version : " +
                                Common.ERR_GEN_EXCEPTION +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;

                }
                else
                {
                    txtOutput.Text = "SO Version : " +
                                Common.ERR_GEN_EXCEPTION_UNLOGGED +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                }


            }

        }

        /// <summary>
        /// Shows ServiceObjectDescription. ToString is called on it explicitly, so a null value
        /// would land in the NullReferenceException clause.
        /// </summary>
        private void btSODesc_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();

                ClearTextForFirstTimeLoading();

                TempStr = txtOutput.Text;
                TempStr = "SODescription : " + objCommon.ServiceObjectDescription.ToString() +
                            Environment.NewLine + Environment.NewLine + TempStr;
                txtOutput.Text = TempStr;
            }
            catch (PosControlException Pce)
            {
                ClearTextForFirstTimeLoading();

                // The error code alone follows the label, since a read has no user-chosen value to
                // echo.
                txtOutput.Text = "SODescription : " + Pce.ErrorCode +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "SODescription : " +
                                Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (Exception Ex)
            {
                ClearTextForFirstTimeLoading();

                if (Common.appendLog(Ex.Message + Ex.StackTrace + "@@ btSODesc_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "SODescription : " +
                                Common.ERR_GEN_EXCEPTION +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;

                }
                else
                {
                    txtOutput.Text = "SODescription : " +
                                Common.ERR_GEN_EXCEPTION_UNLOGGED +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                }


            }

        }

        /// <summary>
        /// Shows DeviceDescription. It is concatenated without ToString, so a null value adds
        /// nothing and the line ends right after the label instead of throwing.
        /// </summary>
        private void btDeviceDesc_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();

                ClearTextForFirstTimeLoading();

                TempStr = txtOutput.Text;
                TempStr = "DeviceDescription : " + objCommon.DeviceDescription +
                            Environment.NewLine + Environment.NewLine + TempStr;
                txtOutput.Text = TempStr;
            }
            catch (PosControlException Pce)
            {
                ClearTextForFirstTimeLoading();

                // A rejected read is shown as the label plus the device's error code, stacked
                // above the existing log.
                txtOutput.Text = "DeviceDescription : " + Pce.ErrorCode +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "DeviceDescription : " +
                                Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine +
                                Environment.NewLine + txtOutput.Text;
            }
            catch (Exception Ex)
            {
                ClearTextForFirstTimeLoading();

                if (Common.appendLog(Ex.Message + Ex.StackTrace + "@@ btDeviceDesc_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "DeviceDescription : " +
                                Common.ERR_GEN_EXCEPTION +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;

                }
                else
                {
                    txtOutput.Text = "DeviceDescription : " +
                                Common.ERR_GEN_EXCEPTION_UNLOGGED +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                }


            }
        }

        /// <summary>
        /// Shows DeviceName. As with DeviceDescription, it is concatenated directly, so a null name
        /// leaves the line with only its label.
        /// </summary>
        private void btDeviceNameState_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();

                ClearTextForFirstTimeLoading();

                TempStr = txtOutput.Text;
                TempStr = "DeviceName : " + objCommon.DeviceName +
                            Environment.NewLine + Environment.NewLine + TempStr;
                txtOutput.Text = TempStr;
            }
            catch (PosControlException Pce)
            {
                ClearTextForFirstTimeLoading();

                // The error path mirrors the other read handlers: the label, then Pce.ErrorCode,
                // then the prior log.
                txtOutput.Text = "DeviceName : " + Pce.ErrorCode +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "DeviceName : " +
                                Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (Exception Ex)
            {
                ClearTextForFirstTimeLoading();

                if (Common.appendLog(Ex.Message + Ex.StackTrace + "@@ btDeviceNameState_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "DeviceName : " +
                                Common.ERR_GEN_EXCEPTION +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;

                }
                else
                {
                    txtOutput.Text = "DeviceName : " +
                                Common.ERR_GEN_EXCEPTION_UNLOGGED +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                }


            }

        }

        /// <summary>
        /// Shows CapPowerReporting. It is an enum value, and concatenation calls its ToString, so
        /// the line shows the member name rather than a number.
        /// </summary>
        private void btCapPowerReporting_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();

                ClearTextForFirstTimeLoading();

                TempStr = txtOutput.Text;
                TempStr = "CAPPowerReporting : " + objCommon.CapPowerReporting +
                            Environment.NewLine + Environment.NewLine + TempStr;
                txtOutput.Text = TempStr;
            }
            catch (PosControlException Pce)
            {
                ClearTextForFirstTimeLoading();

                // A failed capability read is logged as the label plus the error code above the
                // existing log.
                txtOutput.Text = "CAPPowerReporting : " + Pce.ErrorCode +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "CAPPowerReporting : " +
                                Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (Exception Ex)
            {
                ClearTextForFirstTimeLoading();

                // Marked with this handler's name so its failures can be found in the log that
                // appendLog writes to.
                if (Common.appendLog(Ex.Message + Ex.StackTrace + "@@ btCapPowerReporting_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "CAPPowerReporting : " +
                    Common.ERR_GEN_EXCEPTION
                    + Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;

                }
                else
                {
                    txtOutput.Text = "CAPPowerReporting : " +
                                Common.ERR_GEN_EXCEPTION_UNLOGGED +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                }

            }
        }

        /// <summary>
        /// Shows CapStatisticsReporting. It is a bool, so its ToString gives "True" or "False"
        /// after the label.
        /// </summary>
        private void btCapStatisticsReporting_Click(object sender, System.EventArgs e)
        {
            try
            {
                CheckForOpenDevice();

                ClearTextForFirstTimeLoading();

                TempStr = txtOutput.Text;
                TempStr = "CAPStatisticsReporting :  " + objCommon.CapStatisticsReporting.ToString() +
                            Environment.NewLine + Environment.NewLine + TempStr;
                txtOutput.Text = TempStr;
            }
            catch (PosControlException Pce)
            {
                ClearTextForFirstTimeLoading();

                // The same error layout as the other read handlers: the label, the error code, a
                // blank line, then the prior text.
                txtOutput.Text = "CAPStatisticsReporting : " + Pce.ErrorCode +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ClearTextForFirstTimeLoading();

                txtOutput.Text = "CAPStatisticsReporting : " +
                                Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
            }
            catch (Exception Ex)
            {
                ClearTextForFirstTimeLoading();

                // The bool from appendLog decides between the logged and unlogged error messages,
                // as in every handler in this file.
                if (Common.appendLog(Ex.Message + Ex.StackTrace + "@@ btCapStatisticsReporting_Click @@ AdvanceView"))
                {
                    txtOutput.Text = "CAPStatisticsReporting : " +
                                Common.ERR_GEN_EXCEPTION +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;

                }
                else
                {
                    txtOutput.Text = "CAPStatisticsReporting : " +
                                Common.ERR_GEN_EXCEPTION_UNLOGGED +
                                Environment.NewLine + Environment.NewLine +
                                txtOutput.Text;
                }


            }
        }
        #endregion

    }
}
