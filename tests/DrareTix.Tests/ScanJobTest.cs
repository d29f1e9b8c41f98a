/*
 * Runs the scan chain that FormUser builds (port, controller, sender, host, SensorScan) against
 * the port of a StandIn. Connect opens the port and links CommController, CommandSender and
 * SendCommand_modbus. The test class is itself the IF_StatusConsole that SensorScan reports to, so
 * m_messages holds every message shown. One test checks order, indices, names, rotations and
 * temperatures of the scanned sensors and that nothing arrives after Stop; the other checks that a
 * read failure is reported while the scan carries on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace DrareTix.Tests
{
    /// <summary>
    /// The user window's scan, joined as FormUser joins it: port, controller, sender, host, scan.
    /// </summary>
    public class ScanJobTest : IF_StatusConsole
    {
        private readonly List<string> m_messages = new List<string>();
        /// <summary>
        /// Locked, like the lists the scan's events fill, since messages can come from the scan as
        /// it runs.
        /// </summary>
        void IF_StatusConsole.ShowMessage(string msg, string newline) { lock (m_messages) { m_messages.Add(msg); } }

        private static SendCommand_modbus Connect(DeviceSerialPort port, out CommController controller, string portName)
        {
            port.Open(portName, 115200);
            controller = new CommController(port, new List<byte> { 1 });
            var sendCommand = new SendCommand_modbus();
            sendCommand.CommandSender = new CommandSender() { CommController = controller };
            return sendCommand;
        }

        [Fact]
        public void ScansEverySensorOfEveryController()
        {
            using (var standIn = new StandIn())
            using (var port = new DeviceSerialPort())
            {
                var sendCommand = Connect(port, out var controller, standIn.Port);
                var host = new ControllerHost(sendCommand);
                host.CreateList(new List<int> { 1, 2 });
                host.GetVariable();
                // Only controller 2, sensor 3 is named, so only the fifth sensor should carry "炉".
                var names = new SensorNameList { new SensorName { Cont = 2, Sens = 3, Name = "炉" } };
                var rotates = new RotateList();
                var scan = new SensorScan(sendCommand, this);
                scan.CreateList(host.VariableList, rotates, names);

                var seen = new List<SensorVariable>();
                int started = 0, updated = 0;
                scan.evStart += list => started++;
                scan.evMonitor += s => { lock (seen) { seen.Add(s); } };
                scan.evUpdateStatus += () => updated++;
                scan.Start(10);
                Assert.True(SpinWait.SpinUntil(() => { lock (seen) { return seen.Count >= 5; } }, 20000));
                scan.Stop();
                // Two 300 ms pauses with the count taken between them: equal counts show no
                // monitor events after Stop had taken effect.
                Thread.Sleep(300);
                int count = seen.Count;
                Thread.Sleep(300);
                controller.Terminate();

                Assert.Equal(count, seen.Count);
                Assert.False(scan.Scanning);
                // evStart and evUpdateStatus each fire once over the whole run, not once per
                // sensor.
                Assert.Equal(1, started);
                Assert.Equal(1, updated);
                Assert.Empty(m_messages);
                // Sensors arrive controller by controller, channel by channel, and Index counts 0
                // to 4 across all of them.
                Assert.Equal(new[] { "1/1", "1/2", "2/1", "2/2", "2/3" }, seen.Take(5).Select(s => s.Controller.Address + "/" + s.Channel));
                Assert.Equal(new[] { 0, 1, 2, 3, 4 }, seen.Take(5).Select(s => s.Index));
                Assert.Equal("炉", seen[4].Name);
                Assert.Same(rotates.Get(2, 3), seen[4].Rotate);
                foreach (var s in seen.Take(5))
                {
                    // The header maximum is the hottest image cell, in degrees.
                    Assert.Equal(s.Temperature.Max(), s.MaxTemp);
                    // MaxTemp must lie strictly between 20 and 100.
                    Assert.True(s.MaxTemp > 20 && s.MaxTemp < 100);
                }
                // Fast mode: each 16x16 value fills its 2x2 cells.
                var fast = seen[2].Temperature;
                // seen[2] is controller 2, channel 1; cells are indexed x + y * 32 on a 32x32
                // grid, and each 2x2 block starting at even x and y must hold one value.
                for (int y = 0; y < 32; y += 2)
                    for (int x = 0; x < 32; x += 2)
                        Assert.True(fast[x + y * 32] == fast[x + 1 + y * 32] && fast[x + y * 32] == fast[x + (y + 1) * 32] && fast[x + y * 32] == fast[x + 1 + (y + 1) * 32]);
                // Every cell was read, across all the 125-register chunks.
                Assert.DoesNotContain(0.0, seen[0].Temperature);
                Assert.DoesNotContain(0.0, fast);
            }
        }

        [Fact]
        public void FailedReadIsReportedAndTheScanGoesOn()
        {
            using (var standIn = new StandIn())
            using (var port = new DeviceSerialPort())
            {
                var sendCommand = Connect(port, out var controller, standIn.Port);
                // Address 9 is outside the controller list given to CommController, which holds
                // only 1.
                var silent = new ControllerVariable { Channel = 1, Address = 9, Sensor = 1 };
                var good = new ControllerVariable { Channel = 2, Address = 1, Sensor = 1 };
                var scan = new SensorScan(sendCommand, this);
                scan.CreateList(new List<ControllerVariable> { silent, good }, new RotateList(), new SensorNameList());

                var failures = new List<bool>();
                scan.evMonitor += s => { lock (failures) { failures.Add(scan.ComuniFailure); } };
                scan.Start(10);
                Assert.True(SpinWait.SpinUntil(() => { lock (failures) { return failures.Count >= 2; } }, 20000));
                scan.Stop();
                controller.Terminate();

                // Each good read comes after a failed one and has cleared the failure.
                Assert.DoesNotContain(true, failures);
                // At least two monitor events mean at least two passes, each with a failed read of
                // the first sensor, so two or more messages are expected, the first naming 通信エラー.
                Assert.True(m_messages.Count >= 2);
                Assert.Contains("通信エラー", m_messages[0]);
            }
        }
    }
}
