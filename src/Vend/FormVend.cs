/*
 * Main vendor window that opens a serial port, builds a CommController for it, and polls a thermal
 * device's Modbus input registers on a timer. One SendCommand_modbus instance is shared by all
 * five child controls, and each reaches the port through the CommandSender, which receives a new
 * CommController every time PortOpen succeeds. While the port is open, each tick reads registers
 * in chunks. It sends a status value, an alarm flag and a 32×32 temperature image to the monitor
 * control. Errors and status text are appended to the read-only console box.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using DrareTix.Vend;
using DrareTix.Vend.Vend;

namespace DrareTix.Vend
{
	public partial class FormVend : Form, IF_Monitor, IF_StatusConsole
	{
		/// <summary>
		/// Normal mode covers registers 30001..31049. Fast mode covers 281 registers starting at
		/// 30001 or 32001.
		/// </summary>
		private const int REGS_START_NORMAL = 30001;
		private const int REGS_START_FAST = 32001;
   		private const int REGS_LENGTH_NORMAL = 1049;
		private const int REGS_LENGTH_FAST = 281;

		/// <summary>
		/// The most registers requested at once, which is the Modbus read limit. For example, 1049
		/// registers go out as eight 125-register reads plus one of 49.
		/// </summary>
		private const int PACKET_MAX = 125;

		private DeviceSerialPort m_port = new DeviceSerialPort();
		/// <summary>
		/// A single node address, 0x01, which is passed to each new CommController.
		/// </summary>
		private List<byte> m_nodeAddress = new List<byte>() { 0x01 };
		private CommPort.COMM_PORT_CONFIGURATION m_portConfig = new CommPort.COMM_PORT_CONFIGURATION();
		// CommManager
		private SendCommand_modbus m_sendCommand;
		private CommandSender m_commandSender;
		private CommController m_commController;
		/// <summary>
		/// When set, the next tick clears it and skips polling.
		/// </summary>
		private bool m_error_pause;
		private bool m_start;

		/// <summary>
		/// UILock casts these values straight to a tab index, so their order decides which tab is
		/// selected.
		/// </summary>
		public enum PAGE
		{
			SETUP,
			SCALING,
			VENDOR,
			VENDOR_I
		}

		/// <summary>
		/// m_commandSender has no CommController until PortOpen succeeds.
		/// </summary>
		public FormVend()
		{
			this.InitializeComponent();

			this.m_sendCommand = new SendCommand_modbus();
			this.m_commandSender = new CommandSender();
			this.m_sendCommand.CommandSender = this.m_commandSender;

			this.userControlModbus.SendCommand = this.m_sendCommand;
			this.uC_Array.SendCommand = this.m_sendCommand;
			this.userControlMonitor.SendCommand = m_sendCommand;
			this.uC_Controller.SendCommand = this.m_sendCommand;
			this.uC_Sensor.SendCommand = this.m_sendCommand;

			// Delegate
			this.userControlModbus.SetMonitor(this);
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
			try
			{
				// Replaces the designer's 1000 ms timer interval with the saved ViewInterval.
				this.Interval = Properties.Settings.Default.ViewInterval;
				this.Start = true;
				this.Text += string.Format(" ({0})", Application.ProductVersion);

				this.m_portConfig.PortName = Properties.Settings.Default.PortName;
				this.m_portConfig.BaudRate = Properties.Settings.Default.BaudRate;
				// Parity, data bits and stop bits are set to fixed values here instead of being
				// read from settings.
				this.m_portConfig.Parity = Parity.None;
				this.m_portConfig.DataBits = 8;
				this.m_portConfig.StopBits = StopBits.One;

				// To display the available serial ports.
				string[] portNames = SerialPort.GetPortNames();
				foreach (string portName in portNames)
				{
					this.comboBoxPorts.Items.Add(portName);
				}

				// The saved port name is put in the combo box. If it is not among the detected
				// ports and at least one port exists, the first sorted port is used instead. For
				// example, saved COM1 with COM3 and COM5 present gives COM3.
				this.comboBoxPorts.Text = this.m_portConfig.PortName;

				if (this.comboBoxPorts.SelectedIndex < 0 && 0 < this.comboBoxPorts.Items.Count)
				{
					this.comboBoxPorts.SelectedIndex = 0;
					this.m_portConfig.PortName = this.comboBoxPorts.Text;
				}

				// Restores the tab that FormMain_FormClosing saved.
				this.tabControl.SelectedIndex = Properties.Settings.Default.TabIndex;

				this.PortOpen();
			}
			catch (Exception ex)
			{
				this.ShowMessage(ex.Message);
			}
		}

		/// <summary>
		/// The controller is terminated before its port is closed. The selected tab is saved for
		/// the next start.
		/// </summary>
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.m_commController != null)
			{
				this.m_commController.Terminate();
			}
			this.m_port.Close();

			Properties.Settings.Default.TabIndex = this.tabControl.SelectedIndex;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// 終了ボタンをクリックする。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// AutoCheck is off, so the connect button's checked state comes only from here and mirrors
		/// whether the port is open. Polling runs only while the port is open.
		/// </summary>
		public void UpdateControlState(bool busy)
		{
			bool portOpened = this.m_port != null && this.m_port.IsOpened();

			this.checkBoxConnect.Checked = portOpened;
			this.comboBoxPorts.Enabled = !portOpened;
			this.buttonSetup.Enabled = !portOpened;

			this.checkBoxConnect.Enabled = !busy;
			this.buttonExit.Enabled = !busy;
			this.tabControl.Enabled = !busy;
			this.timer1.Enabled = portOpened;
		}

		/// <summary>
		/// 通信オン/オフボタンをクリックする。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxConnect_Click(object sender, EventArgs e)
		{
			try
			{
				// Checked means the port is open, so this click disconnects.
				if (this.checkBoxConnect.Checked)
				{
					// 通信停止。
					this.m_commController.Terminate();
					this.m_port.Close();

					this.UpdateControlState(false);
				}
				else
				{
					// 通信開始。
					this.m_portConfig.PortName = this.comboBoxPorts.Text;
					this.PortOpen();
				}
			}
			catch (Exception ex)
			{
				this.ShowMessage(ex.Message);
			}
		}

		/// <summary>
		/// シリアルポートを開く。
		/// </summary>
		private void PortOpen()
		{
			// An empty port name is rejected before opening. The port name is saved only after a
			// successful open. The finally block refreshes the controls whether or not opening
			// failed.
			try
			{
				if (string.IsNullOrEmpty(this.m_portConfig.PortName))
				{
					throw new Exception("ポートを指定してください。");
				}

				// ポートを初期化する。
				this.m_port.Open(this.m_portConfig.PortName, this.m_portConfig.BaudRate);
				this.m_commController = new CommController(this.m_port, this.m_nodeAddress);

				// sender
				this.m_commandSender.CommController = this.m_commController;

				Properties.Settings.Default.PortName = this.m_portConfig.PortName;
			}
			catch (Exception ex)
			{
				this.ShowMessage(ex.Message);
			}
			finally
			{
				this.UpdateControlState(false);
			}
		}

		#region [COMM]

		/// <summary>
		/// 通信設定ダイアログを表示する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonSetup_Click(object sender, EventArgs e)
		{
			try
			{
				// 通信設定ダイアログを開く。
				FormCommSetup form = new FormCommSetup(this.m_portConfig, 1);

				if(form.ShowDialog() == DialogResult.OK)
				{
					Properties.Settings.Default.BaudRate = this.m_portConfig.BaudRate;
					Properties.Settings.Default.Parity =this.m_portConfig.Parity.ToString();
					Properties.Settings.Default.DataBits = this.m_portConfig.DataBits;
					Properties.Settings.Default.StopBits = this.m_portConfig.StopBits.ToString();
				}
			}
			catch (Exception ex)
			{
				this.ShowMessage(ex.Message);
			}
		}

		/// <summary>
		/// Shows the given page and disables every tab until UIEnable is called.
		/// </summary>
		public void UILock(PAGE page)
		{
			this.tabControl.SelectedIndex = (int)page;
			this.tabControl.Enabled = false;
		}

		public void UIEnable()
		{
			this.tabControl.Enabled = true;
		}

		/// <summary>
		/// モニタ処理。※毎秒 ReadInputRegisters を実行する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				if (this.m_error_pause == true)
				{
					this.m_error_pause = false;
					return;
				}

				if (this.Start == false)
				{
					return;
				}

				// A 32×32 image buffer, filled row by row.
				double[] v = new double[1024];

				int address = 0;
				int length = REGS_LENGTH_NORMAL;

				if (this.userControlMonitor.IsFastMode == false)
				{
					address = REGS_START_NORMAL;
					length = REGS_LENGTH_NORMAL;
				}
				else
				{
					// Fast mode reads from 32001 only when IsSensDirect is set.
					address = this.userControlMonitor.IsSensDirect == false ? REGS_START_NORMAL : REGS_START_FAST;
					length = REGS_LENGTH_FAST;
				}

				// count
				while (0 < length)
				{
					int len = length;
					if (len > PACKET_MAX)
					{
						len = PACKET_MAX;
					}
					int[] values;
					// On failure, Start is cleared so that later ticks return early, and the error
					// is shown in the console.
					if (this.m_sendCommand.GetInputRegisters(this.Offset(address), len, out values, false) == false)
					{
						this.Start = false;
						throw new Exception("通信エラー");
					}

					if (values != null)
					{
						for (int i = 0; i < values.Length; i++)
						{
							// Register 30002 or 32002 holds the display value in tenths, so 253 is
							// shown as 25.3.
							if (address == 30002 || address == 32002)
							{
								this.userControlMonitor.ViewValue((double)values[i] / 10);
							}
							else if (address == 30004)
							{
								// Any nonzero value at 30004 means the alarm is on.
								this.userControlMonitor.ViewAlarm(values[i] == 0 ? false : true);
							}
							else
							{
								if (this.userControlMonitor.IsFastMode == false)
								{
									// Registers 30026..31049 map to pixels 0..1023. For example,
									// 31049 has offset 1048 and becomes pixel 1023.
									if (address >= 30026 && address <= 31049)
									{
										v[this.Pixel(this.Offset(address))]
										  = (double)values[i] / 10;
									}
								}
								else
								{
									if (this.userControlMonitor.IsSensDirect == false)
									{
										if (address >= 30026 && address <= 30281)
										{
											// Each of the 256 fast pixels fills a 2×2 block of the
											// 32×32 image.
											int[] vec = this.PixelFastCont(this.Offset(address));

											v[vec[0]] = (double)values[i] / 10;
											v[vec[1]] = (double)values[i] / 10;
											v[vec[2]] = (double)values[i] / 10;
											v[vec[3]] = (double)values[i] / 10;
										}
									}
									else
									{
										if (address >= 32026 && address <= 32281)
										{
											int[] vec = this.PixelFastSens(this.Offset(address));

											v[vec[0]] = (double)values[i] / 10;
											v[vec[1]] = (double)values[i] / 10;
											v[vec[2]] = (double)values[i] / 10;
											v[vec[3]] = (double)values[i] / 10;
										}
									}
								}
							}
							// Address and length advance once per received value, so the next
							// request starts right after the last value.
							address++;
							length -= 1;
						}
					}
				} // end of while

				this.userControlMonitor.DrawThermography(v, this.userControlMonitor.IsFastMode);
			}
			catch (Exception ex)
			{
				this.ShowMessage(ex.Message);
			}
		}

		/// <summary>
		/// Zero-based offset from 30001, so 30026 gives 25.
		/// </summary>
		private int Offset(int address)
		{
			return address - REGS_START_NORMAL;
		}
		private int Address(int offset)
		{
			return offset + REGS_START_NORMAL;
		}
		private int Pixel(int offset)
		{
			return offset - 25;
        }
        /// <summary>
        /// Maps a 16×16 pixel to the four indices of its 2×2 block. For example, offset 42 gives
        /// pixel 17, which is x 1 and y 1, doubled to 2,2, giving indices 66, 67, 98 and 99.
        /// </summary>
        private int[] PixelFastCont(int offset)
        {
            int[] v = new int[4];
            int pix = offset - 25;

            int xx = pix % 16;
            int yy = pix / 16;

            xx = xx * 2;
            yy = yy * 2;

            v[0] = xx + yy * 32;
            v[1] = xx + 1 + yy * 32;
            v[2] = xx + (yy + 1) * 32;
            v[3] = xx + 1 + (yy + 1) * 32;

            return v;
        }
        private int[] PixelFastSens(int offset)
        {
            int[] v = new int[4];
            // The base is 2025 because 32026 minus 30001 is 2025, so 32026 is pixel 0 and 32281 is
            // pixel 255, which fills indices 990, 991, 1022 and 1023.
            int pix = offset - 2025;

            int xx = pix % 16;
            int yy = pix / 16;

            xx = xx * 2;
            yy = yy * 2;

            v[0] = xx + yy * 32;
            v[1] = xx + 1 + yy * 32;
            v[2] = xx + (yy + 1) * 32;
            v[3] = xx + 1 + (yy + 1) * 32;

            return v;
        }

        public bool Start
		{
			get { return this.m_start; }
			set
			{
				this.m_start = value;
				// Only setting true changes the monitor's mode. Setting false just stops polling.
				if (value)
				{
					this.userControlMonitor.SetMode(true);
				}
			}
		}

		public int Interval
		{
			get { return this.timer1.Interval; }
			set
			{
				this.timer1.Interval = value;
			}
		}

		#endregion [COMM]

		#region [Interface]

		/// <summary>
		/// If appending to the console fails, the error is shown in a message box instead.
		/// </summary>
		public void ShowMessage(string msg, string newline = "\r\n")
		{
			try
			{
				this.textBox_Console.AppendText(msg + newline);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		#endregion [Interface]

		private void button_Clear_Click(object sender, EventArgs e)
		{
			try
			{
				this.textBox_Console.Clear();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}
