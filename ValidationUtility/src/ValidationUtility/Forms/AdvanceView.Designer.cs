namespace ValidationUtility.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class AdvanceView : Form
    {
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (AdvanceView));
            menuStrip1 = new MenuStrip();
            MenuFile = new ToolStripMenuItem();
            MenuReEnable = new ToolStripMenuItem();
            MenuExit = new ToolStripMenuItem();
            MenuDirectIO = new ToolStripMenuItem();
            MenuImageCommand = new ToolStripMenuItem();
            GetBMPImageMenuItem = new ToolStripMenuItem();
            GetJPEGImageMenuItem = new ToolStripMenuItem();
            GetTIFFBINImageMenuItem = new ToolStripMenuItem();
            GetTIFFGRAYImageMenuItem = new ToolStripMenuItem();
            raiseErrorEventMenuItem = new ToolStripMenuItem();
            MenuSerialCommand = new ToolStripMenuItem();
            MenuCommandTimeout = new ToolStripMenuItem();
            MenuSWRev = new ToolStripMenuItem();
            MenuCommand = new ToolStripMenuItem();
            MenuGoTo = new ToolStripMenuItem();
            MenuBasicView = new ToolStripMenuItem();
            MenuConfigUtility = new ToolStripMenuItem();
            MenuHelp = new ToolStripMenuItem();
            MenuValidationHelp = new ToolStripMenuItem();
            MenuAbout = new ToolStripMenuItem();
            pnlMain = new Panel();
            btnFullScreen = new Button();
            btnSaveFile = new Button();
            lblImagePreview = new Label();
            PbImagePreview = new PictureBox();
            txtOutput = new TextBox();
            btClearOutputLog = new Button();
            btGetAllProp = new Button();
            gbMainBox = new GroupBox();
            btPowerNotify = new Button();
            btBinaryConv = new Button();
            btCheckHealth = new Button();
            btFreezeEvents = new Button();
            cbFreezeEvents = new ComboBox();
            btAutoDisable = new Button();
            cbAutoDisable = new ComboBox();
            btDeviceEnabled = new Button();
            btDataEventEnabled = new Button();
            cbPowerNotify = new ComboBox();
            cbBinaryConv = new ComboBox();
            cbCheckHealth = new ComboBox();
            pnlDeviceSpecific = new Panel();
            imager1 = new Imager();
            scanner1 = new Scanner();
            lblDeviceSpecific = new Label();
            panel2 = new Panel();
            btApply = new Button();
            btBrowse = new Button();
            txtMethods = new TextBox();
            cbMethods = new ComboBox();
            btResultCodeExtn = new Button();
            btState = new Button();
            btResultCode = new Button();
            btPowerState = new Button();
            btDataCount = new Button();
            btCapCompFWVersion = new Button();
            btCapUpdateStatistics = new Button();
            btCapStatisticsReporting = new Button();
            btCapPowerReporting = new Button();
            btCapUpdateFW = new Button();
            btDeviceNameState = new Button();
            btDeviceDesc = new Button();
            btSODesc = new Button();
            btSOVersion = new Button();
            btCODesc = new Button();
            btCOVersion = new Button();
            btOpenResult = new Button();
            btClaimed = new Button();
            btCheckHealthText = new Button();
            cbDeviceEnabled = new ComboBox();
            cbDataEventEnabled = new ComboBox();
            toolStripStatusLabel = new ToolStripStatusLabel();
            statusStrip1 = new StatusStrip();
            pnlLeft = new Panel();
            btStopSession = new Button();
            btStartSession = new Button();
            lblSelectDeviceName = new Label();
            lblSelectDeviceType = new Label();
            lblDeviceInformation = new Label();
            lsDeviceInfo = new ListBox();
            btClearInputProp = new Button();
            btClearInput = new Button();
            btClearOutput = new Button();
            btClose = new Button();
            btRelease = new Button();
            txtClaim = new TextBox();
            lblClaim = new Label();
            btClaim = new Button();
            btOpen = new Button();
            cbDevName = new ComboBox();
            cbDevType = new ComboBox();
            lblClaimunits = new Label();
            ValidationAdvanceHelp = new HelpProvider();
            SpDataCount = new SplitContainer();
            lblStatus = new Label();
            lblDataCount = new Label();
            menuStrip1.SuspendLayout();
            pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) PbImagePreview).BeginInit();
            gbMainBox.SuspendLayout();
            pnlDeviceSpecific.SuspendLayout();
            statusStrip1.SuspendLayout();
            pnlLeft.SuspendLayout();
            SpDataCount.Panel1.SuspendLayout();
            SpDataCount.Panel2.SuspendLayout();
            SpDataCount.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = Color.FromArgb(236, 232, 218);
            menuStrip1.BackgroundImageLayout = ImageLayout.None;
            menuStrip1.GripMargin = new Padding(0);
            menuStrip1.Items.AddRange(new ToolStripItem[]
                                          {MenuFile, MenuDirectIO, MenuGoTo, MenuHelp});
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Padding = new Padding(6, 0, 0, 0);
            menuStrip1.Size = new Size(962, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // MenuFile
            // 
            MenuFile.DropDownItems.AddRange(new ToolStripItem[] {MenuReEnable, MenuExit});
            MenuFile.Name = "MenuFile";
            MenuFile.Padding = new Padding(0);
            MenuFile.ShortcutKeyDisplayString = "";
            MenuFile.ShortcutKeys = (Keys.F | Keys.Alt);
            MenuFile.Size = new Size(27, 24);
            MenuFile.Text = "&File";
            // 
            // MenuReEnable
            // 
            MenuReEnable.CheckOnClick = true;
            MenuReEnable.Name = "MenuReEnable";
            MenuReEnable.Size = new Size(226, 22);
            MenuReEnable.Text = "Re-Enable DataEventEnabled";
            MenuReEnable.Click += MenuReEnable_Click;
            // 
            // MenuExit
            // 
            MenuExit.Name = "MenuExit";
            MenuExit.ShortcutKeys = (Keys.X | Keys.Alt);
            MenuExit.Size = new Size(226, 22);
            MenuExit.Text = "E&xit";
            MenuExit.Click += MenuExit_Click;
            // 
            // MenuDirectIO
            // 
            MenuDirectIO.DropDownItems.AddRange(new ToolStripItem[]
                                                    {
                                                        MenuImageCommand, MenuSerialCommand, MenuCommandTimeout,
                                                        MenuSWRev,
                                                        MenuCommand
                                                    });
            MenuDirectIO.Name = "MenuDirectIO";
            MenuDirectIO.Size = new Size(94, 24);
            MenuDirectIO.Text = "DirectIO";
            // 
            // MenuImageCommand
            // 
            MenuImageCommand.DropDownItems.AddRange(new ToolStripItem[]
                                                        {
                                                            GetBMPImageMenuItem, GetJPEGImageMenuItem,
                                                            GetTIFFBINImageMenuItem, GetTIFFGRAYImageMenuItem,
                                                            raiseErrorEventMenuItem
                                                        });
            MenuImageCommand.Name = "MenuImageCommand";
            MenuImageCommand.Size = new Size(198, 22);
            MenuImageCommand.Text = "Do an &Image Command";
            // 
            // GetBMPImageMenuItem
            // 
            GetBMPImageMenuItem.Name = "GetBMPImageMenuItem";
            GetBMPImageMenuItem.Size = new Size(222, 22);
            GetBMPImageMenuItem.Text = "DIO_GET_BMP_IMAGE ";
            GetBMPImageMenuItem.Click += GetBMPImageMenuItem_Click;
            // 
            // GetJPEGImageMenuItem
            // 
            GetJPEGImageMenuItem.Name = "GetJPEGImageMenuItem";
            GetJPEGImageMenuItem.Size = new Size(222, 22);
            GetJPEGImageMenuItem.Text = "DIO_GET_JPEG_IMAGE";
            GetJPEGImageMenuItem.Click += GetJPEGImageMenuItem_Click;
            // 
            // GetTIFFBINImageMenuItem
            // 
            GetTIFFBINImageMenuItem.Name = "GetTIFFBINImageMenuItem";
            GetTIFFBINImageMenuItem.Size = new Size(222, 22);
            GetTIFFBINImageMenuItem.Text = "DIO_GET_TIFFBIN_IMAGE";
            GetTIFFBINImageMenuItem.Click += GetTIFFBINImageMenuItem_Click;
            // 
            // GetTIFFGRAYImageMenuItem
            // 
            GetTIFFGRAYImageMenuItem.Name = "GetTIFFGRAYImageMenuItem";
            GetTIFFGRAYImageMenuItem.Size = new Size(222, 22);
            GetTIFFGRAYImageMenuItem.Text = "DIO_GET_TIFFGRAY_IMAGE";
            GetTIFFGRAYImageMenuItem.Click += GetTIFFGRAYImageMenuItem_Click;
            // 
            // raiseErrorEventMenuItem
            // 
            raiseErrorEventMenuItem.Name = "raiseErrorEventMenuItem";
            raiseErrorEventMenuItem.Size = new Size(222, 22);
            raiseErrorEventMenuItem.Text = "Raise Error Event";
            raiseErrorEventMenuItem.Click += raiseErrorEventMenuItem_Click;
            // 
            // MenuSerialCommand
            // 
            MenuSerialCommand.Name = "MenuSerialCommand";
            MenuSerialCommand.Size = new Size(198, 22);
            MenuSerialCommand.Text = "Do a &Serial Command";
            MenuSerialCommand.Click += MenuSerialCommand_Click;
            // 
            // MenuCommandTimeout
            // 
            MenuCommandTimeout.Name = "MenuCommandTimeout";
            MenuCommandTimeout.Size = new Size(198, 22);
            MenuCommandTimeout.Text = "Do a &Command Timeout";
            MenuCommandTimeout.Click += MenuSetMenuCommandTimeout_Click;
            // 
            // MenuSWRev
            // 
            MenuSWRev.Enabled = false;
            MenuSWRev.Name = "MenuSWRev";
            MenuSWRev.Size = new Size(198, 22);
            MenuSWRev.Text = "Get SWRev";
            MenuSWRev.Visible = false;
            // 
            // MenuCommand
            // 
            MenuCommand.Enabled = false;
            MenuCommand.Name = "MenuCommand";
            MenuCommand.Size = new Size(198, 22);
            MenuCommand.Text = "Do a Menu Command";
            MenuCommand.Visible = false;
            // 
            // MenuGoTo
            // 
            MenuGoTo.DropDownItems.AddRange(new ToolStripItem[] {MenuBasicView, MenuConfigUtility});
            MenuGoTo.Name = "MenuGoTo";
            MenuGoTo.Size = new Size(44, 24);
            MenuGoTo.Text = "GoTo";
            // 
            // MenuBasicView
            // 
            MenuBasicView.Name = "MenuBasicView";
            MenuBasicView.ShortcutKeys = (Keys.B | Keys.Alt);
            MenuBasicView.Size = new Size(215, 22);
            MenuBasicView.Text = "&Basic View";
            MenuBasicView.Click += MenuBasicView_Click;
            // 
            // MenuConfigUtility
            // 
            MenuConfigUtility.Name = "MenuConfigUtility";
            MenuConfigUtility.ShortcutKeys = (Keys.C | Keys.Alt);
            MenuConfigUtility.Size = new Size(215, 22);
            MenuConfigUtility.Text = "Configuration Utility";
            MenuConfigUtility.Click += MenuConfigUtility_Click;
            // 
            // MenuHelp
            // 
            MenuHelp.DropDownItems.AddRange(new ToolStripItem[] {MenuValidationHelp, MenuAbout});
            MenuHelp.Name = "MenuHelp";
            MenuHelp.Size = new Size(40, 24);
            MenuHelp.Text = "Help";
            // 
            // MenuValidationHelp
            // 
            MenuValidationHelp.Name = "MenuValidationHelp";
            MenuValidationHelp.RightToLeft = RightToLeft.No;
            MenuValidationHelp.ShortcutKeys = Keys.F1;
            MenuValidationHelp.ShowShortcutKeys = false;
            MenuValidationHelp.Size = new Size(230, 22);
            MenuValidationHelp.Text = "Validation Utility Help           F1";
            MenuValidationHelp.Click += MenuValidationHelp_Click;
            // 
            // MenuAbout
            // 
            MenuAbout.Name = "MenuAbout";
            MenuAbout.ShortcutKeys = (Keys.U | Keys.Alt);
            MenuAbout.ShowShortcutKeys = false;
            MenuAbout.Size = new Size(230, 22);
            MenuAbout.Text = "About Validation Utility        Alt+U ";
            MenuAbout.Click += MenuAbout_Click;
            // 
            // pnlMain
            // 
            pnlMain.BackColor = Color.FromArgb(223, 224, 227);
            pnlMain.BorderStyle = BorderStyle.FixedSingle;
            pnlMain.Controls.Add(btnFullScreen);
            pnlMain.Controls.Add(btnSaveFile);
            pnlMain.Controls.Add(lblImagePreview);
            pnlMain.Controls.Add(PbImagePreview);
            pnlMain.Controls.Add(txtOutput);
            pnlMain.Controls.Add(btClearOutputLog);
            pnlMain.Controls.Add(btGetAllProp);
            pnlMain.Controls.Add(gbMainBox);
            pnlMain.Location = new Point(157, 24);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(797, 622);
            pnlMain.TabIndex = 2;
            // 
            // btnFullScreen
            // 
            btnFullScreen.Enabled = false;
            btnFullScreen.Location = new Point(8, 568);
            btnFullScreen.Name = "btnFullScreen";
            btnFullScreen.Size = new Size(116, 21);
            btnFullScreen.TabIndex = 79;
            btnFullScreen.Text = "View Full Screen";
            btnFullScreen.UseVisualStyleBackColor = true;
            btnFullScreen.Visible = false;
            btnFullScreen.Click += btnFullScreen_Click;
            // 
            // btnSaveFile
            // 
            btnSaveFile.Location = new Point(8, 514);
            btnSaveFile.Name = "btnSaveFile";
            btnSaveFile.Size = new Size(116, 21);
            btnSaveFile.TabIndex = 77;
            btnSaveFile.Text = "Save to File";
            btnSaveFile.UseVisualStyleBackColor = true;
            btnSaveFile.Click += btnSaveFile_Click;
            // 
            // lblImagePreview
            // 
            lblImagePreview.AutoSize = true;
            lblImagePreview.BackColor = Color.WhiteSmoke;
            lblImagePreview.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblImagePreview.ForeColor = Color.FromArgb(64, 64, 64);
            lblImagePreview.Location = new Point(670, 538);
            lblImagePreview.Name = "lblImagePreview";
            lblImagePreview.Size = new Size(88, 15);
            lblImagePreview.TabIndex = 15;
            lblImagePreview.Text = "Image Preview";
            lblImagePreview.Click += lblImagePreview_Click;
            // 
            // PbImagePreview
            // 
            PbImagePreview.BackColor = Color.WhiteSmoke;
            PbImagePreview.BackgroundImageLayout = ImageLayout.Center;
            PbImagePreview.BorderStyle = BorderStyle.FixedSingle;
            PbImagePreview.Location = new Point(648, 464);
            PbImagePreview.Name = "PbImagePreview";
            PbImagePreview.Size = new Size(136, 152);
            PbImagePreview.SizeMode = PictureBoxSizeMode.StretchImage;
            PbImagePreview.TabIndex = 14;
            PbImagePreview.TabStop = false;
            PbImagePreview.DoubleClick += PbImagePreview_DoubleClick;
            PbImagePreview.Click += PbImagePreview_Click;
            // 
            // txtOutput
            // 
            txtOutput.BackColor = SystemColors.Window;
            txtOutput.Location = new Point(130, 464);
            txtOutput.Multiline = true;
            txtOutput.Name = "txtOutput";
            txtOutput.ReadOnly = true;
            txtOutput.ScrollBars = ScrollBars.Vertical;
            txtOutput.Size = new Size(655, 152);
            txtOutput.TabIndex = 100;
            txtOutput.TabStop = false;
            txtOutput.WordWrap = false;
            // 
            // btClearOutputLog
            // 
            btClearOutputLog.Location = new Point(8, 541);
            btClearOutputLog.Name = "btClearOutputLog";
            btClearOutputLog.Size = new Size(116, 21);
            btClearOutputLog.TabIndex = 78;
            btClearOutputLog.Text = "Clear Output Log";
            btClearOutputLog.UseVisualStyleBackColor = true;
            btClearOutputLog.Click += btClearOutputLog_Click;
            // 
            // btGetAllProp
            // 
            btGetAllProp.Location = new Point(8, 487);
            btGetAllProp.Name = "btGetAllProp";
            btGetAllProp.Size = new Size(116, 21);
            btGetAllProp.TabIndex = 76;
            btGetAllProp.Text = "Get All Properties";
            btGetAllProp.UseVisualStyleBackColor = true;
            btGetAllProp.Click += btGetAllProp_Click;
            // 
            // gbMainBox
            // 
            gbMainBox.BackColor = Color.FromArgb(223, 224, 227);
            gbMainBox.Controls.Add(btPowerNotify);
            gbMainBox.Controls.Add(btBinaryConv);
            gbMainBox.Controls.Add(btCheckHealth);
            gbMainBox.Controls.Add(btFreezeEvents);
            gbMainBox.Controls.Add(cbFreezeEvents);
            gbMainBox.Controls.Add(btAutoDisable);
            gbMainBox.Controls.Add(cbAutoDisable);
            gbMainBox.Controls.Add(btDeviceEnabled);
            gbMainBox.Controls.Add(btDataEventEnabled);
            gbMainBox.Controls.Add(cbPowerNotify);
            gbMainBox.Controls.Add(cbBinaryConv);
            gbMainBox.Controls.Add(cbCheckHealth);
            gbMainBox.Controls.Add(pnlDeviceSpecific);
            gbMainBox.Controls.Add(lblDeviceSpecific);
            gbMainBox.Controls.Add(panel2);
            gbMainBox.Controls.Add(btApply);
            gbMainBox.Controls.Add(btBrowse);
            gbMainBox.Controls.Add(txtMethods);
            gbMainBox.Controls.Add(cbMethods);
            gbMainBox.Controls.Add(btResultCodeExtn);
            gbMainBox.Controls.Add(btState);
            gbMainBox.Controls.Add(btResultCode);
            gbMainBox.Controls.Add(btPowerState);
            gbMainBox.Controls.Add(btDataCount);
            gbMainBox.Controls.Add(btCapCompFWVersion);
            gbMainBox.Controls.Add(btCapUpdateStatistics);
            gbMainBox.Controls.Add(btCapStatisticsReporting);
            gbMainBox.Controls.Add(btCapPowerReporting);
            gbMainBox.Controls.Add(btCapUpdateFW);
            gbMainBox.Controls.Add(btDeviceNameState);
            gbMainBox.Controls.Add(btDeviceDesc);
            gbMainBox.Controls.Add(btSODesc);
            gbMainBox.Controls.Add(btSOVersion);
            gbMainBox.Controls.Add(btCODesc);
            gbMainBox.Controls.Add(btCOVersion);
            gbMainBox.Controls.Add(btOpenResult);
            gbMainBox.Controls.Add(btClaimed);
            gbMainBox.Controls.Add(btCheckHealthText);
            gbMainBox.Controls.Add(cbDeviceEnabled);
            gbMainBox.Controls.Add(cbDataEventEnabled);
            gbMainBox.ForeColor = Color.FromArgb(128, 128, 255);
            gbMainBox.Location = new Point(4, 6);
            gbMainBox.Name = "gbMainBox";
            gbMainBox.Size = new Size(781, 452);
            gbMainBox.TabIndex = 0;
            gbMainBox.TabStop = false;
            gbMainBox.Text = "Properties && Methods";
            // 
            // btPowerNotify
            // 
            btPowerNotify.ForeColor = Color.FromArgb(64, 64, 64);
            btPowerNotify.Location = new Point(124, 159);
            btPowerNotify.Name = "btPowerNotify";
            btPowerNotify.Size = new Size(138, 21);
            btPowerNotify.TabIndex = 21;
            btPowerNotify.Text = "Set PowerNotify";
            btPowerNotify.UseVisualStyleBackColor = true;
            btPowerNotify.Click += btPowerNotify_Click;
            // 
            // btBinaryConv
            // 
            btBinaryConv.Enabled = false;
            btBinaryConv.ForeColor = Color.FromArgb(64, 64, 64);
            btBinaryConv.Location = new Point(125, 187);
            btBinaryConv.Name = "btBinaryConv";
            btBinaryConv.Size = new Size(137, 21);
            btBinaryConv.TabIndex = 23;
            btBinaryConv.Text = "Set BinaryConversion";
            btBinaryConv.UseVisualStyleBackColor = true;
            btBinaryConv.Visible = false;
            btBinaryConv.Click += btBinaryConv_Click;
            // 
            // btCheckHealth
            // 
            btCheckHealth.ForeColor = Color.FromArgb(64, 64, 64);
            btCheckHealth.Location = new Point(124, 131);
            btCheckHealth.Name = "btCheckHealth";
            btCheckHealth.Size = new Size(138, 21);
            btCheckHealth.TabIndex = 19;
            btCheckHealth.Text = "Set CheckHealth";
            btCheckHealth.UseVisualStyleBackColor = true;
            btCheckHealth.Click += btCheckHealth_Click;
            // 
            // btFreezeEvents
            // 
            btFreezeEvents.ForeColor = Color.FromArgb(64, 64, 64);
            btFreezeEvents.Location = new Point(124, 103);
            btFreezeEvents.Name = "btFreezeEvents";
            btFreezeEvents.Size = new Size(138, 21);
            btFreezeEvents.TabIndex = 17;
            btFreezeEvents.Text = "Set FreezeEvents";
            btFreezeEvents.UseVisualStyleBackColor = true;
            btFreezeEvents.Click += btFreezeEvents_Click;
            // 
            // cbFreezeEvents
            // 
            cbFreezeEvents.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFreezeEvents.FormattingEnabled = true;
            cbFreezeEvents.Items.AddRange(new object[] {"True", "False"});
            cbFreezeEvents.Location = new Point(7, 103);
            cbFreezeEvents.Name = "cbFreezeEvents";
            cbFreezeEvents.Size = new Size(109, 21);
            cbFreezeEvents.TabIndex = 16;
            // 
            // btAutoDisable
            // 
            btAutoDisable.ForeColor = Color.FromArgb(64, 64, 64);
            btAutoDisable.Location = new Point(124, 75);
            btAutoDisable.Name = "btAutoDisable";
            btAutoDisable.Size = new Size(138, 21);
            btAutoDisable.TabIndex = 15;
            btAutoDisable.Text = "Set AutoDisable";
            btAutoDisable.UseVisualStyleBackColor = true;
            btAutoDisable.Click += btAutoDisable_Click;
            // 
            // cbAutoDisable
            // 
            cbAutoDisable.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAutoDisable.FormattingEnabled = true;
            cbAutoDisable.Items.AddRange(new object[] {"True", "False"});
            cbAutoDisable.Location = new Point(7, 75);
            cbAutoDisable.Name = "cbAutoDisable";
            cbAutoDisable.Size = new Size(109, 21);
            cbAutoDisable.TabIndex = 14;
            // 
            // btDeviceEnabled
            // 
            btDeviceEnabled.ForeColor = Color.FromArgb(64, 64, 64);
            btDeviceEnabled.Location = new Point(124, 19);
            btDeviceEnabled.Name = "btDeviceEnabled";
            btDeviceEnabled.Size = new Size(138, 21);
            btDeviceEnabled.TabIndex = 11;
            btDeviceEnabled.Text = "Set DeviceEnabled";
            btDeviceEnabled.UseVisualStyleBackColor = true;
            btDeviceEnabled.Click += btDeviceEnabled_Click;
            // 
            // btDataEventEnabled
            // 
            btDataEventEnabled.ForeColor = Color.FromArgb(64, 64, 64);
            btDataEventEnabled.Location = new Point(124, 47);
            btDataEventEnabled.Name = "btDataEventEnabled";
            btDataEventEnabled.Size = new Size(138, 21);
            btDataEventEnabled.TabIndex = 13;
            btDataEventEnabled.Text = "Set DataEventEnabled";
            btDataEventEnabled.UseVisualStyleBackColor = true;
            btDataEventEnabled.Click += btDataEventEnabled_Click;
            // 
            // cbPowerNotify
            // 
            cbPowerNotify.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPowerNotify.FormattingEnabled = true;
            cbPowerNotify.Items.AddRange(new object[] {"Disabled", "Enabled"});
            cbPowerNotify.Location = new Point(7, 159);
            cbPowerNotify.Name = "cbPowerNotify";
            cbPowerNotify.Size = new Size(109, 21);
            cbPowerNotify.Sorted = true;
            cbPowerNotify.TabIndex = 20;
            cbPowerNotify.SelectedIndexChanged += cbPowerNotify_SelectedIndexChanged;
            // 
            // cbBinaryConv
            // 
            cbBinaryConv.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBinaryConv.Enabled = false;
            cbBinaryConv.FormattingEnabled = true;
            cbBinaryConv.Items.AddRange(new object[] {"Nibble", "Decimal", "None"});
            cbBinaryConv.Location = new Point(7, 187);
            cbBinaryConv.Name = "cbBinaryConv";
            cbBinaryConv.Size = new Size(109, 21);
            cbBinaryConv.TabIndex = 22;
            cbBinaryConv.Visible = false;
            // 
            // cbCheckHealth
            // 
            cbCheckHealth.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCheckHealth.FormattingEnabled = true;
            cbCheckHealth.Items.AddRange(new object[] {"Internal", "External", "Interactive"});
            cbCheckHealth.Location = new Point(7, 131);
            cbCheckHealth.Name = "cbCheckHealth";
            cbCheckHealth.Size = new Size(109, 21);
            cbCheckHealth.TabIndex = 18;
            // 
            // pnlDeviceSpecific
            // 
            pnlDeviceSpecific.Controls.Add(imager1);
            pnlDeviceSpecific.Controls.Add(scanner1);
            pnlDeviceSpecific.Location = new Point(15, 284);
            pnlDeviceSpecific.Name = "pnlDeviceSpecific";
            pnlDeviceSpecific.Size = new Size(743, 162);
            pnlDeviceSpecific.TabIndex = 47;
            // 
            // imager1
            // 
            imager1.BackColor = Color.FromArgb(223, 224, 227);
            imager1.Dock = DockStyle.Fill;
            imager1.ForeColor = Color.Black;
            imager1.Location = new Point(0, 0);
            imager1.Name = "imager1";
            imager1.Size = new Size(743, 162);
            imager1.TabIndex = 1;
            imager1.Load += imager1_Load;
            // 
            // scanner1
            // 
            scanner1.BackColor = Color.FromArgb(223, 224, 227);
            scanner1.Dock = DockStyle.Fill;
            scanner1.ForeColor = Color.Black;
            scanner1.Location = new Point(0, 0);
            scanner1.Name = "scanner1";
            scanner1.Size = new Size(743, 162);
            scanner1.TabIndex = 0;
            // 
            // lblDeviceSpecific
            // 
            lblDeviceSpecific.AutoSize = true;
            lblDeviceSpecific.ForeColor = Color.FromArgb(128, 128, 255);
            lblDeviceSpecific.Location = new Point(12, 259);
            lblDeviceSpecific.Name = "lblDeviceSpecific";
            lblDeviceSpecific.Size = new Size(82, 13);
            lblDeviceSpecific.TabIndex = 47;
            lblDeviceSpecific.Text = "Device Specific";
            lblDeviceSpecific.Click += label9_Click;
            // 
            // panel2
            // 
            panel2.BackColor = Color.Silver;
            panel2.ForeColor = Color.Black;
            panel2.Location = new Point(100, 265);
            panel2.Name = "panel2";
            panel2.Size = new Size(663, 3);
            panel2.TabIndex = 45;
            // 
            // btApply
            // 
            btApply.ForeColor = Color.FromArgb(64, 64, 64);
            btApply.Location = new Point(567, 223);
            btApply.Name = "btApply";
            btApply.Size = new Size(90, 21);
            btApply.TabIndex = 46;
            btApply.Text = "Apply";
            btApply.UseVisualStyleBackColor = true;
            btApply.Click += btApply_Click;
            // 
            // btBrowse
            // 
            btBrowse.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btBrowse.ForeColor = Color.FromArgb(64, 64, 64);
            btBrowse.Location = new Point(530, 223);
            btBrowse.Name = "btBrowse";
            btBrowse.Size = new Size(31, 21);
            btBrowse.TabIndex = 45;
            btBrowse.Text = "...";
            btBrowse.UseVisualStyleBackColor = true;
            btBrowse.Click += btBrowse_Click;
            // 
            // txtMethods
            // 
            txtMethods.Location = new Point(165, 223);
            txtMethods.Name = "txtMethods";
            txtMethods.Size = new Size(359, 20);
            txtMethods.TabIndex = 44;
            txtMethods.Text = "Enter file path here";
            txtMethods.Click += txtMethods_Click;
            // 
            // cbMethods
            // 
            cbMethods.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMethods.FormattingEnabled = true;
            cbMethods.Items.AddRange(new object[]
                                         {
                                             "--Select Method--", "CompareFWVersion", "ResetStatistics", "RetrieveStatistics", "UpdateFW", "UpdateStatistics"
                                         });
            cbMethods.Location = new Point(8, 222);
            cbMethods.Name = "cbMethods";
            cbMethods.Size = new Size(149, 21);
            cbMethods.TabIndex = 43;
            cbMethods.SelectedIndexChanged += cbMethods_SelectedIndexChanged;
            // 
            // btResultCodeExtn
            // 
            btResultCodeExtn.Enabled = false;
            btResultCodeExtn.ForeColor = Color.FromArgb(64, 64, 64);
            btResultCodeExtn.Location = new Point(631, 188);
            btResultCodeExtn.Name = "btResultCodeExtn";
            btResultCodeExtn.Size = new Size(136, 21);
            btResultCodeExtn.TabIndex = 42;
            btResultCodeExtn.Text = "ResultCodeExtended";
            btResultCodeExtn.UseVisualStyleBackColor = true;
            btResultCodeExtn.Visible = false;
            // 
            // btState
            // 
            btState.ForeColor = Color.FromArgb(64, 64, 64);
            btState.Location = new Point(292, 104);
            btState.Name = "btState";
            btState.Size = new Size(138, 21);
            btState.TabIndex = 27;
            btState.Text = "State";
            btState.UseVisualStyleBackColor = true;
            btState.Click += btState_Click;
            // 
            // btResultCode
            // 
            btResultCode.Enabled = false;
            btResultCode.ForeColor = Color.FromArgb(64, 64, 64);
            btResultCode.Location = new Point(630, 161);
            btResultCode.Name = "btResultCode";
            btResultCode.Size = new Size(138, 21);
            btResultCode.TabIndex = 41;
            btResultCode.Text = "ResultCode";
            btResultCode.UseVisualStyleBackColor = true;
            btResultCode.Visible = false;
            // 
            // btPowerState
            // 
            btPowerState.ForeColor = Color.FromArgb(64, 64, 64);
            btPowerState.Location = new Point(292, 76);
            btPowerState.Name = "btPowerState";
            btPowerState.Size = new Size(138, 21);
            btPowerState.TabIndex = 26;
            btPowerState.Text = "PowerState";
            btPowerState.UseVisualStyleBackColor = true;
            btPowerState.Click += btPowerState_Click;
            // 
            // btDataCount
            // 
            btDataCount.ForeColor = Color.FromArgb(64, 64, 64);
            btDataCount.Location = new Point(460, 161);
            btDataCount.Name = "btDataCount";
            btDataCount.Size = new Size(140, 21);
            btDataCount.TabIndex = 35;
            btDataCount.Text = "DataCount";
            btDataCount.UseVisualStyleBackColor = true;
            btDataCount.Click += btDataCount_Click;
            // 
            // btCapCompFWVersion
            // 
            btCapCompFWVersion.ForeColor = Color.FromArgb(64, 64, 64);
            btCapCompFWVersion.Location = new Point(460, 22);
            btCapCompFWVersion.Name = "btCapCompFWVersion";
            btCapCompFWVersion.Size = new Size(140, 21);
            btCapCompFWVersion.TabIndex = 30;
            btCapCompFWVersion.Text = "CapCompareFWVersion";
            btCapCompFWVersion.UseVisualStyleBackColor = true;
            btCapCompFWVersion.Click += btCapCompFWVersion_Click;
            // 
            // btCapUpdateStatistics
            // 
            btCapUpdateStatistics.ForeColor = Color.FromArgb(64, 64, 64);
            btCapUpdateStatistics.Location = new Point(460, 105);
            btCapUpdateStatistics.Name = "btCapUpdateStatistics";
            btCapUpdateStatistics.Size = new Size(140, 21);
            btCapUpdateStatistics.TabIndex = 33;
            btCapUpdateStatistics.Text = "CapUpdateStatistics";
            btCapUpdateStatistics.UseVisualStyleBackColor = true;
            btCapUpdateStatistics.Click += btCapUpdateStatistics_Click;
            // 
            // btCapStatisticsReporting
            // 
            btCapStatisticsReporting.ForeColor = Color.FromArgb(64, 64, 64);
            btCapStatisticsReporting.Location = new Point(460, 77);
            btCapStatisticsReporting.Name = "btCapStatisticsReporting";
            btCapStatisticsReporting.Size = new Size(140, 21);
            btCapStatisticsReporting.TabIndex = 32;
            btCapStatisticsReporting.Text = "CapStatisticsReporting";
            btCapStatisticsReporting.UseVisualStyleBackColor = true;
            btCapStatisticsReporting.Click += btCapStatisticsReporting_Click;
            // 
            // btCapPowerReporting
            // 
            btCapPowerReporting.ForeColor = Color.FromArgb(64, 64, 64);
            btCapPowerReporting.Location = new Point(460, 133);
            btCapPowerReporting.Name = "btCapPowerReporting";
            btCapPowerReporting.Size = new Size(140, 21);
            btCapPowerReporting.TabIndex = 34;
            btCapPowerReporting.Text = "CapPowerReporting";
            btCapPowerReporting.UseVisualStyleBackColor = true;
            btCapPowerReporting.Click += btCapPowerReporting_Click;
            // 
            // btCapUpdateFW
            // 
            btCapUpdateFW.ForeColor = Color.FromArgb(64, 64, 64);
            btCapUpdateFW.Location = new Point(460, 48);
            btCapUpdateFW.Name = "btCapUpdateFW";
            btCapUpdateFW.Size = new Size(138, 21);
            btCapUpdateFW.TabIndex = 31;
            btCapUpdateFW.Text = "CapUpdateFW";
            btCapUpdateFW.UseVisualStyleBackColor = true;
            btCapUpdateFW.Click += btCapUpdateFW_Click;
            // 
            // btDeviceNameState
            // 
            btDeviceNameState.ForeColor = Color.FromArgb(64, 64, 64);
            btDeviceNameState.Location = new Point(292, 132);
            btDeviceNameState.Name = "btDeviceNameState";
            btDeviceNameState.Size = new Size(138, 21);
            btDeviceNameState.TabIndex = 28;
            btDeviceNameState.Text = "DeviceNameState";
            btDeviceNameState.UseVisualStyleBackColor = true;
            btDeviceNameState.Click += btDeviceNameState_Click;
            // 
            // btDeviceDesc
            // 
            btDeviceDesc.ForeColor = Color.FromArgb(64, 64, 64);
            btDeviceDesc.Location = new Point(292, 160);
            btDeviceDesc.Name = "btDeviceDesc";
            btDeviceDesc.Size = new Size(138, 21);
            btDeviceDesc.TabIndex = 29;
            btDeviceDesc.Text = "DeviceDescription";
            btDeviceDesc.UseVisualStyleBackColor = true;
            btDeviceDesc.Click += btDeviceDesc_Click;
            // 
            // btSODesc
            // 
            btSODesc.ForeColor = Color.FromArgb(64, 64, 64);
            btSODesc.Location = new Point(631, 22);
            btSODesc.Name = "btSODesc";
            btSODesc.Size = new Size(138, 21);
            btSODesc.TabIndex = 36;
            btSODesc.Text = "SODescription";
            btSODesc.UseVisualStyleBackColor = true;
            btSODesc.Click += btSODesc_Click;
            // 
            // btSOVersion
            // 
            btSOVersion.ForeColor = Color.FromArgb(64, 64, 64);
            btSOVersion.Location = new Point(630, 48);
            btSOVersion.Name = "btSOVersion";
            btSOVersion.Size = new Size(138, 21);
            btSOVersion.TabIndex = 37;
            btSOVersion.Text = "SOVersion";
            btSOVersion.UseVisualStyleBackColor = true;
            btSOVersion.Click += btSOVersion_Click;
            // 
            // btCODesc
            // 
            btCODesc.Enabled = false;
            btCODesc.ForeColor = Color.FromArgb(64, 64, 64);
            btCODesc.Location = new Point(630, 75);
            btCODesc.Name = "btCODesc";
            btCODesc.Size = new Size(138, 21);
            btCODesc.TabIndex = 38;
            btCODesc.Text = "CODescription";
            btCODesc.UseVisualStyleBackColor = true;
            btCODesc.Visible = false;
            btCODesc.Click += btCODesc_Click;
            // 
            // btCOVersion
            // 
            btCOVersion.Enabled = false;
            btCOVersion.ForeColor = Color.FromArgb(64, 64, 64);
            btCOVersion.Location = new Point(630, 103);
            btCOVersion.Name = "btCOVersion";
            btCOVersion.Size = new Size(138, 21);
            btCOVersion.TabIndex = 39;
            btCOVersion.Text = "COVersion";
            btCOVersion.UseVisualStyleBackColor = true;
            btCOVersion.Visible = false;
            // 
            // btOpenResult
            // 
            btOpenResult.Enabled = false;
            btOpenResult.ForeColor = Color.FromArgb(64, 64, 64);
            btOpenResult.Location = new Point(630, 132);
            btOpenResult.Name = "btOpenResult";
            btOpenResult.Size = new Size(138, 21);
            btOpenResult.TabIndex = 40;
            btOpenResult.Text = "OpenResult";
            btOpenResult.UseVisualStyleBackColor = true;
            btOpenResult.Visible = false;
            // 
            // btClaimed
            // 
            btClaimed.ForeColor = Color.FromArgb(64, 64, 64);
            btClaimed.Location = new Point(292, 48);
            btClaimed.Name = "btClaimed";
            btClaimed.Size = new Size(138, 21);
            btClaimed.TabIndex = 25;
            btClaimed.Text = "Claimed";
            btClaimed.UseVisualStyleBackColor = true;
            btClaimed.Click += btClaimed_Click;
            // 
            // btCheckHealthText
            // 
            btCheckHealthText.ForeColor = Color.FromArgb(64, 64, 64);
            btCheckHealthText.Location = new Point(293, 20);
            btCheckHealthText.Name = "btCheckHealthText";
            btCheckHealthText.Size = new Size(138, 21);
            btCheckHealthText.TabIndex = 24;
            btCheckHealthText.Text = "CheckHealthText";
            btCheckHealthText.UseVisualStyleBackColor = true;
            btCheckHealthText.Click += btCheckHealthText_Click;
            // 
            // cbDeviceEnabled
            // 
            cbDeviceEnabled.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDeviceEnabled.FormattingEnabled = true;
            cbDeviceEnabled.Items.AddRange(new object[] {"True", "False"});
            cbDeviceEnabled.Location = new Point(7, 19);
            cbDeviceEnabled.Name = "cbDeviceEnabled";
            cbDeviceEnabled.Size = new Size(109, 21);
            cbDeviceEnabled.TabIndex = 10;
            // 
            // cbDataEventEnabled
            // 
            cbDataEventEnabled.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDataEventEnabled.FormattingEnabled = true;
            cbDataEventEnabled.Items.AddRange(new object[] {"True", "False"});
            cbDataEventEnabled.Location = new Point(7, 47);
            cbDataEventEnabled.Name = "cbDataEventEnabled";
            cbDataEventEnabled.Size = new Size(109, 21);
            cbDataEventEnabled.TabIndex = 12;
            // 
            // toolStripStatusLabel
            // 
            toolStripStatusLabel.BackColor = SystemColors.Control;
            toolStripStatusLabel.Name = "toolStripStatusLabel";
            toolStripStatusLabel.Size = new Size(0, 17);
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] {toolStripStatusLabel});
            statusStrip1.Location = new Point(0, 652);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(962, 22);
            statusStrip1.TabIndex = 2;
            statusStrip1.Text = "statusStrip1";
            statusStrip1.ItemClicked += statusStrip1_ItemClicked;
            // 
            // pnlLeft
            // 
            pnlLeft.BackColor = Color.FromArgb(223, 224, 227);
            pnlLeft.BackgroundImageLayout = ImageLayout.Center;
            pnlLeft.Controls.Add(btStopSession);
            pnlLeft.Controls.Add(btStartSession);
            pnlLeft.Controls.Add(lblSelectDeviceName);
            pnlLeft.Controls.Add(lblSelectDeviceType);
            pnlLeft.Controls.Add(lblDeviceInformation);
            pnlLeft.Controls.Add(lsDeviceInfo);
            pnlLeft.Controls.Add(btClearInputProp);
            pnlLeft.Controls.Add(btClearInput);
            pnlLeft.Controls.Add(btClearOutput);
            pnlLeft.Controls.Add(btClose);
            pnlLeft.Controls.Add(btRelease);
            pnlLeft.Controls.Add(txtClaim);
            pnlLeft.Controls.Add(lblClaim);
            pnlLeft.Controls.Add(btClaim);
            pnlLeft.Controls.Add(btOpen);
            pnlLeft.Controls.Add(cbDevName);
            pnlLeft.Controls.Add(cbDevType);
            pnlLeft.Controls.Add(lblClaimunits);
            pnlLeft.Location = new Point(0, 24);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Size = new Size(169, 622);
            pnlLeft.TabIndex = 1;
            // 
            // btStopSession
            // 
            btStopSession.Location = new Point(8, 375);
            btStopSession.Name = "btStopSession";
            btStopSession.Size = new Size(143, 21);
            btStopSession.TabIndex = 11;
            btStopSession.Text = "StopSession";
            btStopSession.UseVisualStyleBackColor = true;
            // 
            // btStartSession
            // 
            btStartSession.Location = new Point(8, 348);
            btStartSession.Name = "btStartSession";
            btStartSession.Size = new Size(143, 21);
            btStartSession.TabIndex = 10;
            btStartSession.Text = "StartSession";
            btStartSession.UseVisualStyleBackColor = true;
            // 
            // lblSelectDeviceName
            // 
            lblSelectDeviceName.AutoSize = true;
            lblSelectDeviceName.ForeColor = Color.Black;
            lblSelectDeviceName.Location = new Point(5, 59);
            lblSelectDeviceName.Name = "lblSelectDeviceName";
            lblSelectDeviceName.Size = new Size(105, 13);
            lblSelectDeviceName.TabIndex = 64;
            lblSelectDeviceName.Text = "Select Device Name";
            // 
            // lblSelectDeviceType
            // 
            lblSelectDeviceType.AutoSize = true;
            lblSelectDeviceType.ForeColor = Color.Black;
            lblSelectDeviceType.Location = new Point(5, 11);
            lblSelectDeviceType.Name = "lblSelectDeviceType";
            lblSelectDeviceType.Size = new Size(101, 13);
            lblSelectDeviceType.TabIndex = 63;
            lblSelectDeviceType.Text = "Select Device Type";
            // 
            // lblDeviceInformation
            // 
            lblDeviceInformation.AutoSize = true;
            lblDeviceInformation.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDeviceInformation.ForeColor = Color.Blue;
            lblDeviceInformation.Location = new Point(3, 505);
            lblDeviceInformation.Name = "lblDeviceInformation";
            lblDeviceInformation.Size = new Size(143, 17);
            lblDeviceInformation.TabIndex = 48;
            lblDeviceInformation.Text = "Device information";
            lblDeviceInformation.TextAlign = ContentAlignment.MiddleLeft;
            lblDeviceInformation.Visible = false;
            // 
            // lsDeviceInfo
            // 
            lsDeviceInfo.BackColor = Color.FromArgb(223, 224, 227);
            lsDeviceInfo.BorderStyle = BorderStyle.None;
            lsDeviceInfo.ForeColor = Color.Black;
            lsDeviceInfo.FormattingEnabled = true;
            lsDeviceInfo.Location = new Point(7, 522);
            lsDeviceInfo.Name = "lsDeviceInfo";
            lsDeviceInfo.SelectionMode = SelectionMode.None;
            lsDeviceInfo.Size = new Size(139, 78);
            lsDeviceInfo.TabIndex = 100;
            lsDeviceInfo.TabStop = false;
            // 
            // btClearInputProp
            // 
            btClearInputProp.Location = new Point(8, 291);
            btClearInputProp.Name = "btClearInputProp";
            btClearInputProp.Size = new Size(143, 21);
            btClearInputProp.TabIndex = 9;
            btClearInputProp.Text = "ClearInputProperties";
            btClearInputProp.UseVisualStyleBackColor = true;
            btClearInputProp.Click += btClearInputProp_Click;
            // 
            // btClearInput
            // 
            btClearInput.Location = new Point(8, 261);
            btClearInput.Name = "btClearInput";
            btClearInput.Size = new Size(143, 21);
            btClearInput.TabIndex = 8;
            btClearInput.Text = "ClearInput";
            btClearInput.UseVisualStyleBackColor = true;
            btClearInput.Click += btClearInput_Click;
            // 
            // btClearOutput
            // 
            btClearOutput.Enabled = false;
            btClearOutput.Location = new Point(8, 321);
            btClearOutput.Name = "btClearOutput";
            btClearOutput.Size = new Size(143, 21);
            btClearOutput.TabIndex = 7;
            btClearOutput.Text = "ClearOutput";
            btClearOutput.UseVisualStyleBackColor = true;
            btClearOutput.Visible = false;
            // 
            // btClose
            // 
            btClose.Location = new Point(8, 231);
            btClose.Name = "btClose";
            btClose.Size = new Size(143, 21);
            btClose.TabIndex = 6;
            btClose.Text = "Close";
            btClose.UseVisualStyleBackColor = true;
            btClose.Click += btClose_Click;
            // 
            // btRelease
            // 
            btRelease.Location = new Point(8, 201);
            btRelease.Name = "btRelease";
            btRelease.Size = new Size(143, 21);
            btRelease.TabIndex = 5;
            btRelease.Text = "ReleaseDevice";
            btRelease.UseVisualStyleBackColor = true;
            btRelease.Click += btRelease_Click;
            // 
            // txtClaim
            // 
            txtClaim.Location = new Point(46, 144);
            txtClaim.MaxLength = 10;
            txtClaim.Name = "txtClaim";
            txtClaim.Size = new Size(85, 20);
            txtClaim.TabIndex = 3;
            txtClaim.Text = "5000";
            txtClaim.KeyPress += txtClaim_KeyPress;
            // 
            // lblClaim
            // 
            lblClaim.AutoSize = true;
            lblClaim.Location = new Point(8, 147);
            lblClaim.Name = "lblClaim";
            lblClaim.Size = new Size(32, 13);
            lblClaim.TabIndex = 4;
            lblClaim.Text = "Claim";
            // 
            // btClaim
            // 
            btClaim.Location = new Point(8, 173);
            btClaim.Name = "btClaim";
            btClaim.Size = new Size(143, 21);
            btClaim.TabIndex = 4;
            btClaim.Text = "ClaimDevice";
            btClaim.UseVisualStyleBackColor = true;
            btClaim.Click += btClaim_Click;
            // 
            // btOpen
            // 
            btOpen.Location = new Point(8, 110);
            btOpen.Name = "btOpen";
            btOpen.Size = new Size(143, 21);
            btOpen.TabIndex = 2;
            btOpen.Text = "Open";
            btOpen.UseVisualStyleBackColor = true;
            btOpen.Click += btOpen_Click;
            // 
            // cbDevName
            // 
            cbDevName.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDevName.FormattingEnabled = true;
            cbDevName.Location = new Point(8, 76);
            cbDevName.Name = "cbDevName";
            cbDevName.Size = new Size(143, 21);
            cbDevName.Sorted = true;
            cbDevName.TabIndex = 1;
            cbDevName.SelectedIndexChanged += cbDevName_SelectedIndexChanged;
            cbDevName.Click += cbDevName_Click;
            // 
            // cbDevType
            // 
            cbDevType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDevType.Enabled = false;
            cbDevType.FormattingEnabled = true;
            cbDevType.Location = new Point(8, 28);
            cbDevType.Name = "cbDevType";
            cbDevType.Size = new Size(143, 21);
            cbDevType.Sorted = true;
            cbDevType.TabIndex = 0;
            cbDevType.SelectedIndexChanged += cbDevType_SelectedIndexChanged;
            // 
            // lblClaimunits
            // 
            lblClaimunits.AutoSize = true;
            lblClaimunits.Location = new Point(130, 148);
            lblClaimunits.Name = "lblClaimunits";
            lblClaimunits.Size = new Size(20, 13);
            lblClaimunits.TabIndex = 6;
            lblClaimunits.Text = "ms";
            lblClaimunits.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SpDataCount
            // 
            SpDataCount.AllowDrop = true;
            SpDataCount.BorderStyle = BorderStyle.Fixed3D;
            SpDataCount.FixedPanel = FixedPanel.Panel2;
            SpDataCount.IsSplitterFixed = true;
            SpDataCount.Location = new Point(0, 650);
            SpDataCount.Name = "SpDataCount";
            // 
            // SpDataCount.Panel1
            // 
            SpDataCount.Panel1.Controls.Add(lblStatus);
            // 
            // SpDataCount.Panel2
            // 
            SpDataCount.Panel2.Controls.Add(lblDataCount);
            SpDataCount.Size = new Size(962, 24);
            SpDataCount.SplitterDistance = 822;
            SpDataCount.TabIndex = 105;
            SpDataCount.TabStop = false;
            // 
            // lblStatus
            // 
            lblStatus.Location = new Point(2, 4);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(809, 13);
            lblStatus.TabIndex = 0;
            // 
            // lblDataCount
            // 
            lblDataCount.AutoSize = true;
            lblDataCount.Location = new Point(3, 4);
            lblDataCount.Name = "lblDataCount";
            lblDataCount.Size = new Size(103, 13);
            lblDataCount.TabIndex = 3;
            lblDataCount.Text = "Data Count :       0   ";
            lblDataCount.Visible = false;
            // 
            // AdvanceView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(223, 224, 227);
            ClientSize = new Size(962, 674);
            Controls.Add(SpDataCount);
            Controls.Add(pnlMain);
            Controls.Add(statusStrip1);
            Controls.Add(pnlLeft);
            Controls.Add(menuStrip1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon) resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            MaximumSize = new Size(968, 706);
            Name = "AdvanceView";
            StartPosition = FormStartPosition.CenterScreen;
            Load += AdvanceView_Load;
            FormClosing += AdvanceView_FormClosing;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) PbImagePreview).EndInit();
            gbMainBox.ResumeLayout(false);
            gbMainBox.PerformLayout();
            pnlDeviceSpecific.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            pnlLeft.ResumeLayout(false);
            pnlLeft.PerformLayout();
            SpDataCount.Panel1.ResumeLayout(false);
            SpDataCount.Panel2.ResumeLayout(false);
            SpDataCount.Panel2.PerformLayout();
            SpDataCount.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
