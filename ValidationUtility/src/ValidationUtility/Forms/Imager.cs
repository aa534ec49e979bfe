/*
 * Drives an ImageScanner that lives in AdvanceView as the static objImager, one button click at a
 * time. Each click handler is independent. It copies objImager into objImageScanner, then makes a
 * single property or capability call, using the matching combo's selection when it writes. The
 * result goes back to AdvanceView as text, except for FrameData, which shows its result as bitmaps
 * in PbImagePreview. Failures are sorted three ways: device error codes, a missing scanner, and
 * anything else, and only the last is also logged through POS4Net.Common.appendLog. No order
 * between buttons is enforced. Until AdvanceView holds a scanner, each working handler ends in its
 * not-claimed-or-opened message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.PointOfService;

namespace ValidationUtility.Forms
{
    /// <summary>
    /// This panel reads ImageScanner capabilities and properties and writes settings chosen in the
    /// combos. Each result or error is prepended to AdvanceView.txtOutput with a blank line, so the
    /// newest entry is always at the top. Every handler casts ParentForm.Controls.Owner to
    /// AdvanceView, so the control only works when hosted on that form.
    /// </summary>
    public class Imager : UserControl
    {
        /// <summary>
        /// This holds whatever AdvanceView.objImager referred to at the last click. The control
        /// does not own it, and Dispose here never closes or releases it.
        /// </summary>
        ImageScanner objImageScanner;


        #region InitializeComponent
        /// <summary>
        /// Only the designer container is disposed here. The scanner and the preview bitmaps belong
        /// to AdvanceView and are left to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is false on the finalizer path, where other managed objects may
            // already be finalized, so the designer container is only touched on an explicit
            // Dispose.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            // Base cleanup runs on both paths. UserControl's own Dispose disposes the child
            // buttons and combos in Controls, which is why they are not disposed one by one here.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the fixed layout. Fourteen 133-pixel read buttons sit in three rows at y 13, 40
        /// and 67, with columns 150 pixels apart starting at x 5. Below them are two rows of combo
        /// and Set-button pairs. All six combos use DropDownList, so their Text can only be one of
        /// their items, which the handlers rely on when they parse or index them.
        /// </summary>
        private void InitializeComponent()
        {
            this.btImageWidth = new System.Windows.Forms.Button();
            this.btImageType = new System.Windows.Forms.Button();
            this.btImageLength = new System.Windows.Forms.Button();
            this.btImageHeight = new System.Windows.Forms.Button();
            this.btFrameType = new System.Windows.Forms.Button();
            this.btFrameData = new System.Windows.Forms.Button();
            this.btBitsPerPixel = new System.Windows.Forms.Button();
            this.btCapVideoData = new System.Windows.Forms.Button();
            this.btCapImageQuality = new System.Windows.Forms.Button();
            this.btCapImageData = new System.Windows.Forms.Button();
            this.btCapIlluminate = new System.Windows.Forms.Button();
            this.btCapHostTriggered = new System.Windows.Forms.Button();
            this.btCapDecodeData = new System.Windows.Forms.Button();
            this.btCapAim = new System.Windows.Forms.Button();
            this.cbImagerMode = new System.Windows.Forms.ComboBox();
            this.cbVideoCount = new System.Windows.Forms.ComboBox();
            this.cbVideoRate = new System.Windows.Forms.ComboBox();
            this.btImagerMode = new System.Windows.Forms.Button();
            this.btVideoCount = new System.Windows.Forms.Button();
            this.btVideoRate = new System.Windows.Forms.Button();
            this.btIlluminateMode = new System.Windows.Forms.Button();
            this.btAimMode = new System.Windows.Forms.Button();
            this.btImageQuality = new System.Windows.Forms.Button();
            this.cbIlluminateMode = new System.Windows.Forms.ComboBox();
            this.cbAimMode = new System.Windows.Forms.ComboBox();
            this.cbImageQuality = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btImageWidth
            // 
            this.btImageWidth.Location = new System.Drawing.Point(455, 67);
            this.btImageWidth.Name = "btImageWidth";
            this.btImageWidth.Size = new System.Drawing.Size(133, 21);
            this.btImageWidth.TabIndex = 61;
            this.btImageWidth.Text = "ImageWidth";
            this.btImageWidth.UseVisualStyleBackColor = true;
            this.btImageWidth.Click += new System.EventHandler(this.btImageWidth_Click);
            // 
            // btImageType
            // 
            this.btImageType.Location = new System.Drawing.Point(305, 67);
            this.btImageType.Name = "btImageType";
            this.btImageType.Size = new System.Drawing.Size(133, 21);
            this.btImageType.TabIndex = 58;
            this.btImageType.Text = "ImageType";
            this.btImageType.UseVisualStyleBackColor = true;
            this.btImageType.Click += new System.EventHandler(this.btImageType_Click);
            // 
            // btImageLength
            // 
            this.btImageLength.Location = new System.Drawing.Point(155, 67);
            this.btImageLength.Name = "btImageLength";
            this.btImageLength.Size = new System.Drawing.Size(133, 21);
            this.btImageLength.TabIndex = 55;
            this.btImageLength.Text = "ImageLength";
            this.btImageLength.UseVisualStyleBackColor = true;
            this.btImageLength.Click += new System.EventHandler(this.btImageLength_Click);
            // 
            // btImageHeight
            // 
            this.btImageHeight.Location = new System.Drawing.Point(5, 67);
            this.btImageHeight.Name = "btImageHeight";
            this.btImageHeight.Size = new System.Drawing.Size(133, 21);
            this.btImageHeight.TabIndex = 52;
            this.btImageHeight.Text = "ImageHeight";
            this.btImageHeight.UseVisualStyleBackColor = true;
            this.btImageHeight.Click += new System.EventHandler(this.btImageHeight_Click);
            // 
            // btFrameType
            // 
            this.btFrameType.Location = new System.Drawing.Point(605, 40);
            this.btFrameType.Name = "btFrameType";
            this.btFrameType.Size = new System.Drawing.Size(133, 21);
            this.btFrameType.TabIndex = 63;
            this.btFrameType.Text = "FrameType";
            this.btFrameType.UseVisualStyleBackColor = true;
            this.btFrameType.Click += new System.EventHandler(this.btFrameType_Click);
            // 
            // btFrameData
            // 
            this.btFrameData.Location = new System.Drawing.Point(455, 40);
            this.btFrameData.Name = "btFrameData";
            this.btFrameData.Size = new System.Drawing.Size(133, 21);
            this.btFrameData.TabIndex = 60;
            this.btFrameData.Text = "FrameData";
            this.btFrameData.UseVisualStyleBackColor = true;
            this.btFrameData.Click += new System.EventHandler(this.btFrameData_Click);
            // 
            // btBitsPerPixel
            // 
            this.btBitsPerPixel.Location = new System.Drawing.Point(305, 40);
            this.btBitsPerPixel.Name = "btBitsPerPixel";
            this.btBitsPerPixel.Size = new System.Drawing.Size(133, 21);
            this.btBitsPerPixel.TabIndex = 57;
            this.btBitsPerPixel.Text = "BitsPerPixel";
            this.btBitsPerPixel.UseVisualStyleBackColor = true;
            this.btBitsPerPixel.Click += new System.EventHandler(this.btBitsPerPixel_Click);
            // 
            // btCapVideoData
            // 
            this.btCapVideoData.Location = new System.Drawing.Point(155, 40);
            this.btCapVideoData.Name = "btCapVideoData";
            this.btCapVideoData.Size = new System.Drawing.Size(133, 21);
            this.btCapVideoData.TabIndex = 54;
            this.btCapVideoData.Text = "CapVideoData";
            this.btCapVideoData.UseVisualStyleBackColor = true;
            this.btCapVideoData.Click += new System.EventHandler(this.btCapVideoData_Click);
            // 
            // btCapImageQuality
            // 
            this.btCapImageQuality.Location = new System.Drawing.Point(5, 40);
            this.btCapImageQuality.Name = "btCapImageQuality";
            this.btCapImageQuality.Size = new System.Drawing.Size(133, 21);
            this.btCapImageQuality.TabIndex = 51;
            this.btCapImageQuality.Text = "CapImageQuality";
            this.btCapImageQuality.UseVisualStyleBackColor = true;
            this.btCapImageQuality.Click += new System.EventHandler(this.btCapImageQuality_Click);
            // 
            // btCapImageData
            // 
            this.btCapImageData.Location = new System.Drawing.Point(605, 13);
            this.btCapImageData.Name = "btCapImageData";
            this.btCapImageData.Size = new System.Drawing.Size(133, 21);
            this.btCapImageData.TabIndex = 62;
            this.btCapImageData.Text = "CapImageData";
            this.btCapImageData.UseVisualStyleBackColor = true;
            this.btCapImageData.Click += new System.EventHandler(this.btCapImageData_Click);
            // 
            // btCapIlluminate
            // 
            this.btCapIlluminate.Location = new System.Drawing.Point(455, 13);
            this.btCapIlluminate.Name = "btCapIlluminate";
            this.btCapIlluminate.Size = new System.Drawing.Size(133, 21);
            this.btCapIlluminate.TabIndex = 59;
            this.btCapIlluminate.Text = "CapIlluminate";
            this.btCapIlluminate.UseVisualStyleBackColor = true;
            this.btCapIlluminate.Click += new System.EventHandler(this.btCapIlluminate_Click);
            // 
            // btCapHostTriggered
            // 
            this.btCapHostTriggered.Location = new System.Drawing.Point(305, 13);
            this.btCapHostTriggered.Name = "btCapHostTriggered";
            this.btCapHostTriggered.Size = new System.Drawing.Size(133, 21);
            this.btCapHostTriggered.TabIndex = 56;
            this.btCapHostTriggered.Text = "CapHostTriggered";
            this.btCapHostTriggered.UseVisualStyleBackColor = true;
            this.btCapHostTriggered.Click += new System.EventHandler(this.btCapHostTriggered_Click);
            // 
            // btCapDecodeData
            // 
            this.btCapDecodeData.Location = new System.Drawing.Point(155, 13);
            this.btCapDecodeData.Name = "btCapDecodeData";
            this.btCapDecodeData.Size = new System.Drawing.Size(133, 21);
            this.btCapDecodeData.TabIndex = 53;
            this.btCapDecodeData.Text = "CapDecodeData";
            this.btCapDecodeData.UseVisualStyleBackColor = true;
            this.btCapDecodeData.Click += new System.EventHandler(this.btCapDecodeData_Click);
            // 
            // btCapAim
            // 
            this.btCapAim.Location = new System.Drawing.Point(5, 13);
            this.btCapAim.Name = "btCapAim";
            this.btCapAim.Size = new System.Drawing.Size(133, 21);
            this.btCapAim.TabIndex = 50;
            this.btCapAim.Text = "CapAim";
            this.btCapAim.UseVisualStyleBackColor = true;
            this.btCapAim.Click += new System.EventHandler(this.btCapAim_Click);
            // 
            // cbImagerMode
            // 
            this.cbImagerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImagerMode.FormattingEnabled = true;
            this.cbImagerMode.Items.AddRange(new object[] {
            "Decode Only",
            "Still Only",
            "Still Decode",
            "Video Still",
            "Video Decode",
            "All"});
            this.cbImagerMode.Location = new System.Drawing.Point(5, 101);
            this.cbImagerMode.Name = "cbImagerMode";
            this.cbImagerMode.Size = new System.Drawing.Size(105, 21);
            this.cbImagerMode.TabIndex = 64;
            // 
            // cbVideoCount
            // 
            this.cbVideoCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoCount.FormattingEnabled = true;
            this.cbVideoCount.Items.AddRange(new object[] {
            "15"});
            this.cbVideoCount.Location = new System.Drawing.Point(262, 102);
            this.cbVideoCount.Name = "cbVideoCount";
            this.cbVideoCount.Size = new System.Drawing.Size(105, 21);
            this.cbVideoCount.TabIndex = 66;
            // 
            // cbVideoRate
            // 
            this.cbVideoRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoRate.FormattingEnabled = true;
            this.cbVideoRate.Items.AddRange(new object[] {
            "30"});
            this.cbVideoRate.Location = new System.Drawing.Point(504, 102);
            this.cbVideoRate.Name = "cbVideoRate";
            this.cbVideoRate.Size = new System.Drawing.Size(105, 21);
            this.cbVideoRate.TabIndex = 68;
            // 
            // btImagerMode
            // 
            this.btImagerMode.Location = new System.Drawing.Point(116, 102);
            this.btImagerMode.Name = "btImagerMode";
            this.btImagerMode.Size = new System.Drawing.Size(108, 21);
            this.btImagerMode.TabIndex = 65;
            this.btImagerMode.Text = "Set ImagerMode";
            this.btImagerMode.UseVisualStyleBackColor = true;
            this.btImagerMode.Click += new System.EventHandler(this.btImagerMode_Click);
            // 
            // btVideoCount
            // 
            this.btVideoCount.Location = new System.Drawing.Point(373, 102);
            this.btVideoCount.Name = "btVideoCount";
            this.btVideoCount.Size = new System.Drawing.Size(108, 21);
            this.btVideoCount.TabIndex = 67;
            this.btVideoCount.Text = "Set VideoCount";
            this.btVideoCount.UseVisualStyleBackColor = true;
            this.btVideoCount.Click += new System.EventHandler(this.btVideoCount_Click);
            // 
            // btVideoRate
            // 
            this.btVideoRate.Location = new System.Drawing.Point(615, 102);
            this.btVideoRate.Name = "btVideoRate";
            this.btVideoRate.Size = new System.Drawing.Size(108, 21);
            this.btVideoRate.TabIndex = 69;
            this.btVideoRate.Text = "Set VideoRate";
            this.btVideoRate.UseVisualStyleBackColor = true;
            this.btVideoRate.Click += new System.EventHandler(this.btVideoRate_Click);
            // 
            // btIlluminateMode
            // 
            this.btIlluminateMode.Location = new System.Drawing.Point(615, 129);
            this.btIlluminateMode.Name = "btIlluminateMode";
            this.btIlluminateMode.Size = new System.Drawing.Size(108, 21);
            this.btIlluminateMode.TabIndex = 75;
            this.btIlluminateMode.Text = "Set IlluminateMode";
            this.btIlluminateMode.UseVisualStyleBackColor = true;
            this.btIlluminateMode.Click += new System.EventHandler(this.btIlluminateMode_Click);
            // 
            // btAimMode
            // 
            this.btAimMode.Location = new System.Drawing.Point(373, 129);
            this.btAimMode.Name = "btAimMode";
            this.btAimMode.Size = new System.Drawing.Size(108, 21);
            this.btAimMode.TabIndex = 73;
            this.btAimMode.Text = "Set AimMode";
            this.btAimMode.UseVisualStyleBackColor = true;
            this.btAimMode.Click += new System.EventHandler(this.btAimMode_Click);
            // 
            // btImageQuality
            // 
            this.btImageQuality.Location = new System.Drawing.Point(116, 129);
            this.btImageQuality.Name = "btImageQuality";
            this.btImageQuality.Size = new System.Drawing.Size(108, 21);
            this.btImageQuality.TabIndex = 71;
            this.btImageQuality.Text = "Set ImageQuality";
            this.btImageQuality.UseVisualStyleBackColor = true;
            this.btImageQuality.Click += new System.EventHandler(this.btImageQuality_Click);
            // 
            // cbIlluminateMode
            // 
            this.cbIlluminateMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIlluminateMode.FormattingEnabled = true;
            this.cbIlluminateMode.Items.AddRange(new object[] {
            "TRUE",
            "FALSE"});
            this.cbIlluminateMode.Location = new System.Drawing.Point(504, 129);
            this.cbIlluminateMode.Name = "cbIlluminateMode";
            this.cbIlluminateMode.Size = new System.Drawing.Size(105, 21);
            this.cbIlluminateMode.TabIndex = 74;
            // 
            // cbAimMode
            // 
            this.cbAimMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAimMode.FormattingEnabled = true;
            this.cbAimMode.Items.AddRange(new object[] {
            "TRUE",
            "FALSE"});
            this.cbAimMode.Location = new System.Drawing.Point(262, 129);
            this.cbAimMode.Name = "cbAimMode";
            this.cbAimMode.Size = new System.Drawing.Size(105, 21);
            this.cbAimMode.TabIndex = 72;
            // 
            // cbImageQuality
            // 
            this.cbImageQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImageQuality.FormattingEnabled = true;
            this.cbImageQuality.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
            this.cbImageQuality.Location = new System.Drawing.Point(5, 128);
            this.cbImageQuality.Name = "cbImageQuality";
            this.cbImageQuality.Size = new System.Drawing.Size(105, 21);
            this.cbImageQuality.TabIndex = 70;
            // 
            // Imager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.btIlluminateMode);
            this.Controls.Add(this.btAimMode);
            this.Controls.Add(this.btImageQuality);
            this.Controls.Add(this.cbIlluminateMode);
            this.Controls.Add(this.cbAimMode);
            this.Controls.Add(this.cbImageQuality);
            this.Controls.Add(this.btVideoRate);
            this.Controls.Add(this.btVideoCount);
            this.Controls.Add(this.btImagerMode);
            this.Controls.Add(this.cbVideoRate);
            this.Controls.Add(this.cbVideoCount);
            this.Controls.Add(this.cbImagerMode);
            this.Controls.Add(this.btImageWidth);
            this.Controls.Add(this.btImageType);
            this.Controls.Add(this.btImageLength);
            this.Controls.Add(this.btImageHeight);
            this.Controls.Add(this.btFrameType);
            this.Controls.Add(this.btFrameData);
            this.Controls.Add(this.btBitsPerPixel);
            this.Controls.Add(this.btCapVideoData);
            this.Controls.Add(this.btCapImageQuality);
            this.Controls.Add(this.btCapImageData);
            this.Controls.Add(this.btCapIlluminate);
            this.Controls.Add(this.btCapHostTriggered);
            this.Controls.Add(this.btCapDecodeData);
            this.Controls.Add(this.btCapAim);
            this.Name = "Imager";
            this.Size = new System.Drawing.Size(743, 162);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null unless set elsewhere.
        /// That is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Read buttons. Each is created in InitializeComponent and wired there to its own _Click
        /// handler, and none of these fields is reassigned anywhere else in the class.
        /// </summary>
        private Button btImageWidth;
        private Button btImageType;
        private Button btImageLength;
        private Button btImageHeight;
        /// <summary>
        /// FrameType and FrameData read the same two scanner properties that btFrameData_Click
        /// combines, so FrameType can be pressed first to see which display branch FrameData will
        /// take.
        /// </summary>
        private Button btFrameType;
        private Button btFrameData;
        private Button btBitsPerPixel;
        private Button btCapVideoData;
        private Button btCapImageQuality;
        private Button btCapImageData;
        private Button btCapIlluminate;
        private Button btCapHostTriggered;
        private Button btCapDecodeData;
        private Button btCapAim;
        private ComboBox cbImagerMode;
        /// <summary>
        /// The two video combos are read through Text and parsed as integers, unlike the other
        /// combos, which are read through SelectedIndex. That is why only numeric items fit here.
        /// </summary>
        private ComboBox cbVideoCount;
        private ComboBox cbVideoRate;
        /// <summary>
        /// Set buttons. Each one writes the selection of the combo placed just to its left on the
        /// same row, for example cbImagerMode at x 5 with btImagerMode at x 116.
        /// </summary>
        private Button btImagerMode;
        private Button btVideoCount;
        private Button btVideoRate;
        private Button btIlluminateMode;
        private Button btAimMode;
        private Button btImageQuality;
        /// <summary>
        /// cbIlluminateMode and cbAimMode are read only by SelectedIndex. Their "TRUE" and "FALSE"
        /// texts are never parsed, so relabelling them would not change what is written, but
        /// reordering them would.
        /// </summary>
        private ComboBox cbIlluminateMode;
        private ComboBox cbAimMode;
        private ComboBox cbImageQuality;

        #endregion
        //Constructor
        public Imager()
        {
            // InitializeComponent must run first, because every field used below is null until it
            // has run.
            this.InitializeComponent();
            // Each SelectedIndex must be set after InitializeComponent, because the combos and
            // their items are created there. Index 0 needs at least one item. Aim starts at index
            // 1 ("FALSE"), while illumination starts at index 0 ("TRUE").
            this.cbAimMode.SelectedIndex = 1;
            // Setting SelectedIndex on a DropDownList also sets Text. After these lines the video
            // combos read "15" and "30", so the Set buttons have a value to parse from the first
            // click.
            this.cbVideoCount.SelectedIndex = 0;
            this.cbVideoRate.SelectedIndex = 0;
            this.cbImagerMode.SelectedIndex = 0;
            this.cbImageQuality.SelectedIndex = 0;
            this.cbIlluminateMode.SelectedIndex = 0;
        }

        #region Press Function

        /// <summary>
        /// Writes VideoRate from cbVideoRate. The echoed value is the combo text, not a value read
        /// back from the device, so the output confirms only that the setter returned without
        /// throwing.
        /// </summary>
        private void btVideoRate_Click(object sender, EventArgs e)
        {
            // The catch order is required. PosControlException and NullReferenceException must
            // come before Exception, or the compiler rejects the more specific clauses as
            // unreachable. A null AdvanceView.objImager surfaces as NullReferenceException on the
            // first member access and is reported as the device not being claimed or opened. Any
            // other NullReferenceException in the block gets the same message.
            try
            {
                // The scanner is fetched again on every click rather than once in the constructor,
                // so a device opened, claimed or replaced in AdvanceView after this control was
                // built is picked up.
                this.objImageScanner = AdvanceView.objImager;
                // The combo is a DropDownList holding only "30", so its text always parses and the
                // value written is 30. A non-numeric item added later would raise FormatException,
                // which the general catch logs.
                this.objImageScanner.VideoRate = System.Convert.ToInt32(this.cbVideoRate.Text);
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Video Rate : " + this.cbVideoRate.Text + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Video Rate : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Video Rate :  Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Video Rate:  Error Occured.Error Logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                // The log entry is the exception message followed by "@@"-separated handler and
                // view names, so entries can be traced to the button that raised them. Only the
                // general catch writes to the log. PosControlException and null-device failures
                // appear in the output box alone.
                POS4Net.Common.appendLog(ex.Message + "@@ btVideoRate_Click @@ Imager @@ AdvanceView");
            }
        }

        /// <summary>
        /// Writes IlluminateMode from cbIlluminateMode. Each catch also reaches AdvanceView through
        /// ParentForm, so this handler, like every handler below, needs the control to be sited on
        /// that form even to report an error.
        /// </summary>
        private void btIlluminateMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Because objImager is re-read here, if AdvanceView has set it to null, the next
                // property access fails into the NullReferenceException branch instead of using an
                // older instance.
                this.objImageScanner = AdvanceView.objImager;
                // Index 0 is the "TRUE" item of cbIlluminateMode. Every other index, including -1,
                // sets false, so adding items after "FALSE" would also map to false.
                if (this.cbIlluminateMode.SelectedIndex == 0)
                {
                    // The property is set before the output line. A PosControlException from the
                    // setter therefore skips the "True" message, and only the error code is
                    // prepended.
                    this.objImageScanner.IlluminateMode = true;
                    ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "IlluminateMode : True" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                }
                else
                {
                    // This branch writes and echoes a fixed "False", so the output reflects the
                    // branch taken rather than the combo text.
                    this.objImageScanner.IlluminateMode = false;
                    ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "IlluminateMode : False" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                }
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "IlluminateMode : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "IlluminateMode :  Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "IlluminateMode:  Error Occured.Error Logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                // Only the exception message is logged, not its type or stack trace, so the
                // handler name in the entry is what locates the failure.
                POS4Net.Common.appendLog(ex.Message + "@@ btIlluminateMode_Click @@ Imager @@ AdvanceView");
            }
        }

        /// <summary>
        /// Writes VideoCount from cbVideoCount. Convert.ToInt32 is evaluated before the setter is
        /// called, so a non-numeric text would raise FormatException even when no scanner is
        /// present, and the general catch would log it rather than report a missing device.
        /// </summary>
        private void btVideoCount_Click(object sender, EventArgs e)
        {
            try
            {
                this.objImageScanner = AdvanceView.objImager;
                // cbVideoCount offers only "15", so the value written is 15. The text is echoed to
                // the output only after the setter returns without throwing.
                this.objImageScanner.VideoCount = System.Convert.ToInt32(this.cbVideoCount.Text);
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Video Count : " + this.cbVideoCount.Text + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Video Count : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Video Count :  Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Video Count :  Error Occured.Error Logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                // Each result is prepended with two NewLines, leaving one blank line between
                // entries. The log call runs after the output update, so an exception thrown by
                // appendLog would leave the on-screen message already in place.
                POS4Net.Common.appendLog(ex.Message + "@@ btVideoCount_Click @@ Imager @@ AdvanceView");
            }
        }

        /// <summary>
        /// Writes AimMode from cbAimMode. The constructor selects index 1, so a first click without
        /// touching the combo writes false and echoes "Aim Mode : False".
        /// </summary>
        private void btAimMode_Click(object sender, EventArgs e)
        {
            try
            {
                this.objImageScanner = AdvanceView.objImager;
                // Index 0 is the "TRUE" item of cbAimMode. Every other index sets false.
                if (this.cbAimMode.SelectedIndex == 0)
                {
                    // AimMode is assigned before the echo, so a rejected write shows only the text
                    // of the PosControlException branch.
                    this.objImageScanner.AimMode = true;
                    ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Aim Mode : True" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                }
                else
                {
                    this.objImageScanner.AimMode = false;
                    ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Aim Mode : False" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                }
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Aim Mode : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Aim Mode :  Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Aim Mode : Error Occured.Error Logged in Log File" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                // This entry is tagged with the handler and AdvanceView only. btImagerMode_Click
                // and btImageQuality_Click use the same two-part tag, while the video,
                // illumination and capability handlers put Imager between the two.
                POS4Net.Common.appendLog(ex.Message + "@@ btAimMode_Click @@ AdvanceView");
            }
        }

        /// <summary>
        /// Writes ImageMode from cbImagerMode. As in the other Set handlers, no capability is read
        /// first, so a mode the device does not accept shows up only as a PosControlException error
        /// code.
        /// </summary>
        private void btImagerMode_Click(object sender, EventArgs e)
        {
            try
            {
                this.objImageScanner = AdvanceView.objImager;
                // The case numbers follow the order of cbImagerMode.Items in InitializeComponent
                // (0 "Decode Only" to 5 "All"). Reordering or inserting items there silently
                // changes which ImageMode each entry sets. An index with no case, such as -1, sets
                // nothing and writes no output.
                switch (this.cbImagerMode.SelectedIndex)
                {
                    case 0:
                        // DecodeOnly is the setting at index 0, which is also the default
                        // selection from the constructor.
                        this.objImageScanner.ImageMode = ImageMode.DecodeOnly;
                        ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Mode : Decode Only" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                        break;
                    case 1:
                        this.objImageScanner.ImageMode = ImageMode.StillOnly;
                        ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Mode : Still Only" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                        break;
                    case 2:
                        // Index 2, "Still Decode", maps to ImageMode.StillDecode. The echoed text,
                        // "Still and Decode Only", is a fixed string written per case and is not
                        // taken from the combo.
                        this.objImageScanner.ImageMode = ImageMode.StillDecode;
                        ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Mode : Still and Decode Only" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                        break;
                    case 3:
                        this.objImageScanner.ImageMode = ImageMode.VideoStill;
                        ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Mode : Video and Still" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                        break;
                    case 4:
                        this.objImageScanner.ImageMode = ImageMode.VideoDecode;
                        ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Mode : Video and Decode " + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                        break;
                    case 5:
                        this.objImageScanner.ImageMode = ImageMode.All;
                        ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Mode : All" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                        break;
                }
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Mode : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Mode :  Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Mode :  Error Occured.Error Logged in Log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                POS4Net.Common.appendLog(ex.Message + "@@ btImagerMode_Click @@ AdvanceView");
            }
        }

        /// <summary>
        /// Writes ImageQuality from cbImageQuality. Results and errors are both prefixed "Imager
        /// Quality", so that is the label to look for in txtOutput.
        /// </summary>
        private void btImageQuality_Click(object sender, EventArgs e)
        {
            try
            {
                this.objImageScanner = AdvanceView.objImager;
                // The cases follow the order of cbImageQuality.Items: 0 Low, 1 Medium, 2 High. Any
                // other index leaves ImageQuality unchanged and writes no output.
                switch (this.cbImageQuality.SelectedIndex)
                {
                    // A first click sends ImageQuality.Low, since the constructor leaves
                    // cbImageQuality at index 0.
                    case 0:
                        this.objImageScanner.ImageQuality = ImageQuality.Low;
                        ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Quality : Low" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                        break;
                    case 1:
                        this.objImageScanner.ImageQuality = ImageQuality.Medium;
                        ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Quality : Medium" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                        break;
                    case 2:
                        this.objImageScanner.ImageQuality = ImageQuality.High;
                        ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Quality : High" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                        break;
                }
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Quality : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Quality :  Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Imager Quality :  Error Occured.Error logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                POS4Net.Common.appendLog(ex.Message + "@@ btImageQuality_Click @@ AdvanceView");
            }
        }

        /// <summary>
        /// Reads CapAim. Nothing is cached in this control, and each click reads the property again
        /// from the current objImager.
        /// </summary>
        private void btCapAim_Click(object sender, EventArgs e)
        {
            try
            {
                // Capability reads take no input from the combos. The value's ToString result is
                // shown, for example "True" or "False" for a bool capability.
                this.objImageScanner = AdvanceView.objImager;
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Cap Aim  : " + this.objImageScanner.CapAim.ToString() + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Cap Aim  : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Cap Aim  :  Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "Cap Aim  :  Error Occured.Error logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                POS4Net.Common.appendLog(ex.Message + "@@ btCapAim_Click @@ Imager @@ AdvanceView");
            }
        }

        /// <summary>
        /// Reads CapDecodeData. A PosControlException from the getter is shown as its ErrorCode, an
        /// enum that concatenates as its member name, and nothing is logged for it.
        /// </summary>
        private void btCapDecodeData_Click(object sender, EventArgs e)
        {
            try
            {
                // The try block holds only the fetch, this read and the output update, so any
                // exception comes from one of those three steps.
                this.objImageScanner = AdvanceView.objImager;
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapDecodeData : " + this.objImageScanner.CapDecodeData.ToString() + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapDecodeData : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapDecodeData :  Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapDecodeData :  Error Occured.Error logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                POS4Net.Common.appendLog(ex.Message + "@@ btCapDecodeData_Click @@ Imager @@ AdvanceView");
            }
        }

        /// <summary>
        /// Reads CapHostTriggered and prepends its ToString text under the "CapHostTriggered"
        /// label, with the same three-way error split.
        /// </summary>
        private void btCapHostTriggered_Click(object sender, EventArgs e)
        {
            try
            {
                // CapHostTriggered is only read here. Nothing in this panel triggers a capture
                // from the host.
                this.objImageScanner = AdvanceView.objImager;
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapHostTriggered : " + this.objImageScanner.CapHostTriggered.ToString() + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapHostTriggered : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapHostTriggered :  Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapHostTriggered :  Error Occured.Error logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                POS4Net.Common.appendLog(ex.Message + "@@ btCapHostTriggered_Click @@ Imager @@ AdvanceView");
            }
        }

        /// <summary>
        /// Reads CapIlluminate, which pairs with Set IlluminateMode. That setter does not consult
        /// this result, so the two buttons can be pressed in either order.
        /// </summary>
        private void btCapIlluminate_Click(object sender, EventArgs e)
        {
            try
            {
                this.objImageScanner = AdvanceView.objImager;
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapIlluminate : " + this.objImageScanner.CapIlluminate.ToString() + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapIlluminate : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapIlluminate : Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapIlluminate :  Error Occured.Error logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                POS4Net.Common.appendLog(ex.Message + "@@ btCapIlluminate_Click @@ Imager @@ AdvanceView");
            }
        }

        /// <summary>
        /// Reads CapImageData. Bitmaps are fetched only by the FrameData button, which does not
        /// check this capability first.
        /// </summary>
        private void btCapImageData_Click(object sender, EventArgs e)
        {
            try
            {
                this.objImageScanner = AdvanceView.objImager;
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapImageData : " + this.objImageScanner.CapImageData.ToString() + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapImageData : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapImageData : Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapImageData :  Error Occured.Error logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                POS4Net.Common.appendLog(ex.Message + "@@ btCapImageData_Click @@ Imager @@ AdvanceView");
            }
        }

        /// <summary>
        /// Reads CapImageQuality, using the same read-and-prepend shape as the other capability
        /// handlers.
        /// </summary>
        private void btCapImageQuality_Click(object sender, EventArgs e)
        {
            try
            {
                // CapImageQuality is shown before ImageQuality is set, so an operator can check
                // support before pressing Set ImageQuality.
                this.objImageScanner = AdvanceView.objImager;
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapImageQuality : " + this.objImageScanner.CapImageQuality.ToString() + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapImageQuality : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapImageQuality : Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapImageQuality :  Error Occured.Error logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                POS4Net.Common.appendLog(ex.Message + "@@ btCapImageQuality_Click @@ Imager @@ AdvanceView");
            }
        }

        /// <summary>
        /// Reads CapVideoData and reports it like the other capability handlers.
        /// </summary>
        private void btCapVideoData_Click(object sender, EventArgs e)
        {
            try
            {
                // CapVideoData is read here, but the VideoCount and VideoRate setters above do not
                // consult it first. A device without video support reports that through
                // PosControlException.
                this.objImageScanner = AdvanceView.objImager;
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapVideoData : " + this.objImageScanner.CapVideoData.ToString() + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapVideoData : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapVideoData : Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "CapVideoData :  Error Occured.Error logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                POS4Net.Common.appendLog(ex.Message + "@@ btCapVideoData_Click @@ Imager @@ AdvanceView");
            }
        }

        private void btBitsPerPixel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads FrameData into AdvanceView's PbImagePreview. Unlike the other handlers, success
        /// writes nothing to txtOutput, so the preview is the only sign that the read worked.
        /// </summary>
        private void btFrameData_Click(object sender, EventArgs e)
        {
            // Both the FrameData and FrameType reads sit inside the try. If either throws before
            // an assignment, the error branch runs and PbImagePreview keeps whatever image it held
            // before the click.
            try
            {
                this.objImageScanner = AdvanceView.objImager;
                // FrameData is read once into a local, so the FrameType check below and the
                // display use the same snapshot of frames and do not query the device again for
                // them.
                System.Collections.ObjectModel.ReadOnlyCollection<System.Drawing.Bitmap> BitmapCollection = this.objImageScanner.FrameData;
                // With a single frame the first bitmap is shown directly. An empty collection
                // makes BitmapCollection[0] throw ArgumentOutOfRangeException, which falls to the
                // general catch and is logged.
                if (this.objImageScanner.FrameType == FrameType.Single)
                {
                    ((AdvanceView)this.ParentForm.Controls.Owner).PbImagePreview.Image = BitmapCollection[0];
                }
                else
                {
                    // Every frame is assigned in turn to the same PictureBox on the UI thread, so
                    // the preview is not repainted between frames and only the last bitmap stays
                    // visible when the loop ends. For three frames, frame 3 is what remains shown.
                    foreach (Bitmap bitmap in BitmapCollection)
                    {
                        ((AdvanceView)this.ParentForm.Controls.Owner).PbImagePreview.Image = bitmap;
                    }
                }
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "FrameData : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "FrameData : Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "FrameData :  Error Occured.Error logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                POS4Net.Common.appendLog(ex.Message + "@@ btFrameData_Click @@ Imager @@ AdvanceView");
            }
        }

        /// <summary>
        /// Reads FrameType, the same value btFrameData_Click uses to choose between showing the
        /// first bitmap and looping over all of them.
        /// </summary>
        private void btFrameType_Click(object sender, EventArgs e)
        {
            try
            {
                // FrameType is an enum, so string concatenation shows its member name, for example
                // "Single".
                this.objImageScanner = AdvanceView.objImager;
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "FrameType : " + this.objImageScanner.FrameType + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (PosControlException ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "FrameType : " + ex.ErrorCode + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (NullReferenceException)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "FrameType : Device not Claimed or Opened" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
            }
            catch (Exception ex)
            {
                ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text = "FrameType :  Error Occured.Error logged in log file" + System.Environment.NewLine + System.Environment.NewLine + ((AdvanceView)this.ParentForm.Controls.Owner).txtOutput.Text;
                POS4Net.Common.appendLog(ex.Message + "@@ btFrameType_Click @@ Imager @@ AdvanceView");
            }
        }

        private void btImageHeight_Click(object sender, EventArgs e)
        {

        }

        private void btImageLength_Click(object sender, EventArgs e)
        {

        }

        private void btImageType_Click(object sender, EventArgs e)
        {

        }

        private void btImageWidth_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
