/*
 * xUnit tests that drive the device setup and log viewer windows over a serial port and check both
 * what the windows show and what the controller's registers hold afterwards. Each test goes
 * through WithController. It opens the port, builds the CommController and SendCommand_modbus
 * chain with one ControllerVariable, runs the body, and then always terminates the controller and
 * closes the port. The tests share the "windows" collection, so xUnit does not run them in
 * parallel with each other. Every body ends by checking which message texts were shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrareTix.Tests
{
    /// <summary>
    /// The alarm threshold and the alarm log, joined as FormUser joins them: port, controller,
    /// sender, SendCommand_modbus, then FormDeviceSetup (with its UC_AlarmThresh) and FormLogViewer.
    /// </summary>
    [Collection("windows")]
    public class AlarmLogJobTest
    {
        /// <summary>Opens the port on the stand-in, then runs the windows with one controller at address.</summary>
        private static void WithController(int address, Action<List<ControllerVariable>, SendCommand_modbus, MessageBoxes> body)
        {
            using (var standIn = new StandIn())
            using (var port = new DeviceSerialPort())
            {
                // 115200 is the baud rate.
                port.Open(standIn.Port, 115200);
                var controller = new CommController(port, new List<byte> { 1 });
                var send = new SendCommand_modbus { CommandSender = new CommandSender { CommController = controller } };
                var controllers = new List<ControllerVariable> { new ControllerVariable { Channel = 1, Address = address } };
                try
                {
                    // The MessageBoxes instance lives only for the body, and the tests compare its
                    // Texts with the messages they expect.
                    Ui.Run(() => { using (var boxes = new MessageBoxes()) { body(controllers, send, boxes); } });
                }
                finally
                {
                    // Runs even when an assertion in the body fails, so the controller is
                    // terminated and the port closed before the next test opens it.
                    controller.Terminate();
                    port.Close();
                }
            }
        }

        /// <summary>
        /// Both helpers pass 1 as the first argument, whatever address WithController was given,
        /// and they fail the test when the read reports failure.
        /// </summary>
        private static int Holding(SendCommand_modbus send, int offset)
        {
            Assert.True(send.GetHoldingRegisters(1, offset, 1, out int[] v));
            return v[0];
        }

        /// <summary>Sensor 1's monitor block header, register +n.</summary>
        private static int Header(SendCommand_modbus send, int n)
        {
            Assert.True(send.GetInputRegisters(1, n, 1, out int[] v));
            return v[0];
        }

        [Fact]
        public void LoweredThresholdRaisesAnAlarmThatIsLogged()
        {
            WithController(1, (controllers, send, boxes) =>
            {
                using (var setup = new FormDeviceSetup { ControllerList = controllers, SendCommand = send })
                {
                    setup.Show();
                    var thresh = Ui.Get<UC_AlarmThresh>(setup, "uC_AlarmThresh");
                    var text = Ui.Get<TextBox>(thresh, "textBox_Thresh");
                    // Header register 3 starts at 0 and must become non-zero once the threshold
                    // has been set.
                    Assert.Equal(0, Header(send, 3));

                    // A half in the hundredths rounds up, as the sensor offset does.
                    text.Text = "30.05";
                    Ui.Click(Ui.Get<Button>(thresh, "button_Set"));
                    // 30.05 rounds to 30.1, which is stored in tenths as 301 and written back into
                    // the box.
                    Assert.Equal(301, Holding(send, 202));
                    Assert.Equal("30.1", text.Text);
                    Assert.NotEqual(0, Header(send, 3));

                    // The controller block's 設定 sends 9999 in the threshold slot, which keeps it.
                    Ui.Click(Ui.Get<Button>(setup, "button_GetParam"));
                    Ui.Click(Ui.Get<Button>(setup, "button_SetParam"));
                    Assert.Equal(301, Holding(send, 202));
                    Assert.Equal("2", Ui.Get<ComboBox>(setup, "comboBox_NofSensor").Text);

                    using (var log = new FormLogViewer { ControllerList = controllers, SendCommand = send })
                    {
                        log.Show();
                        Ui.Click(Ui.Get<Button>(log, "button_Get"));
                        // First throws when no row has "1" in column 1, and that fails the test.
                        var entry = Ui.Get<ListView>(log, "listView_Log").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "1");
                        // The logged value must lie within 1 of header register 1 read in tenths;
                        // for example, a register value of 305 allows 29.5 to 31.5.
                        Assert.InRange(double.Parse(entry.SubItems[2].Text), Header(send, 1) / 10.0 - 1, Header(send, 1) / 10.0 + 1);
                    }
                    // No message box at all means none of the clicks above reported an error.
                    Assert.Empty(boxes.Texts);
                }
            });
        }

        /// <summary>
        /// 設定 on a sensor writes its parameters and reads them back; an offset on a half tenth
        /// rounds away from zero on each side.
        /// </summary>
        [Fact]
        public void SensorWriteRoundsTheOffsetAwayFromZero()
        {
            WithController(1, (controllers, send, boxes) =>
            {
                // One sensor, channel 2, on the only controller.
                var sensors = new List<SensorVariable> { new SensorVariable { Controller = controllers[0], Channel = 2 } };
                using (var setup = new FormDeviceSetup { ControllerList = controllers, SensorList = sensors, SendCommand = send })
                {
                    setup.Show();
                    var offset = Ui.Get<TextBox>(setup, "textBox_Offset");
                    // The read-back after each write refills emissivity and gain.
                    Ui.Get<TextBox>(setup, "textBox_Epsilon").Text = "0.9";
                    Ui.Get<TextBox>(setup, "textBox_Gain").Text = "1.25";
                    foreach (var typed in new[] { "2.35", "-2.35" })
                    {
                        offset.Text = typed;
                        Ui.Click(Ui.Get<Button>(setup, "button_SetSensor"));
                        // Replace("35", "4") builds the expected text: 2.35 shows as 2.4 and -2.35
                        // as -2.4, away from zero on both sides.
                        Assert.Equal(typed.Replace("35", "4"), offset.Text);
                        // The gain still reads 1.25 after each write and read-back.
                        Assert.Equal("1.25", Ui.Get<TextBox>(setup, "textBox_Gain").Text);
                    }
                    Assert.Empty(boxes.Texts);
                }
            });
        }

        [Fact]
        public void SilentControllerShowsCommError()
        {
            // Uses address 9 instead of 1, and the test expects this controller never to answer.
            WithController(9, (controllers, send, boxes) =>
            {
                using (var setup = new FormDeviceSetup { ControllerList = controllers, SendCommand = send })
                using (var log = new FormLogViewer { ControllerList = controllers, SendCommand = send })
                {
                    setup.Show();
                    var thresh = Ui.Get<UC_AlarmThresh>(setup, "uC_AlarmThresh");
                    Ui.Get<TextBox>(thresh, "textBox_Thresh").Text = "30";
                    Ui.Click(Ui.Get<Button>(thresh, "button_Set"));
                    log.Show();
                    Ui.Click(Ui.Get<Button>(log, "button_Get"));

                    // One 通信エラー for the threshold write and one for the log read, in that order.
                    Assert.Equal(new[] { "通信エラー", "通信エラー" }, boxes.Texts);
                    // The failed read leaves the log list with no items.
                    Assert.Empty(Ui.Get<ListView>(log, "listView_Log").Items);
                }
            });
        }
    }
}
