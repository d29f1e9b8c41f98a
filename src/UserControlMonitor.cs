/*
 * Shows four channel readings, an alarm flag and a thermography image, and exposes the user's mode
 * and sensor choices to the caller. Values arrive through OnReceivedData, which may run off the UI
 * thread and so re-enters itself there. They also arrive through ViewValue, ViewAlarm and
 * DrawThermography, called directly. SendCommand must be set before the Clear button is pressed.
 */
using System;
using System.Windows.Forms;

namespace DrareTix
{
    public partial class UserControlMonitor : UserControl
    {
        /// <summary>
        /// Only the Clear button reads this; if it is unset, the resulting exception is shown in a
        /// message box.
        /// </summary>
        public SendCommand_modbus SendCommand { private get; set; }
        public UserControlMonitor()
        {
            InitializeComponent();
        }

        private void UserControlMonitor_Load(object sender, EventArgs e)
        {
        }

        private string FormatValue(string text)
        {
            return text;
        }
        /// 受信コールバック
        private void OnReceivedData(MsgCommand cmd)
        {
            // cmd.tokens must hold at least four entries. A shorter array throws, and its message
            // is shown in a box rather than propagating.
            try
            {
                // InvokeRequired はスレッドの生成元が、Controlと違うかどうかを返す
                if (this.InvokeRequired)
                {
                    // Invokeが必要なのでデリゲートをInvokeして終了
                    this.Invoke((MethodInvoker)delegate { OnReceivedData(cmd); });
                    // Returning keeps the body from also running on the worker thread. Invoke
                    // blocks until the UI-thread call has finished.
                    return;
                }
                // ここから下は受信イベントの本文
                // 表示
                textBoxCh0.Text = FormatValue(cmd.tokens[0]);
                textBoxCh1.Text = FormatValue(cmd.tokens[1]);
                textBoxCh2.Text = FormatValue(cmd.tokens[2]);
                textBoxCh3.Text = FormatValue(cmd.tokens[3]);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public bool IsFastMode
        {
            get
            {
                // Index 1 is the "16x16 fast" entry; any other index, including -1 for no
                // selection, means normal mode.
                if (comboBox_Mode.SelectedIndex != 1)
                {
                    return false;
                }
                return true;
            }
        }
        public bool IsSensDirect { get { return checkBox_SensorDirect.Checked; } }

        public string ValueText(int ch)
        {
            // Channels outside 0 to 3 yield an empty string rather than an error.
            switch (ch)
            {
                case 0:
                    return textBoxCh0.Text;
                case 1:
                    return textBoxCh1.Text;
                case 2:
                    return textBoxCh2.Text;
                case 3:
                    return textBoxCh3.Text;
                default:
                    return "";
            }
        }

        public void ViewValue(double value)
        {
            // Only channel 0 is written; the other boxes keep their last received text.
            textBoxCh0.Text = value.ToString();
        }
        public void ViewAlarm(bool alarm)
        {
            textBox_Alarm.Text = alarm ? "Alarm" : "";
        }

        public void SetMode(bool vend = false)
        {
            uC_Thermography.SetMode(vend);
        }

        public void DrawThermography(double[] Temperature, bool fast)
        {
            uC_Thermography.Draw(Temperature, fast);
        }

        private void button_AlarmClear_Click(object sender, EventArgs e)
        {
            try
            {
                SendCommand.AlarmClear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
