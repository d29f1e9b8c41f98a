/*
 * Polls sensors round-robin on a background thread, reading one sensor's header and image per
 * interval over Modbus input registers and passing the result out through events. Start hands the
 * current VariableList and a fresh ASyncWait to a new thread, and Stop ends that thread by
 * clearing m_wait and releasing its wait. The thread compares m_wait with its own wait on every
 * turn, so a scan stops once a Stop or another Start replaces it. Events are raised on the scan
 * thread, not on the thread that called Start.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace DrareTix
{
    /// <summary>
    /// Reads the frame of every sensor of every controller in turn on a background thread.
    /// </summary>
    public class SensorScan
    {
        /// <summary>Sensor n's frame block starts at 10000 + (n - 1) x 2000.</summary>
        private const int REGS_START_SENSOR = 10000;
        private const int REGS_STEP_SENSOR = 2000;
        private const int REGS_HEADER = 25;
        private const int PACKET_MAX = 125;

        public delegate void dgtStart(List<SensorVariable> sensorList);
        public delegate void dgtMonitor(SensorVariable sensor);
        public delegate void dgtUpdateStatus();
        public event dgtStart evStart;
        public event dgtMonitor evMonitor;
        public event dgtUpdateStatus evUpdateStatus;

        public List<SensorVariable> VariableList { get; private set; }
        public bool Scanning { get; private set; }
        public bool ComuniFailure { get; private set; }

        private SendCommand_modbus m_sendCommand;
        private IF_StatusConsole m_console;
        /// <summary>The running scan's wait; Stop releases it and clears it, which ends that scan.</summary>
        private ASyncWait m_wait;

        public SensorScan(SendCommand_modbus sendCommand, IF_StatusConsole console)
        {
            m_sendCommand = sendCommand;
            m_console = console;
            VariableList = new List<SensorVariable>();
        }

        public void CreateList(List<ControllerVariable> controllerList, RotateList rotateList, SensorNameList nameList)
        {
            // A new list is built rather than cleared, so a running scan keeps iterating the list
            // it was started with.
            VariableList = new List<SensorVariable>();
            foreach (var controller in controllerList)
            {
                for (int ch = 1; ch <= controller.Sensor; ch++)
                {
                    var v = new SensorVariable();
                    v.Controller = controller;
                    v.Channel = ch;
                    v.Index = VariableList.Count;
                    v.Name = nameList.GetName(controller.Channel, ch);
                    v.Rotate = rotateList.Get(controller.Channel, ch);
                    VariableList.Add(v);
                }
            }
        }

        public void Start(int interval)
        {
            var wait = new ASyncWait();
            wait.Create();
            m_wait = wait;
            Scanning = true;

            var thread = new Thread(() => scan(wait, VariableList, interval));
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            var wait = m_wait;
            m_wait = null;
            if (wait != null)
            {
                wait.Rise();
            }
            Scanning = false;
            evUpdateStatus?.Invoke();
        }

        private void scan(ASyncWait wait, List<SensorVariable> sensorList, int interval)
        {
            evStart?.Invoke(sensorList);

            int n = 0;
            // Ends once Stop clears m_wait or a later Start replaces it, checked after each wait.
            while (m_wait == wait)
            {
                if (sensorList.Count > 0)
                {
                    // One sensor per turn: with three sensors, each sensor is read every third
                    // turn.
                    var sensor = sensorList[n++ % sensorList.Count];
                    if (read(sensor))
                    {
                        if (ComuniFailure)
                        {
                            ComuniFailure = false;
                            evUpdateStatus?.Invoke();
                        }
                        evMonitor?.Invoke(sensor);
                    }
                    else if (m_wait == wait)
                    {
                        // A failure is reported only while this scan is still current, so a read
                        // cut off by Stop is silent. Unlike recovery, every failure raises
                        // evUpdateStatus and logs a message.
                        ComuniFailure = true;
                        evUpdateStatus?.Invoke();
                        m_console.ShowMessage(String.Format("通信エラー コントローラ[{0}]/センサー<{1}>",
                            sensor.Controller.Channel, sensor.Channel));
                    }
                }

                // 次のセンサーまで待つ（Stopで即時に抜ける）
                try
                {
                    // An AggregateException from the wait is swallowed, so the loop simply
                    // re-checks m_wait.
                    wait.Wait(interval).Wait();
                }
                catch (AggregateException) { }
            }
        }

        /// <summary>
        /// Reads the header and image of one sensor; a fast-mode value fills its 2x2 cells.
        /// </summary>
        private bool read(SensorVariable sensor)
        {
            bool fast = sensor.Controller.FastMode;
            // Channel 3 starts at 10000 + 2 × 2000 = 14000.
            int start = REGS_START_SENSOR + (sensor.Channel - 1) * REGS_STEP_SENSOR;
            // 25 header registers plus a 32x32 image, or a 16x16 image in fast mode: 1049 or 281
            // registers.
            int[] regs = new int[REGS_HEADER + (fast ? 256 : 1024)];

            for (int pos = 0; pos < regs.Length; pos += PACKET_MAX)
            {
                // At most 125 registers per request: 1049 are read as eight packets of 125 and one
                // of 49, and 281 as 125, 125 and 31.
                int len = Math.Min(PACKET_MAX, regs.Length - pos);
                int[] values;
                if (!m_sendCommand.GetInputRegisters(sensor.Controller.Address, start + pos, len, out values, false))
                {
                    // Returning before any field is written leaves the sensor's previous frame
                    // intact when a packet fails.
                    return false;
                }
                Array.Copy(values, 0, regs, pos, len);
            }

            sensor.MaxTemp = (double)regs[1] / 10;
            sensor.AlarmGlobal = regs[3] != 0;
            for (int i = 0; i < regs.Length - REGS_HEADER; i++)
            {
                double t = (double)regs[REGS_HEADER + i] / 10;
                if (!fast)
                {
                    sensor.Temperature[i] = t;
                    continue;
                }
                // Source value i sits at column i % 16 and row i / 16 of the 16x16 image and fills
                // a 2x2 block of the 32-wide grid. For example, i = 17 gives cell 66, so cells 66,
                // 67, 98 and 99 get its value.
                int cell = (i % 16) * 2 + (i / 16) * 2 * 32;
                sensor.Temperature[cell] = sensor.Temperature[cell + 1] = t;
                sensor.Temperature[cell + 32] = sensor.Temperature[cell + 33] = t;
            }
            return true;
        }
    }
}
