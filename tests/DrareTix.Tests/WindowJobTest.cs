/*
 * Opens the user window and the vendor window against a StandIn's port. Each test asserts that the
 * window connects, fills in data, and writes no entry containing "エラー" to its console. The
 * settings written before Ui.Window are used by the form, so they must be set first.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DrareTix.User;
using DrareTix.Vend;
using Xunit;

namespace DrareTix.Tests
{
    [Collection("windows")]
    public class WindowJobTest
    {
        [Fact]
        public void UserWindowOpensConnectsAndScans()
        {
            using (var standIn = new StandIn())
            {
                Properties.Settings.Default.PortName = standIn.Port;
                // Two controller addresses for the user window to scan.
                Properties.Settings.Default.ContAddress = new List<int> { 1, 2 };
                Ui.Window(() => new FormUser(), form =>
                {
                    var browsing = Ui.Get<UC_Browsing>(form, "uC_Browsing");
                    var connect = Ui.Get<CheckBox>(form, "checkBox_Connect");
                    // Ui.Until must report true, meaning the scan filled textBox_ContCh inside the
                    // browsing control.
                    Assert.True(Ui.Until(() => Ui.Get<TextBox>(browsing, "textBox_ContCh").Text != ""));
                    Assert.True(connect.Checked);
                    Assert.DoesNotContain("エラー", Ui.Get<TextBox>(form, "textBox_Console").Text);
                });
            }
        }

        [Fact]
        public void VendorWindowOpensConnectsAndPolls()
        {
            using (var standIn = new StandIn())
            {
                Properties.Settings.Default.PortName = standIn.Port;
                Ui.Window(() => new FormVend(), form =>
                {
                    // Unlike the user window, the vendor window is connected explicitly to the
                    // StandIn port before polling.
                    Ui.ConnectVendor(form, standIn.Port);
                    var monitor = Ui.Get<UserControlMonitor>(form, "userControlMonitor");
                    // The first monitor value must become non-empty, showing that polling has
                    // returned data.
                    Assert.True(Ui.Until(() => monitor.ValueText(0) != ""));
                    Assert.True(Ui.Get<CheckBox>(form, "checkBoxConnect").Checked);
                    Assert.DoesNotContain("エラー", Ui.Get<TextBox>(form, "textBox_Console").Text);
                });
            }
        }
    }
}
