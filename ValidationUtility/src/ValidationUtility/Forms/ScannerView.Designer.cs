namespace ValidationUtility.Forms
{
    partial class Scanner
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cbDecodeData = new System.Windows.Forms.ComboBox();
            this.txtScanData = new System.Windows.Forms.TextBox();
            this.btScanDataLabel = new System.Windows.Forms.Button();
            this.txtScanDataLabel = new System.Windows.Forms.TextBox();
            this.btScanDataType = new System.Windows.Forms.Button();
            this.txtScanDataType = new System.Windows.Forms.TextBox();
            this.btScanData = new System.Windows.Forms.Button();
            this.btDecodeData = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbDecodeData
            // 
            this.cbDecodeData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDecodeData.FormattingEnabled = true;
            this.cbDecodeData.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cbDecodeData.Location = new System.Drawing.Point(27, 7);
            this.cbDecodeData.Name = "cbDecodeData";
            this.cbDecodeData.Size = new System.Drawing.Size(113, 21);
            this.cbDecodeData.TabIndex = 50;
            // 
            // txtScanData
            // 
            this.txtScanData.BackColor = System.Drawing.Color.White;
            this.txtScanData.Location = new System.Drawing.Point(27, 43);
            this.txtScanData.Multiline = true;
            this.txtScanData.Name = "txtScanData";
            this.txtScanData.ReadOnly = true;
            this.txtScanData.Size = new System.Drawing.Size(229, 87);
            this.txtScanData.TabIndex = 52;
            this.txtScanData.TabStop = false;
            this.txtScanData.WordWrap = false;
            // 
            // btScanDataLabel
            // 
            this.btScanDataLabel.Location = new System.Drawing.Point(262, 136);
            this.btScanDataLabel.Name = "btScanDataLabel";
            this.btScanDataLabel.Size = new System.Drawing.Size(133, 21);
            this.btScanDataLabel.TabIndex = 55;
            this.btScanDataLabel.Text = "ScanDataLabel";
            this.btScanDataLabel.UseVisualStyleBackColor = true;
            this.btScanDataLabel.Click += new System.EventHandler(this.btScanDataLabel_Click);
            // 
            // txtScanDataLabel
            // 
            this.txtScanDataLabel.BackColor = System.Drawing.Color.White;
            this.txtScanDataLabel.Location = new System.Drawing.Point(262, 43);
            this.txtScanDataLabel.Multiline = true;
            this.txtScanDataLabel.Name = "txtScanDataLabel";
            this.txtScanDataLabel.ReadOnly = true;
            this.txtScanDataLabel.Size = new System.Drawing.Size(229, 87);
            this.txtScanDataLabel.TabIndex = 54;
            this.txtScanDataLabel.TabStop = false;
            this.txtScanDataLabel.WordWrap = false;
            // 
            // btScanDataType
            // 
            this.btScanDataType.Location = new System.Drawing.Point(497, 136);
            this.btScanDataType.Name = "btScanDataType";
            this.btScanDataType.Size = new System.Drawing.Size(133, 21);
            this.btScanDataType.TabIndex = 57;
            this.btScanDataType.Text = "ScanDataType";
            this.btScanDataType.UseVisualStyleBackColor = true;
            this.btScanDataType.Click += new System.EventHandler(this.btScanDataType_Click);
            // 
            // txtScanDataType
            // 
            this.txtScanDataType.BackColor = System.Drawing.Color.White;
            this.txtScanDataType.Location = new System.Drawing.Point(497, 43);
            this.txtScanDataType.Multiline = true;
            this.txtScanDataType.Name = "txtScanDataType";
            this.txtScanDataType.ReadOnly = true;
            this.txtScanDataType.Size = new System.Drawing.Size(229, 87);
            this.txtScanDataType.TabIndex = 56;
            this.txtScanDataType.TabStop = false;
            // 
            // btScanData
            // 
            this.btScanData.Location = new System.Drawing.Point(27, 136);
            this.btScanData.Name = "btScanData";
            this.btScanData.Size = new System.Drawing.Size(133, 21);
            this.btScanData.TabIndex = 53;
            this.btScanData.Text = "ScanData";
            this.btScanData.UseVisualStyleBackColor = true;
            this.btScanData.Click += new System.EventHandler(this.btScanData_Click);
            // 
            // btDecodeData
            // 
            this.btDecodeData.Location = new System.Drawing.Point(146, 7);
            this.btDecodeData.Name = "btDecodeData";
            this.btDecodeData.Size = new System.Drawing.Size(133, 21);
            this.btDecodeData.TabIndex = 51;
            this.btDecodeData.Text = "Set DecodeData";
            this.btDecodeData.UseVisualStyleBackColor = true;
            this.btDecodeData.Click += new System.EventHandler(this.btDecodeData_Click);
            // 
            // Scanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.btDecodeData);
            this.Controls.Add(this.btScanDataType);
            this.Controls.Add(this.txtScanDataType);
            this.Controls.Add(this.btScanDataLabel);
            this.Controls.Add(this.txtScanDataLabel);
            this.Controls.Add(this.btScanData);
            this.Controls.Add(this.txtScanData);
            this.Controls.Add(this.cbDecodeData);
            this.Name = "Scanner";
            this.Size = new System.Drawing.Size(743, 162);
            this.Load += new System.EventHandler(this.Scanner_Load);
            this.Enter += new System.EventHandler(this.Scanner_Enter);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ComboBox cbDecodeData;
        public System.Windows.Forms.TextBox txtScanData;
        public System.Windows.Forms.Button btScanDataLabel;
        public System.Windows.Forms.TextBox txtScanDataLabel;
        private System.Windows.Forms.Button btScanDataType;
        public System.Windows.Forms.TextBox txtScanDataType;
        private System.Windows.Forms.Button btScanData;
        private System.Windows.Forms.Button btDecodeData;
    }
}
