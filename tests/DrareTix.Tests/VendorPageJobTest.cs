using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DrareTix.Vend;
using Xunit;

namespace DrareTix.Tests
{
    /// <summary>
    /// The vendor window's Modbus page: another node in fast mode, a communication error and the
    /// restart, in the window connected to the stand-in.
    /// </summary>
    [Collection("windows")]
    public class VendorPageJobTest
    {
        /// <summary>Stops or resumes the stand-in's process (its command line holds the port path).</summary>
        private static void Signal(StandIn standIn, string signal)
        {
            Process.Start("pkill", signal + " -f " + standIn.Port).WaitForExit();
        }

        [Fact]
        public void ModbusPageMonitorsNodeTwoAndRestartsAfterAnError()
        {
            using (var standIn = new StandIn())
            {
                Properties.Settings.Default.PortName = standIn.Port;
                Ui.Window(() => new FormVend(), form =>
                {
                    Ui.ConnectVendor(form, standIn.Port);
                    var monitor = Ui.Get<UserControlMonitor>(form, "userControlMonitor");
                    var modbus = Ui.Get<UserControlModbus>(form, "userControlModbus");
                    var console = Ui.Get<TextBox>(form, "textBox_Console");
                    var value = Ui.Get<TextBox>(monitor, "textBoxCh0");
                    var send = Ui.Get<SendCommand_modbus>(form, "m_sendCommand");
                    Assert.True(Ui.Until(() => value.Text != ""));

                    // Controller 2's hot spot maximum, read directly: far from controller 1's.
                    Assert.True(send.GetInputRegisters(2, 1, 1, out int[] max));
                    Assert.True(send.GetInputRegisters(1, 1, 1, out int[] other));
                    Assert.True(Math.Abs(max[0] - other[0]) > 50);
                    Func<bool> showsNodeTwo = () => double.TryParse(value.Text, out double v) && Math.Abs(v - max[0] / 10.0) < 1;

                    Ui.Get<NumericUpDown>(modbus, "numericUpDown_Node").Value = 2;
                    Ui.Get<ComboBox>(monitor, "comboBox_Mode").SelectedIndex = 1;
                    Ui.Click(Ui.Get<Button>(modbus, "button_Start"));
                    Assert.True(Ui.Until(showsNodeTwo));
                    Assert.DoesNotContain("エラー", console.Text);

                    // The stand-in stops answering: the error is shown and polling stops.
                    Signal(standIn, "-STOP");
                    Assert.True(Ui.Until(() => console.Text.Contains("通信エラー")));
                    Assert.False(form.Start);
                    Signal(standIn, "-CONT");
                    value.Text = "";
                    Ui.Until(() => false, form.Interval * 3);
                    Assert.Equal("", value.Text);

                    // 開始 on the Modbus page resumes it.
                    Ui.Click(Ui.Get<Button>(modbus, "button_Start"));
                    Assert.True(form.Start);
                    Assert.True(Ui.Until(showsNodeTwo));
                });
            }
        }
    }
}
