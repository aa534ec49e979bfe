#region Imported Namespaces
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.PointOfService;
using POS4Net;
#endregion Imported Namespaces

namespace ValidationUtility.Forms
{
    public partial class AdvanceView : System.Windows.Forms.Form
    {
        #region Helpers

        /// <summary>Bytes offered to the device for an image.</summary>
        private const int IMAGE_BUFFER_SIZE = 1024 * 1024;
        /// <summary>Bytes offered to the device for a serial command and its reply.</summary>
        private const int COMMAND_BUFFER_SIZE = 4096;

        /// <summary>
        /// The first action after loading replaces the default output text instead of adding to it.
        /// </summary>
        internal void ClearTextForFirstTimeLoading()
        {
            if (IsLoadingFirstTime)
            {
                txtOutput.Text = "";
                IsLoadingFirstTime = false;
            }
        }

        /// <summary>
        /// No device object means nothing was opened; the handlers' catch reports that.
        /// </summary>
        public void CheckForOpenDevice()
        {
            if (objCommon == null)
            {
                throw new NullReferenceException(Common.MSG_DEVICE_NOT_OPENED_CLAIMED);
            }
        }

        private void CheckForNoDevice(DeviceInfo SelectedDeviceInfo)
        {
            if (SelectedDeviceInfo == null)
            {
                throw new PosControlException(Common.MSG_NO_DEV, ErrorCode.NoExist);
            }
        }

        /// <summary>
        /// Adds the text at the top of the output, newest first.
        /// </summary>
        private void WriteOutput(string text)
        {
            ClearTextForFirstTimeLoading();
            txtOutput.Text = text + Environment.NewLine + txtOutput.Text;
        }

        /// <summary>
        /// Gives the output box the width of the current device type's layout.
        /// </summary>
        private void ResizeOutputTextBox(bool IsDeviceTypeLayout)
        {
            if (IsDeviceTypeLayout)
            {
                switch (cbDevType.Text)
                {
                    case "Scanner":
                        txtOutput.Size = new Size(655, 152);
                        break;
                    case "ImageScanner":
                        txtOutput.Size = new Size(456, 152);
                        break;
                    default:
                        txtOutput.Size = new Size(611, 152);
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the combo boxes from the device, index 0 being True (or Disabled for PowerNotify).
        /// </summary>
        private void SetComboBoxValues()
        {
            cbDeviceEnabled.SelectedIndex = objCommon.DeviceEnabled ? 0 : 1;
            cbFreezeEvents.SelectedIndex = objCommon.FreezeEvents ? 0 : 1;
            cbPowerNotify.SelectedIndex = objCommon.PowerNotify == PowerNotification.Enabled ? 1 : 0;
            if (objCommon is Microsoft.PointOfService.Scanner)
            {
                cbDataEventEnabled.SelectedIndex = objScanner.DataEventEnabled ? 0 : 1;
                cbAutoDisable.SelectedIndex = objScanner.AutoDisable ? 0 : 1;
                scanner1.cbDecodeData.SelectedIndex = objScanner.DecodeData ? 0 : 1;
            }
            else if (objCommon is ImageScanner)
            {
                cbDataEventEnabled.SelectedIndex = objImager.DataEventEnabled ? 0 : 1;
                cbAutoDisable.SelectedIndex = objImager.AutoDisable ? 0 : 1;
            }
        }

        /// <summary>
        /// Sets the device from the combo boxes, once its power is back.
        /// </summary>
        private void ResynchronizeDevice()
        {
            objCommon.DeviceEnabled = cbDeviceEnabled.SelectedIndex == 0;
            objCommon.FreezeEvents = cbFreezeEvents.SelectedIndex == 0;
            if (objCommon is Microsoft.PointOfService.Scanner)
            {
                objScanner.AutoDisable = cbAutoDisable.SelectedIndex == 0;
                objScanner.DecodeData = scanner1.cbDecodeData.SelectedIndex == 0;
                objScanner.DataEventEnabled = cbDataEventEnabled.SelectedIndex == 0;
            }
            else if (objCommon is ImageScanner)
            {
                objImager.AutoDisable = cbAutoDisable.SelectedIndex == 0;
                objImager.DataEventEnabled = cbDataEventEnabled.SelectedIndex == 0;
            }
        }

        private void CloseAnyOpenDevice()
        {
            if (objCommon != null)
            {
                try
                {
                    objCommon.Close();
                }
                catch (PosControlException)
                {
                    // the device was not open
                }
                objCommon = null;
                objScanner = null;
                objImager = null;
                IsDeviceOpened = false;
                IsOpenClaimed = 1000;
            }
        }

        /// <summary>
        /// Runs on the data count thread that Claim starts: keeps the label current, through the
        /// form's thread, for as long as the device stays claimed.
        /// </summary>
        private void UpdateDataCount()
        {
            bool claimed = true;
            while (claimed)
            {
                try
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        claimed = objCommon != null && objCommon.Claimed;
                        if (claimed && objCommon is Microsoft.PointOfService.Scanner)
                        {
                            lblDataCount.Text = "Data Count :       " + objScanner.DataCount;
                        }
                        else if (claimed && objCommon is ImageScanner)
                        {
                            lblDataCount.Text = "Data Count :       " + objImager.DataCount;
                        }
                    });
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception)
                {
                    claimed = false;
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// The Raise Error Event item shows only when the application configuration names its command.
        /// </summary>
        private void EnableErrorEventInMenu()
        {
            raiseErrorEventMenuItem.Visible = ConfigurationSettings.AppSettings["DIO_RAISE_ERROR_EVENT"] != null;
        }

        /// <summary>
        /// Closing the window is Exit: the device is closed and the program ends, unless it is busy.
        /// Exit runs once this close has been called off, as if chosen from the menu.
        /// </summary>
        private void AdvanceView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                BeginInvoke((MethodInvoker)delegate { MenuExit_Click(sender, e); });
            }
        }

        #endregion Helpers

        #region Control Events

        private void cbDevName_Click(object sender, EventArgs e)
        {
        }

        private void lblImagePreview_Click(object sender, EventArgs e)
        {
        }

        private void PbImagePreview_Click(object sender, EventArgs e)
        {
        }

        private void cbPowerNotify_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btCODesc_Click(object sender, EventArgs e)
        {
        }

        private void PbImagePreview_DoubleClick(object sender, EventArgs e)
        {
            btnFullScreen_Click(sender, e);
        }

        /// <summary>
        /// A click in the methods box clears its prompt.
        /// </summary>
        private void txtMethods_Click(object sender, EventArgs e)
        {
            if (IsPromptText(txtMethods.Text))
            {
                txtMethods.Text = "";
            }
        }

        private static bool IsPromptText(string text)
        {
            return text == Common.MSG_ENTER_FILE_PATH || text == Common.MSG_ENTER_TEXT_HERE || text == Common.MSG_ENTER_STATISTICS_BUFFER;
        }

        #endregion Control Events

        #region DirectIO

        private void GetBMPImageMenuItem_Click(object sender, EventArgs e)
        {
            DoImageCommand("DIO_GET_BMP_IMAGE");
        }

        private void GetJPEGImageMenuItem_Click(object sender, EventArgs e)
        {
            DoImageCommand("DIO_GET_JPEG_IMAGE");
        }

        private void GetTIFFBINImageMenuItem_Click(object sender, EventArgs e)
        {
            DoImageCommand("DIO_GET_TIFFBIN_IMAGE");
        }

        private void GetTIFFGRAYImageMenuItem_Click(object sender, EventArgs e)
        {
            DoImageCommand("DIO_GET_TIFFGRAY_IMAGE");
        }

        /// <summary>
        /// Asks the device for an image and shows it as the preview.
        /// </summary>
        private void DoImageCommand(string command)
        {
            try
            {
                CheckForOpenDevice();
                lblStatus.Text = Common.MSG_DEV_PER_DIRECTIO;
                lblStatus.Update();
                byte[] buffer = new byte[IMAGE_BUFFER_SIZE];
                DirectIOData result = objCommon.DirectIO(Common.getDirectIOCommandCode(command), buffer.Length, buffer);
                using (MemoryStream stream = new MemoryStream((byte[])result.Object, 0, result.Data))
                using (Image image = Image.FromStream(stream))
                {
                    PbImagePreview.Image = new Bitmap(image);
                }
                txtOutput.Size = new Size(456, 152);
                PbImagePreview.Visible = true;
                lblImagePreview.Visible = true;
                btnFullScreen.Visible = true;
                btnFullScreen.Enabled = true;
                ClearTextForFirstTimeLoading();
                txtOutput.Text = command + " : " + Common.MSG_SUCESS + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception ex)
            {
                WriteDirectIOError(command, ex, "DoImageCommand");
            }
            lblStatus.Text = "";
        }

        /// <summary>
        /// Sends the methods box's text to the device and shows its reply.
        /// </summary>
        private void MenuSerialCommand_Click(object sender, EventArgs e)
        {
            try
            {
                CheckForOpenDevice();
                if (!HasArgument("Serial Command"))
                {
                    return;
                }
                byte[] buffer = new byte[COMMAND_BUFFER_SIZE];
                Encoding.ASCII.GetBytes(txtMethods.Text, 0, Math.Min(txtMethods.Text.Length, COMMAND_BUFFER_SIZE - 2), buffer, 0);
                DirectIOData result = objCommon.DirectIO(Common.getDirectIOCommandCode("DIO_SERIAL_COMMAND"), buffer.Length, buffer);
                byte[] reply = new byte[result.Data];
                Array.Copy((byte[])result.Object, reply, result.Data);
                ClearTextForFirstTimeLoading();
                txtOutput.Text = "Serial Command : " + Common.getScandataValue(reply) + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception ex)
            {
                WriteDirectIOError("Serial Command", ex, "MenuSerialCommand_Click");
            }
        }

        /// <summary>
        /// Sets the device's command timeout, in milliseconds, from the methods box.
        /// </summary>
        private void MenuSetMenuCommandTimeout_Click(object sender, EventArgs e)
        {
            try
            {
                CheckForOpenDevice();
                if (!HasArgument("Command Timeout"))
                {
                    return;
                }
                int timeout;
                if (!Int32.TryParse(txtMethods.Text.Trim(), out timeout))
                {
                    WriteOutput("Command Timeout : " + Common.MSG_TIMEOUT_NOT_INTEGER + Environment.NewLine);
                    return;
                }
                objCommon.DirectIO(Common.getDirectIOCommandCode("DIO_COMMAND_TIMEOUT"), timeout, null);
                WriteOutput("Command Timeout : " + timeout + " " + Common.MSG_SUCESS + Environment.NewLine);
            }
            catch (Exception ex)
            {
                WriteDirectIOError("Command Timeout", ex, "MenuSetMenuCommandTimeout_Click");
            }
        }

        /// <summary>
        /// Asks the device to raise an error event; the error form shows it and takes the response.
        /// </summary>
        private void raiseErrorEventMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CheckForOpenDevice();
                objCommon.DirectIO(Common.getDirectIOCommandCode("DIO_RAISE_ERROR_EVENT"), 0, null);
                WriteOutput("Raise Error Event : " + Common.MSG_SUCESS + Environment.NewLine);
            }
            catch (Exception ex)
            {
                WriteDirectIOError("Raise Error Event", ex, "raiseErrorEventMenuItem_Click");
            }
        }

        /// <summary>
        /// An empty methods box, or one showing its prompt, is refused and made ready for input.
        /// </summary>
        private bool HasArgument(string command)
        {
            if (txtMethods.Text.Trim() == "" || IsPromptText(txtMethods.Text))
            {
                WriteOutput(command + " : " + Common.MSG_SEND_COMMAND_ARGUMEN_NULL + Environment.NewLine);
                txtMethods.Enabled = true;
                txtMethods.Visible = true;
                txtMethods.Focus();
                return false;
            }
            return true;
        }

        private void WriteDirectIOError(string command, Exception ex, string method)
        {
            ClearTextForFirstTimeLoading();
            lblStatus.Text = "";
            if (ex is PosControlException)
            {
                txtOutput.Text = command + " : " + ((PosControlException)ex).ErrorCode + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            else if (ex is NullReferenceException)
            {
                txtOutput.Text = command + " : " + Common.MSG_DEVICE_NOT_OPENED_CLAIMED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            else if (Common.appendLog(ex.Message + ex.StackTrace + "@@ " + method + " @@ AdvanceView"))
            {
                txtOutput.Text = command + " : " + Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            else
            {
                txtOutput.Text = command + " : " + Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
        }

        #endregion DirectIO
    }
}
