using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using POS4Net;

namespace ValidationUtility.Forms
{
    /// <summary>
    /// The basic view: the logical names of the advanced view's device type, and the way back.
    /// </summary>
    public class BasicView : Form
    {
        private AdvanceView objAdvance;
        private readonly ComboBox cbDevName = new ComboBox();

        public BasicView()
        {
            Text = AdvanceView.objResMan.GetString("Basic_Validation_ForMenu").Replace("&", "");
            ClientSize = new Size(360, 110);
            StartPosition = FormStartPosition.CenterScreen;

            Label lblSelectDeviceName = new Label();
            lblSelectDeviceName.Text = AdvanceView.objResMan.GetString("Select_DeviceName");
            lblSelectDeviceName.Location = new Point(12, 15);
            lblSelectDeviceName.Size = new Size(120, 20);
            Controls.Add(lblSelectDeviceName);

            cbDevName.Name = "cbDevName";
            cbDevName.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDevName.Location = new Point(140, 12);
            cbDevName.Size = new Size(205, 21);
            Controls.Add(cbDevName);

            Button btAdvancedView = new Button();
            btAdvancedView.Name = "btAdvancedView";
            btAdvancedView.Text = "Advanced View";
            btAdvancedView.Location = new Point(245, 70);
            btAdvancedView.Size = new Size(100, 25);
            btAdvancedView.Click += btAdvancedView_Click;
            Controls.Add(btAdvancedView);

            FormClosing += BasicView_FormClosing;
        }

        public BasicView(AdvanceView advanceView) : this()
        {
            objAdvance = advanceView;
            BindLogicalNames();
        }

        /// <summary>
        /// Lists the logical names of the advanced view's device type.
        /// </summary>
        public void BindLogicalNames()
        {
            cbDevName.Items.Clear();
            ArrayList logicalnames = Common.getLogicalNamesFromXML(objAdvance == null ? "Scanner" : objAdvance.cbDevType.Text.Trim());
            foreach (object name in logicalnames)
            {
                cbDevName.Items.Add(name.ToString());
            }
            if (cbDevName.Items.Count == 0)
            {
                cbDevName.Items.Add(Common.MSG_NO_DEV_EXISTS);
            }
            cbDevName.SelectedIndex = 0;
        }

        /// <summary>
        /// Starts the configuration utility, a separate program, found at the ConfigUtilityPath
        /// setting (relative to this program's folder).
        /// </summary>
        public void ShowConfigurationUtility()
        {
            string folder = Path.GetDirectoryName(typeof(BasicView).Assembly.Location);
            string path = Path.Combine(folder, ConfigurationSettings.AppSettings["ConfigUtilityPath"]);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Configuration utility not found: " + path);
            }
            Process.Start(path);
        }

        /// <summary>
        /// Shows the advanced view again, the one this view came from or a new one.
        /// </summary>
        private void btAdvancedView_Click(object sender, EventArgs e)
        {
            if (objAdvance == null || objAdvance.IsDisposed)
            {
                objAdvance = new AdvanceView(this);
            }
            objAdvance.Show();
            Hide();
        }

        /// <summary>
        /// Closing this view goes back to the advanced view rather than leaving the program hidden.
        /// </summary>
        private void BasicView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                btAdvancedView_Click(sender, e);
            }
        }
    }
}
