/*
 * Reads and writes controller and sensor settings through a SendCommand_modbus object using
 * numbered holding and input registers. The caller assigns ControllerList, SensorList and
 * SendCommand; the lists must be set before the form loads so the channel combo boxes fill, and
 * the command object before any button is used. The private address properties map the selected
 * combo index back to a list entry, so combo order must match list order. Sensor reads use a
 * handshake (write channel to 5010, poll until nonzero, then read 5011–5013), and sensor writes
 * and erases poll a status pair at 5000 before and after. Each write or erase rereads afterward,
 * and button handlers show any thrown message in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrareTix
{
    public partial class FormDeviceSetup : Form
    {
        /// <summary>
        /// Shared with uC_AlarmThresh through the ControllerList setter; while null, Load adds no
        /// controllers and contAddress throws.
        /// </summary>
        List<ControllerVariable> m_controllerList = null;

        public FormDeviceSetup()
        {
            InitializeComponent();
        }

        public List<ControllerVariable> ControllerList
        {
            set
            {
                // The chained assignment hands the same list instance to the threshold control, so
                // both work from the same controllers.
                m_controllerList = uC_AlarmThresh.ControllerList = value;
            }
        }

        /// <summary>
        /// Only this form reads it, and comboBox_Sensor indices line up with its order because Load
        /// adds one item per entry in sequence.
        /// </summary>
        public List<SensorVariable> SensorList
        {
            private get;
            set;
        }

        SendCommand_modbus m_sendCommand;
        public SendCommand_modbus SendCommand
        {
            set
            {
                // The same command object also goes to the threshold control; handlers dereference
                // m_sendCommand without a null check, so it must be set before any click.
                m_sendCommand = uC_AlarmThresh.SendCommand = value;
            }
        }


        private void FormControllerSetup_Load(object sender, EventArgs e)
        {
            if (m_controllerList != null)
            {
                foreach (ControllerVariable controller in m_controllerList)
                {
                    // The item text is only a display label; selection is mapped back by index,
                    // never parsed.
                    comboBox_Controller.Items.Add(string.Format("コントローラ[{0}]", controller.Channel.ToString()));
                }
                if (comboBox_Controller.Items.Count > 0)
                {
                    // With an empty list SelectedIndex stays -1, and the address properties then
                    // throw ArgumentOutOfRangeException, which the click handlers show.
                    comboBox_Controller.SelectedIndex = 0;
                }
            }
            if (SensorList != null)
            {
                foreach (SensorVariable sensor in SensorList)
                {
                    comboBox_Sensor.Items.Add(string.Format("コントローラ[{0}] / センサー<{1}>", sensor.Controller.Channel,
                        sensor.Channel.ToString()));
                }
                if (comboBox_Sensor.Items.Count > 0)
                {
                    comboBox_Sensor.SelectedIndex = 0;
                }
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private int contAddress
        {
            get
            {
                return m_controllerList[comboBox_Controller.SelectedIndex].Address;
            }
        }

        /// <summary>
        /// A sensor is addressed through its owning controller's address; sensChannel then picks
        /// the sensor within it.
        /// </summary>
        private int sensAddress
        {
            get
            {
                return SensorList[comboBox_Sensor.SelectedIndex].Controller.Address;
            }
        }

        private int sensChannel
        {
            get
            {
                return SensorList[comboBox_Sensor.SelectedIndex].Channel;
            }
        }

        private void get_param()
        {
            // Clearing first means a failed or null read leaves the boxes blank instead of showing
            // values from the previous controller.
            comboBox_NofSensor.SelectedIndex = -1;
            comboBox_Mode.SelectedIndex = -1;
            comboBox_AlarmClear.SelectedIndex = -1;
            comboBox_Backlight.SelectedIndex = -1;

            int[] inputData;
            // Five holding registers from 200: [0] sensor count, [1] scan mode index, [3] alarm
            // mode index, [4] backlight index; [2] is not displayed.
            if(!m_sendCommand.GetHoldingRegisters(contAddress, 200, 5, out inputData, false))
            {
                throw new Exception("通信エラー");
            }
            if (inputData != null)
            {
                comboBox_NofSensor.Text = inputData[0].ToString();
                // Register values are used directly as item indices, so a value past the item
                // count makes SelectedIndex throw, surfaced by the caller.
                comboBox_Mode.SelectedIndex = inputData[1];
                comboBox_AlarmClear.SelectedIndex = inputData[3];
                comboBox_Backlight.SelectedIndex = inputData[4];
            }
        }


        private void button_GetParam_Click(object sender, EventArgs e)
        {
            try
            {
                get_param();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void button_SetParam_Click(object sender, EventArgs e)
        {
            try
            {
                int[] outputData = new int[5];
                // With nothing selected the Text is empty and Parse throws, so no write is sent
                // until a count is chosen.
                outputData[0] = Int32.Parse(comboBox_NofSensor.Text);
                outputData[1] = comboBox_Mode.SelectedIndex;
                // Register 202 is always sent as this fixed value, not taken from any control.
                outputData[2] = 9999;
                outputData[3] = comboBox_AlarmClear.SelectedIndex;
                outputData[4] = comboBox_Backlight.SelectedIndex;

                if (!m_sendCommand.SetHoldingRegisters(contAddress, 200, 5, outputData, false))
                {
                    throw new Exception("通信エラー");
                }
                get_param();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// First half of the readback handshake: writing the channel to holding register 5010
        /// requests that channel's values.
        /// </summary>
        void startReadback(int ch)
        {
            int[] outputData = new int[1];
            outputData[0] = ch;

            if (!m_sendCommand.SetHoldingRegisters(sensAddress, 5010, 1, outputData, false))
            {
                throw new Exception("通信エラー");
            }
        }

        /// <summary>
        /// Rereads input register 5010 until it is nonzero and returns it; get_sensor compares the
        /// result with the requested channel, and more than 2000 ms, checked before each read,
        /// throws.
        /// </summary>
        int waitReadback()
        {
            int[] inputData;
            DateTime sTime = DateTime.Now;
            do
            {
                if ((DateTime.Now - sTime).TotalMilliseconds > 2000)
                {
                    throw new Exception("読み込みタイムアウト");
                }
                if (!m_sendCommand.GetInputRegisters(sensAddress, 5010, 1, out inputData, false))
                {
                    throw new Exception("通信エラー");
                }
            } while (inputData[0] == 0);
            return inputData[0];
        }

        /// <summary>
        /// Rereads input registers 5000–5001 while the first is 2 or more and returns the second,
        /// which callers treat as failure when negative; same 2000 ms limit.
        /// </summary>
        int waitWriteReady()
        {
            int[] inputData;
            DateTime sTime = DateTime.Now;
            do
            {
                if ((DateTime.Now - sTime).TotalMilliseconds > 2000)
                {
                    throw new Exception("書き込みタイムアウト");
                }
                if (!m_sendCommand.GetInputRegisters(sensAddress, 5000, 2, out inputData, false))
                {
                    throw new Exception("通信エラー");
                }
            } while (inputData[0] >= 2);
            return inputData[1];
        }




        private void get_sensor()
        {
            textBox_Epsilon.Clear();
            textBox_Gain.Clear();
            textBox_Offset.Clear();

            // A readback reporting another channel means the loaded values would belong to a
            // different sensor.
            startReadback(sensChannel);
            if (waitReadback() != sensChannel)
            {
                throw new Exception("読み込みエラー");
            }

            int[] inputData;
            if (!m_sendCommand.GetInputRegisters(sensAddress, 5011, 3, out inputData, false))
            {
                throw new Exception("通信エラー");
            }

            if (inputData != null)
            {
                // Registers hold scaled integers: epsilon and gain in thousandths, offset in
                // tenths; e.g. 950 shows 0.95 and -25 shows -2.5.
                textBox_Epsilon.Text = ((double)inputData[0] / 1000).ToString();
                textBox_Gain.Text = ((double)inputData[1] / 1000).ToString();
                textBox_Offset.Text = ((double)inputData[2] / 10).ToString();
            }
        }

        private void button_GetSensor_Click(object sender, EventArgs e)
        {
            try
            {
                get_sensor();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }


        private void button_SetSensor_Click(object sender, EventArgs e)
        {
            try
            {
                // The status is ignored here; the call only waits until the device is no longer
                // busy before writing.
                waitWriteReady();

                int[] outputData = new int[4];
                outputData[0] = sensChannel;
                // Adding 0.5 before truncating rounds; e.g. 0.95 as float times 1000 is about
                // 949.99999, plus 0.5 gives 950.49999, cast to 950.
                outputData[1] = (int)(float.Parse(textBox_Epsilon.Text) * 1000.0 + 0.5);
                outputData[2] = (int)(float.Parse(textBox_Gain.Text) * 1000.0 + 0.5);
                double t = double.Parse(textBox_Offset.Text) * 10.0;
                // The int cast truncates toward zero, so negatives subtract 0.5 to round
                // symmetrically; e.g. -2.46 gives -24.6, then -25.1, then -25.
                if (t > 0)
                {
                    outputData[3] = (int)(t + 0.5);
                }
                else
                {
                    outputData[3] = (int)(t - 0.5);
                }

                // Four holding registers from 5000: channel, epsilon, gain, offset, in that order.
                if (!m_sendCommand.SetHoldingRegisters(sensAddress, 5000, 4, outputData, false))
                {
                    throw new Exception("通信エラー");
                }

                if (waitWriteReady() < 0)
                {
                    throw new Exception("書き込みエラー");
                }

                // Reading back through the handshake shows the values the device holds after the
                // rounding above.
                get_sensor();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void button_EraseController_Click(object sender, EventArgs e)
        {
            try
            {
                int[] outputData = { 1 };
                // Writes 1 to holding register 5900 of the selected controller, then rereads its
                // parameters.
                if (!m_sendCommand.SetHoldingRegisters(contAddress, 5900, 1, outputData, false))
                {
                    throw new Exception("通信エラー");
                }
                get_param();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void button_EraseSensor_Click(object sender, EventArgs e)
        {
            try
            {
                waitWriteReady();
                // Channel goes in the high byte and 1 in the low byte; e.g. channel 3 gives (3 <<
                // 8) | 1 = 769.
                int[] outputData = { (sensChannel << 8) | 1 };

                if (!m_sendCommand.SetHoldingRegisters(sensAddress, 5901, 1, outputData, false))
                {
                    throw new Exception("通信エラー");
                }

                // Same completion check as a sensor write: wait until idle, then a negative status
                // fails.
                if (waitWriteReady() < 0)
                {
                    throw new Exception("書き込みエラー");
                }

                get_sensor();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
    }
}
