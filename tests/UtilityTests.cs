/*
 * These tests drive the validation utility's AdvanceView window the way a user would, and check
 * what it shows and what it does to the device. Each test runs inside a using Device scope and
 * passes its steps to Ui.Run as a lambda over the form. Steps reach controls by their field names,
 * given as strings. Results are read from txtOutput, from the static AdvanceView.objScanner and
 * from the Device object. Most tests call OpenAndClaim first and set DeviceEnabled before they
 * issue commands. The asserts use StartsWith for the latest action, so txtOutput is expected to
 * list its newest entry first.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.PointOfService;
using ValidationUtility.Forms;
using Xunit;

namespace ScannerTests
{
    /// <summary>The validation utility's main window, run as a user runs it.</summary>
    public class UtilityTests
    {
        /// <summary>
        /// Checks the window's state before any action: the title, the Open button, Scanner as the
        /// default device type with ImageScanner also offered, "Select" as the first device name
        /// followed by the Device's logical name, and a prompt to pick a device type.
        /// </summary>
        [Fact]
        public void WindowOpensWithItsTextsAndListsTheDevices()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    Assert.Equal("POS4NET Validation Utility - Advanced View", form.Text);
                    Assert.Equal("Open", Ui.Get<Button>(form, "btOpen").Text);
                    Assert.Equal("Scanner", form.cbDevType.Text);
                    Assert.Contains("ImageScanner", form.cbDevType.Items.Cast<object>().Select(o => o.ToString()));
                    Assert.Equal("Select", Ui.Get<ComboBox>(form, "cbDevName").Items[0]);
                    Assert.Contains(Device.LogicalName, Ui.Get<ComboBox>(form, "cbDevName").Items.Cast<object>().Select(o => o.ToString()));
                    Assert.Contains("Select a device type", form.txtOutput.Text);
                });
            }
        }

        [Fact]
        public void OpenClaimReleaseClose()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    // After OpenAndClaim the enable hint heads the output and the Claim and Open
                    // results sit below it, which shows that each new message goes on top.
                    Assert.StartsWith("Set Device Enable and Data Event Enable to true for reading data", form.txtOutput.Text);
                    Assert.Contains("Claim : Successful", form.txtOutput.Text);
                    Assert.Contains("Open : Successful", form.txtOutput.Text);
                    Assert.True(form.objCommon.Claimed);
                    Ui.Click(form, "btRelease");
                    Assert.StartsWith("Release : Successful", form.txtOutput.Text);
                    Ui.Click(form, "btClose");
                    Assert.StartsWith("Close : Successful", form.txtOutput.Text);
                    // Closing sets objCommon to null, so any later step that reads objCommon needs
                    // the device opened again.
                    Assert.Null(form.objCommon);
                });
            }
        }
    
        /// <summary>
        /// The logical name set up by Device is listed only under the Scanner type, so switching to
        /// ImageScanner swaps in that type's panel and leaves no device to choose.
        /// </summary>
        [Fact]
        public void AnotherDeviceTypeShowsItsPanelAndNoDevice()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    form.cbDevType.SelectedItem = "ImageScanner";
                    Assert.Equal("Image Scanner Specific", Ui.Get<Label>(form, "lblDeviceSpecific").Text);
                    Assert.Equal("No device exist", Ui.Get<ComboBox>(form, "cbDevName").Text);
                });
            }
        }

        [Fact]
        public void ClaimRefusesAnEmptyTimeout()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    // The device is opened but not claimed before the timeout box is emptied, so
                    // the Claim click meets the empty-timeout check and not some other refusal.
                    Ui.Select(form, "cbDevName", Device.LogicalName);
                    Ui.Click(form, "btOpen");
                    form.txtClaim.Text = "";
                    // The Claim click brings up a modal message, and its text is captured so it
                    // can be compared below.
                    string shown = Ui.AnswerModal(() => Ui.Click(form, "btClaim"), Ui.TextOf);
                    Assert.Equal("Please enter a timeout value to claim the device.", shown);
                    // objCommon is not null here, since Open succeeded; the refused claim leaves
                    // it unclaimed.
                    Assert.False(form.objCommon.Claimed);
                });
            }
        }

        [Fact]
        public void SetButtonsSetTheDeviceAndCheckHealthRunsByLevel()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    // PowerNotify is set while the device is still disabled, because UnifiedPOS
                    // only lets PowerNotify change while DeviceEnabled is false; moving this after
                    // the DeviceEnabled step would make the set fail.
                    Ui.Set(form, "PowerNotify", "Enabled");
                    Assert.StartsWith("Set PowerNotification : Enabled", form.txtOutput.Text);
                    Ui.Set(form, "DeviceEnabled", "True");
                    Ui.Set(form, "DataEventEnabled", "True");
                    Ui.Set(form, "AutoDisable", "True");
                    Ui.Set(form, "FreezeEvents", "True");
                    // The form's buttons are checked against the scanner object itself, so every
                    // flag set above must have reached the device and not only the combo boxes.
                    var scanner = AdvanceView.objScanner;
                    Assert.True(scanner.DeviceEnabled && scanner.DataEventEnabled && scanner.AutoDisable && scanner.FreezeEvents);
                    Assert.Equal(PowerNotification.Enabled, scanner.PowerNotify);
                    // The health check level comes from cbCheckHealth, and the output names the
                    // level that ran.
                    Ui.Select(form, "cbCheckHealth", "External");
                    Ui.Click(form, "btCheckHealth");
                    Assert.Contains("CheckHealth : External HCheck: Successful", form.txtOutput.Text);
                });
            }
        }

        [Fact]
        public void PowerComingBackResynchronizesTheDevice()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    Ui.Set(form, "PowerNotify", "Enabled");
                    // DataEventEnabled is only chosen in its combo box here and is never applied,
                    // so the final assert expects the resync that follows SUE_POWER_ONLINE to have
                    // applied it.
                    Ui.Select(form, "cbDataEventEnabled", "True");
                    Ui.Set(form, "DeviceEnabled", "True");
                    // Enabling the device with PowerNotify on raises the power-online status
                    // event, which comes in asynchronously, so the test waits for it to head the
                    // output.
                    Assert.True(Device.WaitFor(() => form.txtOutput.Text.StartsWith("StatusUpdateEvent  :  SUE_POWER_ONLINE")));
                    Assert.True(form.m_bResync);
                    Assert.True(AdvanceView.objScanner.DataEventEnabled);
                });
            }
        }

        [Fact]
        public void PropertyButtonsAndGetAllPropertiesShowTheDevice()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    Ui.Click(form, "btDeviceNameState");
                    Assert.StartsWith("DeviceName : Scanner stand-in", form.txtOutput.Text);
                    Ui.Click(form, "btSOVersion");
                    Assert.StartsWith("SOVersion : 1.12.0", form.txtOutput.Text);
                    Ui.Click(form, "btCheckHealthText");
                    // No health check has run, so only the label prefix is checked, and the text
                    // after it may be empty.
                    Assert.StartsWith("CheckHealthText : ", form.txtOutput.Text);
                    Ui.Click(form, "btState");
                    Assert.StartsWith("State :Idle", form.txtOutput.Text);
                    Ui.Click(form, "btGetAllProp");
                    Assert.Contains("SODescription : Scanner service object", form.txtOutput.Text);
                    Assert.Contains("Claimed :True", form.txtOutput.Text);
                    Assert.Contains("CAPPowerReporting : Standard", form.txtOutput.Text);
                });
            }
        }

        [Fact]
        public void ScanShowsItsDataLabelAndType()
        {
            using (Device device = new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    // DecodeData is turned on through the device panel before scanning, so the
                    // service fills ScanDataLabel and the ScanDataType asserted below.
                    Ui.Select(Ui.Panel(form), "cbDecodeData", "True");
                    Ui.Click(Ui.Panel(form), "btDecodeData");
                    Ui.Set(form, "DeviceEnabled", "True");
                    Ui.Set(form, "DataEventEnabled", "True");
                    device.Scan("036000291452");
                    Assert.True(Device.WaitFor(() => form.txtOutput.Text.Contains("ScanData  :  036000291452")));
                    Assert.Contains("ScanDataLabel :  036000291452", form.txtOutput.Text);
                    Assert.Contains("ScanDataType  :Upca", form.txtOutput.Text);
                    Assert.Equal("Upca", Ui.Get<TextBox>(Ui.Panel(form), "txtScanDataType").Text);
                    // Under UnifiedPOS, delivering a data event sets DataEventEnabled to false,
                    // and the combo box is expected to show that.
                    Assert.Equal("False", Ui.Get<ComboBox>(form, "cbDataEventEnabled").Text);
                    // Trim strips only the ends, so the spaces between "Data Count :" and the
                    // number must match exactly.
                    Assert.True(Device.WaitFor(() => Ui.Get<Label>(form, "lblDataCount").Text.Trim() == "Data Count :       1"));
                });
            }
        }

        [Fact]
        public void ReEnableMenuKeepsDataEventsFlowing()
        {
            using (Device device = new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    // MenuReEnable is clicked before the scans, and it keeps DataEventEnabled true
                    // after each event, so the second scan gets delivered without setting it
                    // again, unlike the single-event case above.
                    Ui.Click(form, "MenuReEnable");
                    Ui.Set(form, "DeviceEnabled", "True");
                    Ui.Set(form, "DataEventEnabled", "True");
                    device.Scan("12345678");
                    device.Scan("LANE-7");
                    // The wait is on the second scan only; once it arrives, the first must already
                    // be in the output.
                    Assert.True(Device.WaitFor(() => form.txtOutput.Text.Contains("ScanData  :  LANE-7")));
                    Assert.Contains("ScanData  :  12345678", form.txtOutput.Text);
                    Assert.True(AdvanceView.objScanner.DataEventEnabled);
                });
            }
        }

        [Fact]
        public void ScannerPanelButtonsReadTheLastScan()
        {
            using (Device device = new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    Ui.Set(form, "DeviceEnabled", "True");
                    Ui.Set(form, "DataEventEnabled", "True");
                    device.Scan("ABC-1");
                    Assert.True(Device.WaitFor(() => form.txtOutput.Text.Contains("ScanData  :  ABC-1")));
                    // Emptying txtScanData first means the Contains check proves that btScanData
                    // refilled it from the device.
                    Ui.Get<TextBox>(Ui.Panel(form), "txtScanData").Text = "";
                    Ui.Click(Ui.Panel(form), "btScanData");
                    Assert.Contains("ABC-1", Ui.Get<TextBox>(Ui.Panel(form), "txtScanData").Text);
                    Ui.Click(Ui.Panel(form), "btScanDataType");
                    Assert.Equal("Code128", Ui.Get<TextBox>(Ui.Panel(form), "txtScanDataType").Text);
                });
            }
        }

        [Fact]
        public void ClearInputDropsQueuedScansAndClearInputPropertiesTheLastOne()
        {
            using (Device device = new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    Ui.Set(form, "DeviceEnabled", "True");
                    Ui.Set(form, "DataEventEnabled", "True");
                    device.Scan("FIRST");
                    // Delivering FIRST clears DataEventEnabled, so QUEUED stays queued in the
                    // service until ClearInput drops it.
                    Assert.True(Device.WaitFor(() => form.txtOutput.Text.Contains("ScanData  :  FIRST")));
                    device.Scan("QUEUED");
                    Ui.Click(form, "btClearInput");
                    Assert.Contains("ClearInput : Successful", form.txtOutput.Text);
                    // DataEventEnabled is set to true again before ClearInputProperties, so the
                    // false read below is the result of that button and not of the earlier event.
                    Ui.Set(form, "DataEventEnabled", "True");
                    Ui.Click(form, "btClearInputProp");
                    Assert.Contains("ClearInputProperties : Successful", form.txtOutput.Text);
                    Assert.False(AdvanceView.objScanner.DataEventEnabled);
                    Assert.Equal("False", Ui.Get<ComboBox>(form, "cbDataEventEnabled").Text);
                    Assert.Empty(AdvanceView.objScanner.ScanData);
                    Ui.Set(form, "DataEventEnabled", "True");
                    // WaitFor is given 500 as a second argument and must return false, since the
                    // dropped QUEUED scan must not show up once events are on again.
                    Assert.False(Device.WaitFor(() => form.txtOutput.Text.Contains("QUEUED"), 500));
                });
            }
        }
    
        /// <summary>
        /// Invokes one of the cbMethods operations: it selects the method, clicks into txtMethods,
        /// writes the argument there and presses Apply. The firmware and statistics tests send all
        /// their calls through this helper after their first call.
        /// </summary>
        private static void Apply(AdvanceView form, string method, string argument)
        {
            Ui.Select(form, "cbMethods", method);
            Ui.ClickControl(Ui.Get<TextBox>(form, "txtMethods"));
            Ui.Get<TextBox>(form, "txtMethods").Text = argument;
            Ui.Click(form, "btApply");
        }

        [Fact]
        public void FirmwareIsUpdatedWithStatusEventsAndCompared()
        {
            using (Device device = new Device())
            {
                Ui.Run(form =>
                {
                    // The firmware file is written into the Device folder with "2.0.0" as its
                    // content, and the first compare reports it as Newer than the device's
                    // firmware.
                    string firmware = Path.Combine(device.Folder, "firmware.moc");
                    File.WriteAllText(firmware, "2.0.0\n");
                    Ui.OpenAndClaim(form);
                    Ui.Set(form, "DeviceEnabled", "True");
                    Ui.Select(form, "cbMethods", "CompareFWVersion");
                    // The Browse dialog is answered with the firmware path, and the assert after
                    // it checks that the chosen path lands in txtMethods for Apply to use.
                    Ui.AnswerModal(() => Ui.Click(form, "btBrowse"), Ui.ChooseFile(firmware));
                    Assert.Equal(firmware, Ui.Get<TextBox>(form, "txtMethods").Text);
                    Ui.Click(form, "btApply");
                    Assert.StartsWith("CompareFWVersion  :  Newer", form.txtOutput.Text);
                    Apply(form, "UpdateFW", firmware);
                    Assert.StartsWith("UpdateFW  : Successful", form.txtOutput.Text);
                    // The update reports its progress through status events that come in after
                    // UpdateFW returns; COMPLETE must end up on top, with the earlier PROGRESS
                    // entries still below it.
                    Assert.True(Device.WaitFor(() => form.txtOutput.Text.StartsWith("StatusUpdateEvent  :  SUE_UF_COMPLETE")));
                    Assert.Contains("StatusUpdateEvent  :  SUE_UF_PROGRESS", form.txtOutput.Text);
                    Apply(form, "CompareFWVersion", firmware);
                    // After the update the same file compares as Same, which shows the device's
                    // version changed.
                    Assert.StartsWith("CompareFWVersion  :  Same", form.txtOutput.Text);
                    Apply(form, "UpdateFW", Path.Combine(device.Folder, "missing.moc"));
                    // A path that does not exist makes UpdateFW fail, and the output shows the
                    // number it failed with.
                    Assert.StartsWith("UpdateFW  :  281", form.txtOutput.Text);
                });
            }
        }

        [Fact]
        public void StatisticsAreRetrievedUpdatedAndReset()
        {
            using (Device device = new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    Ui.Set(form, "DeviceEnabled", "True");
                    // The argument is a comma-separated list of name=value pairs, and
                    // device.Statistic reads one value back from the device side.
                    Apply(form, "UpdateStatistics", "U_GOODSCANCOUNT=5,M_NOREADCOUNT=2");
                    Assert.StartsWith("UpdateStatistics  : Successful", form.txtOutput.Text);
                    Assert.Equal("5", device.Statistic("U_GOODSCANCOUNT"));
                    // An empty argument asks for every statistic, and the output is XML with Name
                    // and Value elements, with whitespace allowed between them.
                    Apply(form, "RetrieveStatistics", "");
                    Assert.Matches("<Name>U_GOODSCANCOUNT</Name>\\s*<Value>5</Value>", form.txtOutput.Text);
                    Assert.Matches("<Name>M_NOREADCOUNT</Name>\\s*<Value>2</Value>", form.txtOutput.Text);
                    // In UnifiedPOS, "U_" names the category of standard statistics, so resetting
                    // it zeroes U_GOODSCANCOUNT and leaves the M_ statistic at 2.
                    Apply(form, "ResetStatistics", "U_");
                    Assert.Equal("0", device.Statistic("U_GOODSCANCOUNT"));
                    Assert.Equal("2", device.Statistic("M_NOREADCOUNT"));
                    // A statistic name the device does not know makes RetrieveStatistics report an
                    // Illegal error.
                    Apply(form, "RetrieveStatistics", "X_UNKNOWN");
                    Assert.StartsWith("RetrieveStatistics  :  Illegal", form.txtOutput.Text);
                });
            }
        }

        [Fact]
        public void OutputIsSavedToFileAndCleared()
        {
            using (Device device = new Device())
            {
                Ui.Run(form =>
                {
                    string saved = Path.Combine(device.Folder, "output.txt");
                    Ui.OpenAndClaim(form);
                    // The save dialog is answered with a path inside the Device folder, and the
                    // file must hold the log as it stood, including the claim result.
                    Ui.AnswerModal(() => Ui.Click(form, "btnSaveFile"), Ui.ChooseFile(saved));
                    Assert.Contains("Claim : Successful", File.ReadAllText(saved));
                    Ui.Click(form, "btClearOutputLog");
                    Assert.Equal("", form.txtOutput.Text);
                });
            }
        }

        [Fact]
        public void ExitClosesTheOpenDevice()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    // The scanner reference is taken before Close so its state can still be read
                    // once the window has gone.
                    var scanner = AdvanceView.objScanner;
                    form.Close();
                    // Close does not dispose the window at once, so the test waits for IsDisposed
                    // before it checks that the device was closed.
                    Assert.True(Device.WaitFor(() => form.IsDisposed));
                    Assert.Equal(ControlState.Closed, scanner.State);
                });
            }
        }

        [Fact]
        public void ImageCommandsShowAnImage()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    Ui.Set(form, "DeviceEnabled", "True");
                    foreach (string item in new[] { "GetBMPImageMenuItem", "GetJPEGImageMenuItem", "GetTIFFBINImageMenuItem", "GetTIFFGRAYImageMenuItem" })
                    {
                        // The preview is cleared before each menu item, so the width check proves
                        // that this item loaded a new image.
                        form.PbImagePreview.Image = null;
                        Ui.Click(form, item);
                        // Only the first output line is checked, since each command's result is
                        // written on top.
                        Assert.EndsWith("IMAGE : Successful", form.txtOutput.Text.Split('\n')[0].Trim());
                        Assert.Equal(64, form.PbImagePreview.Image.Width);
                    }
                    // The full-screen button opens a modal whose title is returned and checked.
                    string title = Ui.AnswerModal(() => Ui.Click(form, "btnFullScreen"), modal => modal.Text);
                    Assert.Equal("Image Preview", title);
                });
            }
        }

        [Fact]
        public void SerialCommandShowsTheReplyAndTimeoutIsSet()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    Ui.Set(form, "DeviceEnabled", "True");
                    Ui.Click(form, "MenuSerialCommand");
                    // With txtMethods empty, the serial command is refused before anything is
                    // sent.
                    Assert.StartsWith("Serial Command : Please Give a valid input", form.txtOutput.Text);
                    Ui.Get<TextBox>(form, "txtMethods").Text = "REVINF.";
                    Ui.Click(form, "MenuSerialCommand");
                    Assert.StartsWith("Serial Command : REVINF.[ACK]", form.txtOutput.Text);
                    Ui.Get<TextBox>(form, "txtMethods").Text = "soon";
                    Ui.Click(form, "MenuCommandTimeout");
                    // The timeout is parsed from txtMethods, and text that is not a number is
                    // refused with this message before a valid 3000 is accepted.
                    Assert.StartsWith("Command Timeout : The Timeout Specified is not an integer.", form.txtOutput.Text);
                    Ui.Get<TextBox>(form, "txtMethods").Text = "3000";
                    Ui.Click(form, "MenuCommandTimeout");
                    Assert.StartsWith("Command Timeout : 3000 Successful", form.txtOutput.Text);
                });
            }
        }

        [Fact]
        public void ErrorEventFormShowsTheErrorAndItsResponseTakesEffect()
        {
            using (Device device = new Device())
            {
                Ui.Run(form =>
                {
                    Ui.OpenAndClaim(form);
                    Ui.Set(form, "DeviceEnabled", "True");
                    // Data events are off, so this scan stays queued; the error response chosen
                    // below is what has to get rid of it.
                    device.Scan("QUEUED");
                    // The modal error form is given Clear as its response and confirmed with OK,
                    // and the error label text is read after OK and returned for the asserts.
                    string shown = Ui.AnswerModal(() => Ui.Click(form, "raiseErrorEventMenuItem"), modal =>
                    {
                        ComboBox response = (ComboBox)modal.Controls["cbErrorResponse"];
                        response.SelectedItem = ErrorResponse.Clear;
                        ((Button)modal.Controls["btOK"]).PerformClick();
                        return modal.Controls["lblError"].Text;
                    });
                    Assert.Contains("ErrorCode : Failure", shown);
                    Assert.Contains("ErrorLocus : Input", shown);
                    Assert.StartsWith("Raise Error Event : Successful", form.txtOutput.Text);
                    Ui.Set(form, "DataEventEnabled", "True");
                    // Under UnifiedPOS, a Clear error response empties the buffered input, so
                    // enabling data events must not deliver the queued scan.
                    Assert.False(Device.WaitFor(() => form.txtOutput.Text.Contains("QUEUED"), 500));
                });
            }
        }

        [Fact]
        public void DirectIOWithoutAnOpenDeviceIsRefused()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    // With nothing opened, the image command menu only repeats the prompt to
                    // select a device type.
                    Ui.Click(form, "MenuImageCommand");
                    Assert.StartsWith("Select a device type", form.txtOutput.Text.Trim());
                    Ui.Click(form, "GetBMPImageMenuItem");
                    // The BMP item reaches the device's DirectIO path and must refuse, because no
                    // device is opened or claimed.
                    Assert.StartsWith("DIO_GET_BMP_IMAGE : Device not opened or claimed.", form.txtOutput.Text);
                });
            }
        }

        [Fact]
        public void BasicViewListsTheLogicalNamesAndGoesBack()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    Ui.Click(form, "MenuBasicView");
                    // objBasic is the BasicView the menu shows; while it is visible the advanced
                    // window is hidden, and the basic view preselects the Device's logical name.
                    BasicView basic = Ui.Get<BasicView>(form, "objBasic");
                    Assert.True(basic.Visible);
                    Assert.False(form.Visible);
                    Assert.Equal(Device.LogicalName, ((ComboBox)basic.Controls["cbDevName"]).Text);
                    ((Button)basic.Controls["btAdvancedView"]).PerformClick();
                    Assert.True(form.Visible);
                    Assert.False(basic.Visible);
                    // The test disposes the basic view itself once it has switched back to the
                    // advanced window.
                    basic.Dispose();
                });
            }
        }

        [Fact]
        public void ConfigurationUtilityStartsAndAWrongPathIsReported()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    Ui.Click(form, "MenuConfigUtility");
                    // The utility starts as a separate process, so the test polls the process list
                    // with a longer wait of 10000 and then kills every match so none is left
                    // running.
                    Assert.True(Device.WaitFor(() => System.Diagnostics.Process.GetProcesses().Any(IsConfigurationUtility), 10000));
                    foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses().Where(IsConfigurationUtility))
                    {
                        process.Kill();
                    }
                    string program = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ConfigurationUtility.exe");
                    // Renaming the executable makes the next menu click take the not-found path;
                    // the finally block puts it back even if the assert fails, so later runs still
                    // find it.
                    File.Move(program, program + ".moved");
                    try
                    {
                        string shown = Ui.AnswerModal(() => Ui.Click(form, "MenuConfigUtility"), Ui.TextOf);
                        Assert.Contains("Configuration utility not found", shown);
                    }
                    finally
                    {
                        File.Move(program + ".moved", program);
                    }
                });
            }
        }

        /// <summary>
        /// Tells whether a process is the configuration utility by its name, its main module path
        /// or its /proc command line. The command line check matters when the process runs under a
        /// host runtime, whose name it then bears. Any of these checks can throw, for example when
        /// a process has exited or cannot be inspected, and a throw counts as no match, so the
        /// helper can be applied to the whole process list.
        /// </summary>
        private static bool IsConfigurationUtility(System.Diagnostics.Process process)
        {
            try
            {
                return process.ProcessName.Contains("ConfigurationUtility") || process.MainModule.FileName.Contains("ConfigurationUtility")
                    || File.ReadAllText("/proc/" + process.Id + "/cmdline").Contains("ConfigurationUtility.exe");
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        [Fact]
        public void AboutShowsNameAndVersionAndHelpOpensTheShippedFile()
        {
            string shipped = Path.Combine(Path.GetDirectoryName(typeof(AdvanceView).Assembly.Location), "POS4NET Validation Utility.chm");
            Assert.True(File.Exists(shipped));
            // mono's Help.ShowHelp starts the program MONO_HELP_VIEWER names; this one records what it was given
            string viewer = Path.Combine(Path.GetTempPath(), "help-viewer.sh"), given = viewer + ".args";
            // A result left over from an earlier run is deleted first, so it cannot satisfy the
            // wait below.
            File.Delete(given);
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > \"" + given + "\"\n");
            // The script must be made executable before it can be started as the help viewer.
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            // The variable is set for the whole test process, so it stays in effect after this
            // test.
            System.Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            using (new Device())
            {
                Ui.Run(form =>
                {
                    string about = Ui.AnswerModal(() => Ui.Click(form, "MenuAbout"), modal => modal.Controls["lblAbout"].Text);
                    Assert.Contains("POS4NET Validation Utility", about);
                    Assert.Contains("Version 1.12.0", about);
                    // the tests run in the test host's folder, not the utility's: Help looks beside the utility
                    Ui.Get<HelpProvider>(form, "ValidationAdvanceHelp").HelpNamespace = shipped;
                    Ui.Click(form, "MenuValidationHelp");
                });
            }
            // The viewer starts as its own process and may finish after the window has closed, so
            // the wait comes after the using block; Trim removes the newline that echo adds.
            Assert.True(Device.WaitFor(() => File.Exists(given) && File.ReadAllText(given).Length > 0));
            Assert.Equal(shipped, File.ReadAllText(given).Trim());
        }

        [Fact]
        public void ImageScannerPanelAnswersWithoutADevice()
        {
            using (new Device())
            {
                Ui.Run(form =>
                {
                    form.cbDevType.SelectedItem = "ImageScanner";
                    // Without a device of this type, the image scanner panel answers the Video
                    // Rate button with a not-claimed message.
                    Ui.Click(Ui.Get<object>(form, "imager1"), "btVideoRate");
                    Assert.StartsWith("Video Rate :  Device not Claimed or Opened", form.txtOutput.Text);
                });
            }
        }

        /// <summary>
        /// Calls the static setDebugger method on POS4Net.Common through reflection, with no
        /// arguments, so the debug setting is read again from whatever the current Device scope
        /// provides.
        /// </summary>
        private static void SetDebugger()
        {
            typeof(AdvanceView).Assembly.GetType("POS4Net.Common").GetMethod("setDebugger").Invoke(null, null);
        }

        [Fact]
        public void DebugLogIsWrittenWhenTheSettingsFileTurnsItOn()
        {
            // Device("1") together with the SetDebugger call after it sets up the scope in which,
            // as the test's name says, debug logging is on.
            using (new Device("1"))
            {
                SetDebugger();
                try
                {
                    Ui.Run(form =>
                    {
                        // No help path is overridden here, so Help fails in the test host's
                        // folder, and its message says the error went to the log.
                        string help = Ui.AnswerModal(() => Ui.Click(form, "MenuValidationHelp"), Ui.TextOf);
                        Assert.EndsWith(" Error logged in the log file.", help);
                    });
                }
                finally
                {
                    // In the finally block, setDebugger is called again under a plain Device
                    // scope, so the debug setting does not carry over into later tests.
                    using (new Device())
                    {
                        SetDebugger();
                    }
                }
                // Logs is resolved against the current directory, and the newest matching file by
                // last write time is taken as the one this run wrote.
                string log = Directory.GetFiles("Logs", "ValidationLog*.txt").OrderBy(File.GetLastWriteTime).Last();
                Assert.Contains("Unable to open Help for validation utility", File.ReadAllText(log));
            }
        }
    }
}
