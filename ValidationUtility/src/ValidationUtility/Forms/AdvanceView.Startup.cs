/*
 * Sets up the advanced validation form. The constructors pick a thread culture and resource set,
 * label the menus, buttons and panels from it, and attach tooltips; the Load handler then fills
 * the device lists and default combo selections. Choosing a device type swaps the device-specific
 * panel and resizes the output box, and CreateObjects builds a Scanner or ImageScanner control
 * through a PosExplorer and wires its events. Status updates from the device are written to the
 * top of txtOutput and can resynchronize the device, suspend the data count thread or enable
 * Apply. GetRegionInfo must create objResMan before ApplyToolTip or LoadFields read from it.
 */
#region Namespaces
using System;
using System.Runtime.InteropServices;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

using Microsoft.PointOfService;
using ValidationUtilityMessageBox;
using POS4Net;
#endregion

namespace ValidationUtility.Forms
{
    public partial class AdvanceView : System.Windows.Forms.Form
    {

        #region Member Variables

        /// <summary>
        /// Name passed to RegisterWindowMessage in AdvanceView_Load; the value returned for it is
        /// kept in message.
        /// </summary>
        string msgstr = "Add device"; // UNICODE warning can be ignored
        /// <summary>
        /// Compared against 2000 in MenuBasicView_Click. Starting at 1000 keeps that check false,
        /// so switching views closes nothing until the value is raised to 2000 or more.
        /// </summary>
        int IsOpenClaimed = 1000;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of AdvanceView
        /// </summary>
        public AdvanceView()
        {
            // Controls must exist before GetRegionInfo runs, because it calls LoadFields, which
            // writes their Text.
            InitializeComponent();

            // Creates objResMan and labels the form; this must come before ApplyToolTip, which
            // reads its tooltip strings from objResMan.
            GetRegionInfo(RegionInfo.CurrentRegion.EnglishName);
    
            // Static flag shared by every AdvanceView; only this constructor sets it, and the one
            // taking a basic view leaves it as it was.
            IsLoadingFirstTime = true;
            //setting up the tooltip
            ApplyToolTip();
            // The help file is looked up next to the executable; Path.Combine only builds the path
            // and does not check that the file exists.
            ValidationAdvanceHelp.HelpNamespace = Path.Combine(Application.StartupPath, "POS4NET Validation Utility.chm");
           
        }
        /// <summary>
        /// Keeps the given basic view so MenuBasicView_Click can show it again instead of creating
        /// a new one. The argument must be a BasicView or null, otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        public AdvanceView(object basicview)
        {
            InitializeComponent();

            GetRegionInfo(RegionInfo.CurrentRegion.EnglishName);
            ApplyToolTip();
            ValidationAdvanceHelp.HelpNamespace = Path.Combine(Application.StartupPath, "POS4NET Validation Utility.chm");
            objBasic = (BasicView)basicview;
        }
        #endregion

        #region Control Events

        /// <summary>
        /// For setting up the tooltip on each button
        /// </summary>
        public void ApplyToolTip()
        {
            // Any failure stops the remaining tooltip assignments at that point and goes to the
            // catch, which clears first-load text and reports whether the error was logged.
            try
            {
                // The button tooltip is local, while ComboBoxToolTip is a field, so it stays
                // reachable after this method returns.
                ToolTip ValidationToolTip = new ToolTip();
                ComboBoxToolTip = new ToolTip();

                // Delays are in milliseconds: a tip appears after 1 s, stays 5 s, and reappears
                // after 0.5 s when moving to another control. ShowAlways shows tips even when the
                // form is not the active window.
                ValidationToolTip.AutoPopDelay = 5000;
                ValidationToolTip.InitialDelay = 1000;
                ValidationToolTip.ReshowDelay = 500;
                ValidationToolTip.ShowAlways = true;

                // Same timings as the button tooltip.
                ComboBoxToolTip.AutoPopDelay = 5000;
                ComboBoxToolTip.InitialDelay = 1000;
                ComboBoxToolTip.ReshowDelay = 500;
                ComboBoxToolTip.ShowAlways = true;

                ValidationToolTip.SetToolTip(this.btOpen, objResMan.GetString("TooltipOpen"));
                ValidationToolTip.SetToolTip(this.btClose, objResMan.GetString("TooltipClose"));
                ValidationToolTip.SetToolTip(this.btClaim, objResMan.GetString("TooltipClaimDevice"));
                ValidationToolTip.SetToolTip(this.btRelease, objResMan.GetString("TooltipReleaseDevice"));
                ValidationToolTip.SetToolTip(this.btClearOutput, objResMan.GetString("TooltipClearOutput"));
                ValidationToolTip.SetToolTip(this.btClearInput, objResMan.GetString("TooltipClearInput"));
                ValidationToolTip.SetToolTip(this.btClearInputProp, objResMan.GetString("TooltipClearInputProperties"));
                ValidationToolTip.SetToolTip(this.btStartSession, objResMan.GetString("TooltipStartSession"));
                ValidationToolTip.SetToolTip(this.btStopSession, objResMan.GetString("TooltipStopSession"));
                ValidationToolTip.SetToolTip(this.btDataEventEnabled, objResMan.GetString("TooltipSet_DataEventEnabled"));
                ValidationToolTip.SetToolTip(this.btDeviceEnabled, objResMan.GetString("TooltipSet_DeviceEnabled"));
                ValidationToolTip.SetToolTip(this.btAutoDisable, objResMan.GetString("TooltipSet_AutoDisable"));
                ValidationToolTip.SetToolTip(this.btFreezeEvents, objResMan.GetString("TooltipSet_FreezeEvents"));
                ValidationToolTip.SetToolTip(this.btCheckHealth, objResMan.GetString("TooltipSet_CheckHealth"));
                ValidationToolTip.SetToolTip(this.btPowerNotify, objResMan.GetString("TooltipSet_PowerNotify"));
                ValidationToolTip.SetToolTip(this.btCheckHealthText, objResMan.GetString("TooltipCheckHealthText"));
                ValidationToolTip.SetToolTip(this.btClaimed, objResMan.GetString("TooltipClaimed"));
                ValidationToolTip.SetToolTip(this.btSOVersion, objResMan.GetString("TooltipSOVersion"));
                ValidationToolTip.SetToolTip(this.btSODesc, objResMan.GetString("TooltipSODescription"));
                ValidationToolTip.SetToolTip(this.btDeviceDesc, objResMan.GetString("TooltipDeviceDescription"));
                ValidationToolTip.SetToolTip(this.btDeviceNameState, objResMan.GetString("TooltipDeviceNameState"));
                ValidationToolTip.SetToolTip(this.btCapUpdateFW, objResMan.GetString("TooltipCapUpdateFW"));
                ValidationToolTip.SetToolTip(this.btCapPowerReporting, objResMan.GetString("TooltipCapPowerReporting"));
                ValidationToolTip.SetToolTip(this.btCapStatisticsReporting, objResMan.GetString("TooltipCapStatisticsReporting"));
                ValidationToolTip.SetToolTip(this.btCapUpdateStatistics, objResMan.GetString("TooltipCapUpdateStatistics"));
                ValidationToolTip.SetToolTip(this.btCapCompFWVersion, objResMan.GetString("TooltipCapCompareFWVersion"));
                ValidationToolTip.SetToolTip(this.btDataCount, objResMan.GetString("TooltipDataCount"));
                ValidationToolTip.SetToolTip(this.btPowerState, objResMan.GetString("TooltipPowerState"));
                ValidationToolTip.SetToolTip(this.btState, objResMan.GetString("TooltipState"));
                ValidationToolTip.SetToolTip(this.btApply, objResMan.GetString("TooltipApply"));
                ValidationToolTip.SetToolTip(this.btGetAllProp, objResMan.GetString("TooltipGet_All_Properties"));
                ValidationToolTip.SetToolTip(this.btnSaveFile, objResMan.GetString("TooltipSave_to_File"));
                ValidationToolTip.SetToolTip(this.btClearOutputLog, objResMan.GetString("TooltipClear_Output_Log"));
                ValidationToolTip.SetToolTip(this.btBrowse, objResMan.GetString("TooltipBrowse"));
                ValidationToolTip.SetToolTip(this.btnFullScreen, objResMan.GetString("TooltipbtnFullScreen"));

                //Scanner Device Specific
                ValidationToolTip.SetToolTip(((Button)this.pnlDeviceSpecific.Controls["scanner1"].Controls["btScanDataLabel"]), objResMan.GetString("ToolTipScanDataLabel"));
                // These buttons are found by name through pnlDeviceSpecific, so they work only
                // while scanner1 is inside that panel, which cbDevType_SelectedIndexChanged
                // changes when another type is chosen. A missing name makes the indexer return
                // null, and the next member access throws into the catch.
                ValidationToolTip.SetToolTip(((Button)this.pnlDeviceSpecific.Controls["scanner1"].Controls["btScanData"]), objResMan.GetString("ToolTipScanData"));
                ValidationToolTip.SetToolTip(((Button)this.pnlDeviceSpecific.Controls["scanner1"].Controls["btDecodeData"]), objResMan.GetString("ToolTipDecode"));
                ValidationToolTip.SetToolTip(((Button)this.pnlDeviceSpecific.Controls["scanner1"].Controls["btScanDataType"]), objResMan.GetString("ToolTipScanDataType"));

                //Setting up Combobox ToolTip
                ComboBoxToolTip.SetToolTip(this.cbDevName, "");
            }
            catch (Exception exe)
            {
                // appendLog's result picks the message: ERR_LOGGED when the entry was written,
                // ERR_LOGGED_UNLOGGED otherwise. The entry is the message and stack trace followed
                // by the method and class names, each prefixed with "@@ ".
                ClearTextForFirstTimeLoading();
                //Log exception
                if (POS4Net.Common.appendLog(exe.Message + exe.StackTrace + "@@ " + "ApplyToolTip" + "@@ " + "AdvanceView"))
                { ValidationMessageBox.ShowMsg(POS4Net.Common.ERR_LOGGED, "POS4NET Validation Utility ", ValidationMessageBoxButtons.OK, ValidationMessageBoxIcon.Error); }

                else
                { ValidationMessageBox.ShowMsg(POS4Net.Common.ERR_LOGGED_UNLOGGED, "POS4NET Validation Utility ", ValidationMessageBoxButtons.OK, ValidationMessageBoxIcon.Error); }
            }
        }

        /// <summary>
        /// Binds the device types and sets default values on load of form
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void AdvanceView_Load(object sender, EventArgs e)
        {
            //Get the unmanaged int value for the new windows message
            message = RegisterWindowMessage(msgstr);
            // RegisterWindowMessage is called before this try, so a failure there is not handled
            // by this catch.
            try
            {
                BindDeviceTypes();
                EnableErrorEventInMenu();
                //Set all members combo to their default values
                cbDevName.SelectedIndex = 0;
                // Each SelectedIndex assignment raises that combo's SelectedIndexChanged event. An
                // index beyond a combo's item count throws ArgumentOutOfRangeException, which the
                // catch below reports, so the defaults of 1 and 0 need those combos to hold at
                // least two and one items.
                cbDataEventEnabled.SelectedIndex = 1;
                cbDeviceEnabled.SelectedIndex = 1;
                cbFreezeEvents.SelectedIndex = 1;
                cbAutoDisable.SelectedIndex = 1;
                cbCheckHealth.SelectedIndex = 0;
                cbPowerNotify.SelectedIndex = 0;
                cbMethods.SelectedIndex = 0;

                // Captured only after every default is applied, so these hold the type and name
                // the form shows once loading ends.
                PreviousDeviceName = cbDevName.Text;
                PreviousDevicetype = cbDevType.Text;
                txtMethods.Text = POS4Net.Common.MSG_ENTER_FILE_PATH;

            }

            catch (System.Exception exe)
            {
                ClearTextForFirstTimeLoading();
                //Log exception
                if (POS4Net.Common.appendLog(exe.Message + exe.StackTrace + "@@ " + "AdvanceView_Load" + "@@ " + "AdvanceView"))
                { ValidationMessageBox.ShowMsg(exe.Message + POS4Net.Common.ERR_LOGGED, objResMan.GetString("About_validation_utility"), ValidationMessageBoxButtons.OK, ValidationMessageBoxIcon.Error); }
                else
                { ValidationMessageBox.ShowMsg(exe.Message + POS4Net.Common.ERR_LOGGED_UNLOGGED, objResMan.GetString("About_validation_utility"), ValidationMessageBoxButtons.OK, ValidationMessageBoxIcon.Error); }

            }
        }
        /// <summary>
        /// For getting the region info on Advance form
        /// </summary>
        /// <param name="region"></param>
        public void GetRegionInfo(string region)
        {
            try
            {

                // Matches the region's English name exactly and case-sensitively. Only the culture
                // differs between branches, since every branch loads the same EnglishResource base
                // name. For example, "Germany" takes the else branch and gets en-US, just like
                // "United States".
                if (region == "United States")
                {

                    // Setting both cultures on this thread affects number and date formatting and
                    // which culture ResourceManager looks up by default.
                    CultureInfo objCul = new CultureInfo("en-US");
                    Thread.CurrentThread.CurrentCulture = objCul;
                    Thread.CurrentThread.CurrentUICulture = objCul;
                    // Resources are read from the assembly that holds BasicView.
                    objResMan = new System.Resources.ResourceManager("ValidationUtility.ResxFiles.EnglishResource", typeof(BasicView).Assembly);
                    LoadFields();
                }
                else if (region == "People's Republic of China")
                {
                    // With zh-CN as the UI culture, ResourceManager first looks for a zh-CN
                    // resource set for EnglishResource and falls back to the neutral one when none
                    // exists.
                    CultureInfo objCul = new CultureInfo("zh-CN");
                    Thread.CurrentThread.CurrentCulture = objCul;
                    Thread.CurrentThread.CurrentUICulture = objCul;
                    objResMan = new System.Resources.ResourceManager("ValidationUtility.ResxFiles.EnglishResource", typeof(BasicView).Assembly);
                    LoadFields();
                }

                else
                {
                    CultureInfo objCul = new CultureInfo("en-US");
                    Thread.CurrentThread.CurrentCulture = objCul;
                    Thread.CurrentThread.CurrentUICulture = objCul;
                    objResMan = new System.Resources.ResourceManager("ValidationUtility.ResxFiles.EnglishResource", typeof(BasicView).Assembly);
                    LoadFields();
                }

            }
            catch (Exception ex)
            {
                if (POS4Net.Common.appendLog(ex.Message + ex.StackTrace + "@@ " + "GetRegionInfo" + "@@ " + "AdvanceView"))
                { ValidationMessageBox.ShowMsg(ex.Message + POS4Net.Common.ERR_LOGGED, "POS4NET Validation Utility ", ValidationMessageBoxButtons.OK, ValidationMessageBoxIcon.Error); }

                else
                { ValidationMessageBox.ShowMsg(ex.Message + POS4Net.Common.ERR_LOGGED_UNLOGGED, "POS4NET Validation Utility ", ValidationMessageBoxButtons.OK, ValidationMessageBoxIcon.Error); }
            }
        }

        /// <summary>
        /// For loading the Advance Field Labels 
        /// </summary>
        public void LoadFields()
        {
            // There is no try here, so an exception, such as a missing scanner1 control below,
            // reaches GetRegionInfo's catch and the remaining captions stay unset.
            this.Text = objResMan.GetString("Advnaced_View");
            MenuFile.Text = objResMan.GetString("File_For_Advance");
            MenuReEnable.Text = objResMan.GetString("ReEnableDataEventEnabled");
            MenuExit.Text = objResMan.GetString("Exit");
            MenuGoTo.Text = objResMan.GetString("Goto");
            this.MenuBasicView.Text = objResMan.GetString("Basic_Validation_ForMenu");
            this.MenuConfigUtility.Text = objResMan.GetString("Config_Utility");
            this.MenuHelp.Text = objResMan.GetString("Help");
            this.MenuAbout.Text = objResMan.GetString("About");
            this.MenuValidationHelp.Text = objResMan.GetString("Validation_Help");

            this.MenuDirectIO.Text = objResMan.GetString("DirectIO");
            this.MenuSWRev.Text = objResMan.GetString("DirectIO_Menu1");
            this.MenuCommand.Text = objResMan.GetString("DirectIO_Menu2");
            this.MenuImageCommand.Text = objResMan.GetString("DirectIO_Menu3");
            this.MenuSerialCommand.Text = objResMan.GetString("DirectIO_Menu4");

            this.lblSelectDeviceType.Text = objResMan.GetString("Select_DeviceType");
            this.lblSelectDeviceName.Text = objResMan.GetString("Select_DeviceName");
            this.btOpen.Text = objResMan.GetString("Open");
            this.btClaim.Text = objResMan.GetString("ClaimDevice");
            this.lblClaim.Text = objResMan.GetString("Claim");
            this.btRelease.Text = objResMan.GetString("ReleaseDevice");
            this.btClose.Text = objResMan.GetString("Close");
            this.btClearOutput.Text = objResMan.GetString("ClearOutput");
            this.btClearInput.Text = objResMan.GetString("ClearInput");
            this.btClearInputProp.Text = objResMan.GetString("ClearInputProperties");
            this.btStartSession.Text = objResMan.GetString("StartSession");
            this.btStopSession.Text = objResMan.GetString("StopSession");
            this.lblDeviceInformation.Text = objResMan.GetString("Device_Information");
            this.btnFullScreen.Text = objResMan.GetString("btnFullScreen");
            //Side Pane Text
            this.gbMainBox.Text = objResMan.GetString("Properties_ Methods");
            this.btDataEventEnabled.Text = objResMan.GetString("Set_DataEventEnabled");
            this.btDeviceEnabled.Text = objResMan.GetString("Set_DeviceEnabled");
            this.btAutoDisable.Text = objResMan.GetString("Set_AutoDisable");
            this.btFreezeEvents.Text = objResMan.GetString("Set_FreezeEvents");
            this.btCheckHealth.Text = objResMan.GetString("Set_CheckHealth");
            this.btPowerNotify.Text = objResMan.GetString("Set_PowerNotify");
            this.btCheckHealthText.Text = objResMan.GetString("CheckHealthText");
            this.btClaimed.Text = objResMan.GetString("Claimed");
            this.btSOVersion.Text = objResMan.GetString("SOVersion");
            this.btSODesc.Text = objResMan.GetString("SODescription");
            this.btDeviceDesc.Text = objResMan.GetString("DeviceDescription");
            this.btDeviceNameState.Text = objResMan.GetString("DeviceNameState");
            this.btCapUpdateFW.Text = objResMan.GetString("CapUpdateFW");
            this.btCapPowerReporting.Text = objResMan.GetString("CapPowerReporting");
            this.btCapStatisticsReporting.Text = objResMan.GetString("CapStatisticsReporting");
            this.btCapUpdateStatistics.Text = objResMan.GetString("CapUpdateStatistics");
            this.btCapCompFWVersion.Text = objResMan.GetString("CapCompareFWVersion");
            this.btDataCount.Text = objResMan.GetString("DataCount");
            this.btPowerState.Text = objResMan.GetString("PowerState");
            this.btState.Text = objResMan.GetString("State");
            this.btApply.Text = objResMan.GetString("Apply");
            this.btGetAllProp.Text = objResMan.GetString("Get_All_Properties");
            this.btnSaveFile.Text = objResMan.GetString("Save_to_File");
            this.btClearOutputLog.Text = objResMan.GetString("Clear_Output_Log");

            //Device Specific
            this.pnlDeviceSpecific.Controls["scanner1"].Controls["btScanDataLabel"].Text = objResMan.GetString("ScanDataLabel");

            //Device Specific
            this.pnlDeviceSpecific.Controls["scanner1"].Controls["btScanData"].Text = objResMan.GetString("ScanData");
            // As in ApplyToolTip, these named lookups need scanner1 inside pnlDeviceSpecific when
            // this runs.
            this.pnlDeviceSpecific.Controls["scanner1"].Controls["btDecodeData"].Text = objResMan.GetString("Set_DecodeData");
            this.pnlDeviceSpecific.Controls["scanner1"].Controls["btScanDataType"].Text = objResMan.GetString("ScanDataType");

            // Blank lines and a three-space indent set the default text away from the box's
            // top-left corner. Status and error lines are later prepended above it.
            this.txtOutput.Text = Environment.NewLine + Environment.NewLine + "   " + objResMan.GetString("Default_Output_text"); ;
        }
        /// <summary>
        /// Binds up the device selected from the combobox  
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void cbDevType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when no type is selected; ToString then throws, and the catch
            // writes the error at the top of txtOutput.
            try
            {
                switch (cbDevType.SelectedItem.ToString())
                {
                    // Scanner: only scanner1 goes in the panel, and with no image preview the
                    // output box takes the wider 655-pixel width.
                    case "Scanner":
                        // Clearing first keeps a single device control in the panel.
                        // Controls.Clear removes without disposing, so scanner1 and imager1 can be
                        // added back on a later switch.
                        this.pnlDeviceSpecific.Controls.Clear();
                        this.pnlDeviceSpecific.Controls.Add(this.scanner1);
                        this.lblDeviceSpecific.Text = "Scanner Specific Properties";
                        PbImagePreview.Visible = false;
                        txtOutput.Size = new Size(655, 152);
                        lblImagePreview.Visible = false;
                        btStartSession.Visible = false;
                        btStopSession.Visible = false;
                        btnFullScreen.Visible = false;
                        BindLogicalNames(cbDevType.SelectedItem.ToString());
                        break;

                    // ImageScanner: imager1 fills the panel, and the output box narrows to 456
                    // pixels to sit beside the visible image preview. The session and full-screen
                    // buttons appear only for this type.
                    case "ImageScanner":
                        this.pnlDeviceSpecific.Controls.Clear();
                        this.pnlDeviceSpecific.Controls.Add(this.imager1);
                        this.lblDeviceSpecific.Text = "Image Scanner Specific";
                        PbImagePreview.Visible = true;
                        txtOutput.Size = new Size(456, 152);
                        lblImagePreview.Visible = true;
                        btStartSession.Visible = true;
                        btStopSession.Visible = true;
                        btnFullScreen.Visible = true;
                        BindLogicalNames(cbDevType.SelectedItem.ToString());
                        break;

                    // MR1 has no device-specific control, so the panel stays empty, but logical
                    // names are still bound for it.
                    case "MR1":
                        this.pnlDeviceSpecific.Controls.Clear();
                        this.lblDeviceSpecific.Text = "Device Specific";
                        PbImagePreview.Visible = false;
                        txtOutput.Size = new Size(611, 152);
                        lblImagePreview.Visible = false;
                        btStartSession.Visible = false;
                        btStopSession.Visible = false;
                        btnFullScreen.Visible = false;
                        //Bind logical names accrodingly
                        BindLogicalNames(cbDevType.SelectedItem.ToString());
                        break;

                    // Any other type gets no logical names: the name list is replaced by a single
                    // placeholder and disabled, and nothing in this method enables it again.
                    default:
                        this.pnlDeviceSpecific.Controls.Clear();
                        this.lblDeviceSpecific.Text = "Device Specific";
                        PbImagePreview.Visible = false;
                        txtOutput.Size = new Size(611, 152);
                        lblImagePreview.Visible = false;
                        btStartSession.Visible = false;
                        btStopSession.Visible = false;
                        btnFullScreen.Visible = false;
                        //No device of this type to select
                        cbDevName.Items.Clear();
                        cbDevName.Items.Add("No Device Selected");
                        cbDevName.SelectedIndex = 0;
                        cbDevName.Enabled = false;
                        break;
                }

                // Runs after every case that completes without an exception, so switching types
                // also resets the property defaults.
                ResetDefaultValues();

            }
            catch (Exception n)
            {
                //Log exception
                if (POS4Net.Common.appendLog(n.Message + n.StackTrace + "@@ " + "GetRegionInfo" + "@@ " + "AdvanceView"))
                { txtOutput.Text = "Selecting Device : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text; }

                else
                { txtOutput.Text = "Selecting Device : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text; }
            }
        }

        private void statusStrip1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {

        }
        private void label9_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches to the basic view by hiding this form. With a busy Scanner nothing switches.
        /// Otherwise an open device is first closed when IsOpenClaimed is 2000 or more, and the
        /// existing basic view is reused with its logical names rebound, or a new one is created
        /// with this form passed in.
        /// </summary>
        private void MenuBasicView_Click(object sender, EventArgs e)
        {
            try
            {
                // Decides whether the switch may go ahead; it turns false only for a busy Scanner.
                bool IsData = true;
                if (this.objCommon != null && this.objCommon is Microsoft.PointOfService.Scanner)
                {
                    // After CreateObjects builds a Scanner, objScanner is the same instance as
                    // objCommon. Example: State Busy shows the message and sets IsData false, and
                    // with objCommon non-null neither branch below runs, so this form stays
                    // visible.
                    if (objScanner.State == Microsoft.PointOfService.ControlState.Busy)
                    {
                        ValidationMessageBox.ShowMsg(POS4Net.Common.MSG_UPDATE_FIRMWARE_PRG, objResMan.GetString("About_validation_utility"), ValidationMessageBoxButtons.OK, ValidationMessageBoxIcon.Exclamation);
                        IsData = false;
                    }
                    else
                        IsData = true;
                }
                if ((this.objCommon != null) && (IsData))
                {
                    // At 2000 or more the device is closed before leaving: the user is told, the
                    // data count thread is stopped, then CloseAnyOpenDevice runs.
                    if (IsOpenClaimed >= 2000)
                    {
                        ValidationMessageBox.ShowMsg(POS4Net.Common.MSG_DEVICE_CLOSED_AUTOMATICALLY, objResMan.GetString("About_validation_utility"), ValidationMessageBoxButtons.OK, ValidationMessageBoxIcon.Exclamation);
                        // The thread is aborted only while it is running and not suspended, since
                        // Thread.Abort on a suspended thread throws ThreadStateException instead.
                        if (DataCountThread != null && DataCountThread.IsAlive && DataCountThread.ThreadState != System.Threading.ThreadState.Suspended)
                        {
                            DataCountThread.Abort();
                        }
                        CloseAnyOpenDevice();
                    }
                    ResizeOutputTextBox(true);
                    // A basic view passed to the constructor or created earlier is reused; only a
                    // switch without one creates it.
                    if (objBasic == null)
                    {
                        objBasic = new BasicView(this);
                        objBasic.Show();
                        // Hidden rather than closed, so this form and its fields survive for a
                        // later return.
                        this.Visible = false;
                    }
                    else
                    {
                        objBasic.BindLogicalNames();
                        objBasic.Show();
                        this.Visible = false;
                    }
                }
                else if (objCommon == null)// Two Forms displayed i.e. Basic Validation and Advance View and Both of them are Closed
                {

                    // No device control exists on this path, so nothing needs closing; the output
                    // log is cleared after the basic view is shown.
                    if (objBasic == null)
                    {
                        objBasic = new BasicView(this);
                        objBasic.Show();
                        this.Visible = false;
                    }
                    else
                    {
                        objBasic.BindLogicalNames();
                        objBasic.Show();
                        this.Visible = false;
                    }
                    txtOutput.Text = "";
                }

            }
            catch (Exception n)
            {
                //Log exception
                if (POS4Net.Common.appendLog(n.Message + n.StackTrace + "@@ " + "MenuBasicView_Click" + "@@ " + "AdvanceView"))
                { txtOutput.Text = "Opening Basic View : " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text; }

                else
                { txtOutput.Text = "Opening Basic View : " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text; }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Create an instance of the chosen device class and set the appropriate
        /// control property. Also attempt to open the device
        /// </summary>
        /// <param name="SelectedDevice"></param>
        private void CreateObjects(string SelectedDevice)
        {
            DeviceInfo SelectedDeviceInfo;
            PosDevice DeviceControl;

            // Builds a device control for the chosen type without opening it. Types other than
            // Scanner and ImageScanner match no case and leave objPos, objCommon and the typed
            // fields unchanged. There is no try, so lookup and cast failures reach the caller.
            switch (SelectedDevice)
            {
                case "Scanner"://Scanner
                    // Passing the form makes PosExplorer raise device events on the form's thread,
                    // which lets the handlers write to controls directly. Each call builds a fresh
                    // explorer and device instance.
                    objPos = new PosExplorer(this);
                    // Re-reads the installed devices before the lookup; the ImageScanner case does
                    // not.
                    objPos.Refresh();
                    // Looks the device up by type and logical name taken from the combos, trimmed
                    // of surrounding spaces.
                    SelectedDeviceInfo = objPos.GetDevice(this.cbDevType.Text.Trim(), this.cbDevName.Text.Trim());
                    CheckForNoDevice(SelectedDeviceInfo);
                    DeviceControl = objPos.CreateInstance(SelectedDeviceInfo);
                    // objCommon and objScanner hold the same instance. The general reference
                    // serves the shared status handling, and the typed one serves Scanner members.
                    objCommon = (Microsoft.PointOfService.Scanner)DeviceControl;
                    objScanner = (Microsoft.PointOfService.Scanner)DeviceControl;
                    objCommon.StatusUpdateEvent += new StatusUpdateEventHandler(objCommon_StatusUpdateEvent);
                    //The device supports ALL events that the driver supports
                    objScanner.ErrorEvent += new DeviceErrorEventHandler(objScanner_ErrorEvent);
                    objScanner.DataEvent += new DataEventHandler(objScanner_DataEvent);
                    break;
                case "ImageScanner"://Imager Scanner
                    objPos = new PosExplorer(this);
                    SelectedDeviceInfo = objPos.GetDevice(this.cbDevType.Text.Trim(), this.cbDevName.Text.Trim());
                    CheckForNoDevice(SelectedDeviceInfo);
                    DeviceControl = objPos.CreateInstance(SelectedDeviceInfo);
                    // Same wiring as the Scanner case, with objImager as the typed reference.
                    objCommon = (ImageScanner)DeviceControl;
                    objImager = (ImageScanner)DeviceControl;
                    objCommon.StatusUpdateEvent += new StatusUpdateEventHandler(objCommon_StatusUpdateEvent);
                    //This device supports ALL events that the driver supports
                    objImager.ErrorEvent += new DeviceErrorEventHandler(objImager_ErrorEvent);
                    objImager.DataEvent += new DataEventHandler(objImager_DataEvent);
                    break;

            }
        }

        private void objImager_ErrorEvent(object sender, DeviceErrorEventArgs e)
        {
        }

        /// <summary>
        /// to get Status Updates from the Scanner
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Status Update Event</param>
        private void objCommon_StatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            // Each status writes one line at the top of txtOutput, so the newest status comes
            // first.
            try
            {
                string statusMessage = "";
                // Reset on every event, so m_bResync is true only right after a 2001 status has
                // run ResynchronizeDevice.
                m_bResync = false;

                // Status is compared as trimmed text, so the cases are written as strings; the
                // messages come from the matching Common.MSG_ constants.
                switch (e.Status.ToString().Trim())
                {
                    //Microsoft Status Event Values
                    case "2001":
                        statusMessage = POS4Net.Common.MSG_2001;
                        ResynchronizeDevice();
                        // Set only after ResynchronizeDevice returns, so an exception there leaves
                        // it false.
                        m_bResync = true;
                        break;
                    case "2002":
                        statusMessage = POS4Net.Common.MSG_2002;
                        break;
                    case "2003":
                        statusMessage = POS4Net.Common.MSG_2003;
                        break;
                    case "2004":
                        statusMessage = POS4Net.Common.MSG_2004;
                        // Suspends the data count thread only when it is running and not already
                        // suspended.
                        if (DataCountThread != null && DataCountThread.IsAlive && DataCountThread.ThreadState != System.Threading.ThreadState.Suspended)
                        {
                            DataCountThread.Suspend();
                        }
                        break;
                    // Codes 2100 and 2200 to 2205 enable Apply again; 2205 also refreshes the
                    // combo values first.
                    case "2100":
                        statusMessage = POS4Net.Common.MSG_2100;
                        btApply.Enabled = true;
                        break;
                    case "2200":
                        statusMessage = POS4Net.Common.MSG_2200;
                        btApply.Enabled = true;
                        break;
                    case "2205":
                        statusMessage = POS4Net.Common.MSG_2205;
                        SetComboBoxValues();
                        btApply.Enabled = true;
                        break;
                    case "2201":
                        statusMessage = POS4Net.Common.MSG_2201;
                        btApply.Enabled = true;
                        break;
                    case "2202":
                        statusMessage = POS4Net.Common.MSG_2202;
                        btApply.Enabled = true;
                        break;
                    case "2203":
                        statusMessage = POS4Net.Common.MSG_2203;
                        btApply.Enabled = true;
                        break;
                    case "2204":
                        statusMessage = POS4Net.Common.MSG_2204;
                        btApply.Enabled = true;
                        break;


                    // Any other value is shown as a percentage; for example, status 45 gives
                    // "45%".
                    default:
                        statusMessage = e.Status.ToString().Trim() + "%";
                        break;
                }
                // Example: status 2002 yields "StatusUpdateEvent  :  " followed by MSG_2002 and
                // two line breaks, placed above the existing text.
                this.txtOutput.Text = "StatusUpdateEvent  :  " + statusMessage + Environment.NewLine + Environment.NewLine + txtOutput.Text;
            }
            catch (Exception n)
            {
                //Log exception
                if (POS4Net.Common.appendLog(n.Message + n.StackTrace + "@@ " + "btOpen_Click" + "@@ " + "AdvanceView"))
                { txtOutput.Text = "StatusUpdateEvent: " + POS4Net.Common.ERR_GEN_EXCEPTION + Environment.NewLine + Environment.NewLine + txtOutput.Text; }

                else
                { txtOutput.Text = "StatusUpdateEvent: " + POS4Net.Common.ERR_GEN_EXCEPTION_UNLOGGED + Environment.NewLine + Environment.NewLine + txtOutput.Text; }
            }
        }
        #endregion

        /// <summary>
        /// Static, so one value is shared by all instances; the parameterless constructor sets it
        /// true.
        /// </summary>
        private static bool IsLoadingFirstTime;

        /// <summary>
        /// Static wrapper that can be read or set without an AdvanceView instance.
        /// </summary>
        public static bool IsLoadingForFirstTime
        {
            get { return AdvanceView.IsLoadingFirstTime; }
            set { AdvanceView.IsLoadingFirstTime = value; }
        }

        /// <summary>
        /// Null until CreateObjects builds a Scanner, after which it returns the same instance held
        /// in objCommon.
        /// </summary>
        public Microsoft.PointOfService.Scanner GetObjScanner
        {
            get
            {
                return objScanner;
            }
        }

    }
    #region "Auto Enable For Keyboard"
    /// <summary>
    /// Sequential layout keeps Left, Top, Right and Bottom in this order as four 32-bit integers,
    /// so the struct can be marshalled to native code expecting that layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
    /// <summary>
    /// Pack = 1 lays the fields out with no padding: a 32-bit style, then the two ints of Point,
    /// then the four ints of Rectangle (X, Y, Width, Height).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct COMPOSITIONFORM
    {
        public Int32 dwStyle;
        public System.Drawing.Point ptCurrentPos;
        public System.Drawing.Rectangle rcArea;
    }
    #endregion

}
