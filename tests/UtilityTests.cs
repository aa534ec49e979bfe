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
                    Ui.Select(form, "cbDevName", Device.LogicalName);
                    Ui.OpenAndClaim(form);
                    Assert.StartsWith("Set Device Enable and Data Event Enable to true for reading data", form.txtOutput.Text);
                    Assert.Contains("Claim : Successful", form.txtOutput.Text);
                    Assert.Contains("Open : Successful", form.txtOutput.Text);
                    Assert.True(form.objCommon.Claimed);
                    Ui.Click(form, "btRelease");
                    Assert.StartsWith("Release : Successful", form.txtOutput.Text);
                    Ui.Click(form, "btClose");
                    Assert.StartsWith("Close : Successful", form.txtOutput.Text);
                    Assert.Null(form.objCommon);
                });
            }
        }
    }
}
