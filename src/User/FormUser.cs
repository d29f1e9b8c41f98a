/*
 * FormUser is the main window. The constructor wires one SendCommand_modbus into the controller
 * host, the sensor scan and the two user controls. Load restores port, scan, sensor-name, folder
 * and window settings, subscribes to the scan's events and opens the port. PortOpen builds a new
 * CommController, hands it to the shared CommandSender and starts scanning through uC_Browsing.
 * Each OnMonitor call stores the latest snapshot and, during a continuous save, writes a CSV row
 * under a lock on m_csvFile, starting a new file when the day changes. FormClosing stops
 * communication, closes the file and port, and persists settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace DrareTix.User
{
	public partial class FormUser : Form, IF_StatusConsole
	{
		/// <summary>
		/// Shared by the controller host, the sensor scan and the device and log dialogs. Its
		/// CommandSender is set once in the constructor, and that sender's CommController is
		/// replaced on each successful PortOpen.
		/// </summary>
		private SendCommand_modbus m_sendCommand;
		/// <summary>
		/// Load fills PortName and BaudRate from settings and fixes parity, data bits and stop bits
		/// at None, 8 and One. The same instance is passed to FormCommSetup.
		/// </summary>
		private CommPort.COMM_PORT_CONFIGURATION m_portConfig = new CommPort.COMM_PORT_CONFIGURATION();
		private DeviceSerialPort m_port = new DeviceSerialPort();
		/// <summary>
		/// Passed to every CommController that PortOpen creates.
		/// </summary>
		private List<byte> m_nodeAddress = new List<byte> { 1 };
		/// <summary>
		/// Null until PortOpen succeeds for the first time, which is why FormClosing checks it.
		/// </summary>
		private CommController m_commController;
		private CommandSender m_commandSender;
		private ControllerHost m_controllerHost;
		private SensorScan m_sensorScan;
		private AreaSuport m_area = new AreaSuport();

		// ウインドウサイズの復元値
		const int VER_SPLIT_DEFAULT = 560;
		const int HOR_SPLIT_DEFAULT = 500;
		const int WIN_WIDTH_DEFAULT = 1000;
		const int WIN_HEIGHT_DEFAULT = 650;
		// 倍率を変更した際のウインドウサイズの復元値
		const int VER_SPLIT_DEFAULT_X1p5 = 752;
		/// <summary>
		/// The 1.5x and 2x sizes are a split distance plus a fixed margin: width 752+440=1192 and
		/// height 662+150=812 at 1.5x; width 944+440=1384 and height 854+115=969 at 2x.
		/// </summary>
		const int HOR_SPLIT_DEFAULT_X1p5 = 662;
		const int WIN_WIDTH_DEFAULT_X1p5 = VER_SPLIT_DEFAULT_X1p5 + 440;
		const int WIN_HEIGHT_DEFAULT_X1p5 = HOR_SPLIT_DEFAULT_X1p5 + 150;
		const int VER_SPLIT_DEFAULT_X2 = 944;
		const int HOR_SPLIT_DEFAULT_X2 = 854;
		const int WIN_WIDTH_DEFAULT_X2 = VER_SPLIT_DEFAULT_X2 + 440;
		const int WIN_HEIGHT_DEFAULT_X2 = HOR_SPLIT_DEFAULT_X2 + 115;
		// スプリットパネルの最小値
		const int THERMOGRAPH_RIGHT = 60;
		/// <summary>
		/// OnChangedMagnitude adds these to the thermography size to get the minimum sizes of the
		/// left and upper panels.
		/// </summary>
		const int THERMOGRAPH_UNDER = 80;
		const int BROWSING_RIGHT = 400;
		const int BROWSING_UNDER = 200;

		/// <summary>
		/// Holds the continuous-save file and is also the lock object that OnMonitor,
		/// button_DataSave_Click and FormClosing share, so closing the file waits for a write in
		/// progress.
		/// </summary>
		private CsvFile m_csvFile = new CsvFile();
		private string m_csvFolder;
		/// <summary>
		/// Set to true only after FileOpen returns; a failed open leaves it false.
		/// </summary>
		private bool m_fileSave = false;
		/// <summary>
		/// Time the current file was opened. OnMonitor compares its Day with each sample's Day to
		/// decide when to roll the file.
		/// </summary>
		private DateTime m_startDateTime;
		private DateTime m_currentDateTime;
		/// <summary>
		/// Latest snapshot from OnMonitor. Both save buttons write it, and its Controller.FastMode
		/// is passed to FileOpen.
		/// </summary>
		private SensorVariable m_currentData;

		public FormUser()
		{
			InitializeComponent();
			// データアクセサの作成
			m_sendCommand = new SendCommand_modbus();
			m_commandSender = new CommandSender();
			m_sendCommand.CommandSender = m_commandSender;
			// コントローラ
			m_controllerHost = new ControllerHost(m_sendCommand);
			// センサスキャン
			m_sensorScan = new SensorScan(m_sendCommand, this);
			// 閲覧
			uC_Browsing.SensorScan = m_sensorScan;
			uC_Browsing.ControllerHost = m_controllerHost;
			uC_Browsing.StatusConsole = this;
			// データビュー
			uC_TextView.SensorScan = m_sensorScan;
			// The text view raises this event, and the name-edit dialog is handled here.
			uC_TextView.Ev_EditNameButtonClicked += OnEditNameButtonClicked;
		}

		private void button_Quit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void FormUser_Load(object sender, EventArgs e)
		{
			// Any exception stops the remaining steps and is only written to the console; for
			// example, a settings failure here means the port is never opened.
			try
			{
				// 設定保存パスの確認
				System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal);
				Console.WriteLine("設定ファイルの保存パス：" + config.FilePath);

				// 通信ポート
				m_portConfig.PortName = Properties.Settings.Default.PortName;
				m_portConfig.BaudRate = Properties.Settings.Default.BaudRate;
				m_portConfig.Parity = System.IO.Ports.Parity.None;
				m_portConfig.DataBits = 8;
				m_portConfig.StopBits = System.IO.Ports.StopBits.One;

				// 登録情報
				m_controllerHost.CreateList(Properties.Settings.Default.ContAddress);
				m_controllerHost.Interval = Properties.Settings.Default.ViewInterval;
				// センサ名称
				uC_Browsing.SensorNameList = Properties.Settings.Default.SensorNameList;
				// A null name list in settings is replaced with an empty one, so the browsing view
				// never receives null.
				if (uC_Browsing.SensorNameList == null) { uC_Browsing.SensorNameList = new SensorNameList(); }
				// CSVファイル
				textBox_Folder.Text = m_csvFolder = Properties.Settings.Default.CsvFileFolder;
				// 受信イベント
				m_sensorScan.evMonitor += OnMonitor;
				m_sensorScan.evStart += OnStart;
				m_sensorScan.evUpdateStatus += UpdateControlState;

				// ポート取得
				foreach (string s in System.IO.Ports.SerialPort.GetPortNames()) { comboBox_Ports.Items.Add(s); }
				// Setting Text selects the saved port when the sorted list contains it; otherwise
				// SelectedIndex stays -1 and the first port is chosen.
				comboBox_Ports.Text = m_portConfig.PortName;
				if (comboBox_Ports.SelectedIndex < 0 &&
					comboBox_Ports.Items.Count > 0 ) { comboBox_Ports.SelectedIndex = 0; }

				// ウインドウサイズ
				Size = new Size(Properties.Settings.Default.WindowWidth, Properties.Settings.Default.WindowHeight);
				splitContainer_Vertical.SplitterDistance = Properties.Settings.Default.SplitVertical;
				splitContainer_Horizontal.SplitterDistance = Properties.Settings.Default.SplitHorizontal;
				
				// 倍率切換えイベント
				uC_Browsing.evChangeMagnitude += OnChangedMagnitude;

				// 倍率切換えイベントを起動してウインドウサイズを調整
				OnChangedMagnitude();

				// ポートを開く 
				PortOpen();

			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}

		/// <summary>
		/// Steps run in order: stop communication, close the CSV under its lock, close the port,
		/// save the browsing settings. The size is stored only in the Normal state, so maximized or
		/// minimized bounds are not saved. Save() also persists settings changed elsewhere, such as
		/// the port, baud rate, folder and scan addresses.
		/// </summary>
		private void FormUser_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 終了処理
			if (m_commController != null) { m_commController.Terminate(); }
			// The CSV file and the port are closed with the window.
			lock (m_csvFile) { m_csvFile.FileClose(); }
			m_port.Close();
			uC_Browsing.SaveSettings();

			if (WindowState == FormWindowState.Normal)
			{
				Properties.Settings.Default.WindowWidth = Size.Width;
				Properties.Settings.Default.WindowHeight = Size.Height;
				Properties.Settings.Default.SplitVertical = splitContainer_Vertical.SplitterDistance;
				Properties.Settings.Default.SplitHorizontal = splitContainer_Horizontal.SplitterDistance;
			}
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// 倍率切換えイベント
		/// </summary>
		private void OnChangedMagnitude()
		{
			try
			{
				// Both minimums drop to 0 first, so the smaller split distances of a lower
				// magnitude do not conflict with a minimum left from a larger one.
				splitContainer_Vertical.Panel1MinSize = 0;
				splitContainer_Horizontal.Panel1MinSize = 0;

				// A magnitude outside these three cases leaves the size and splitters unchanged
				// and only sets the minimums.
				switch (uC_Browsing.GetMagnitude())
				{
					case UC_Thermography.MAGNITUDE.m_1:
						Width = WIN_WIDTH_DEFAULT;
						Height = WIN_HEIGHT_DEFAULT;
						splitContainer_Vertical.SplitterDistance = VER_SPLIT_DEFAULT;
						splitContainer_Horizontal.SplitterDistance = HOR_SPLIT_DEFAULT;
						break;
					case UC_Thermography.MAGNITUDE.m_1p5:
						Width = WIN_WIDTH_DEFAULT_X1p5;
						Height = WIN_HEIGHT_DEFAULT_X1p5;
						splitContainer_Vertical.SplitterDistance = VER_SPLIT_DEFAULT_X1p5;
						splitContainer_Horizontal.SplitterDistance = HOR_SPLIT_DEFAULT_X1p5;
						break;
					case UC_Thermography.MAGNITUDE.m_2:
						Width = WIN_WIDTH_DEFAULT_X2;
						Height = WIN_HEIGHT_DEFAULT_X2;
						splitContainer_Vertical.SplitterDistance = VER_SPLIT_DEFAULT_X2;
						splitContainer_Horizontal.SplitterDistance = HOR_SPLIT_DEFAULT_X2;
						break;
				}

				// A thermography of width W and height H gives minimums of W+60 for the left panel
				// and H+80 for the upper panel.
				splitContainer_Vertical.Panel1MinSize = uC_Browsing.GetThermographySize().Width + THERMOGRAPH_RIGHT;
				splitContainer_Horizontal.Panel1MinSize = uC_Browsing.GetThermographySize().Height + THERMOGRAPH_UNDER;
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}

		private void InitializeLayout_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The layout is reapplied directly after the magnitude is reset to 1x.
				uC_Browsing.SetMagnitude(UC_Thermography.MAGNITUDE.m_1);
				OnChangedMagnitude();
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}

		/// <summary>
		/// コントロールの使用状態更新
		/// </summary>
		private void UpdateControlState()
		{
			// Scan events call this method, so it is marshalled to the UI thread; Invoke waits
			// until the update finishes.
			if (InvokeRequired) { Invoke(new MethodInvoker(UpdateControlState)); return; }
			// While the port is open, the port choice, comm setup and scan setup are disabled;
			// device setup and log retrieval are enabled only while the port is open and no scan
			// is running.
			bool opened = (m_port != null) && m_port.IsOpened();
			bool scanning = m_sensorScan.Scanning;

			// 接続ボタン
			checkBox_Connect.Checked = opened;
			// 通信設定
			comboBox_Ports.Enabled = !opened;
			button_CommSetup.Enabled = !opened;
			// デバイス設定
			button_DeviceSetup.Enabled = opened && !scanning;
			// スキャン設定
			button_SetupScan.Enabled = !opened;
			// LOG
			button_LogViewer.Enabled = opened && !scanning;
			uC_Browsing.UpdateControlState(opened);
			uC_TextView.UpdateControlState(scanning);
		}

		/// <summary>
		/// Scan 開始イベント
		/// </summary>
		/// <param name="sensorList"></param>
		public void OnStart(List<SensorVariable> sensorList)
		{
			// Marshalled to the UI thread the same way as UpdateControlState.
			if (InvokeRequired) { Invoke(new dgtOnStart(OnStart), sensorList); return; }
			try
			{
				UpdateControlState();
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}
		private delegate void dgtOnStart(List<SensorVariable> sensorList);

		private void checkBox_Connect_Click(object sender, EventArgs e)
		{
			try
			{
				// AutoCheck is off, so Checked still shows the connection state from before the
				// click: checked means disconnect, unchecked means connect. UpdateControlState
				// sets the new state.
				if (checkBox_Connect.Checked)
				{
					// ポート close
					m_sensorScan.Stop();
					// Shutdown order: stop the scan, stop the controller, then close the port.
					m_commController.Terminate();
					m_port.Close();
					UpdateControlState();
				}
				else
				{
					m_portConfig.PortName = comboBox_Ports.Text;
					PortOpen();
				}
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}
		/// <summary>
		/// An empty port name throws before anything opens. In every case, finally refreshes the
		/// controls, so a failed open leaves the connect button unchecked.
		/// </summary>
		private void PortOpen()
		{
			try
			{
				// 設定内容
				if (string.IsNullOrEmpty(m_portConfig.PortName)) { throw new Exception("ポートを指定してください。"); }
				// ポートを開く
				m_port.Open(m_portConfig.PortName, m_portConfig.BaudRate);

				// 通信の開始
				m_commController = new CommController(m_port, m_nodeAddress);
				m_commandSender.CommController = m_commController;
				// The port name is stored in settings only after the port opened without an
				// exception.
				Properties.Settings.Default.PortName = m_portConfig.PortName;

				// NG：スキャンのスレッドが、閲覧画面生成より前に起動してしまう。
				// OK：閲覧画面生成、を介してスキャンを起動
				uC_Browsing.StartScan();

			}
			catch (Exception ex) { ShowMessage(ex.Message); }
			finally { UpdateControlState(); }
		}
		private void button_CommSetup_Click(object sender, EventArgs e)
		{
			try
			{
				// On OK, the fields of m_portConfig are read back into settings. The open port is
				// not reopened, so new values take effect on the next PortOpen.
				FormCommSetup form = new FormCommSetup(m_portConfig, 1);
				if (form.ShowDialog() == DialogResult.OK)
				{
					Properties.Settings.Default.BaudRate = m_portConfig.BaudRate;
					Properties.Settings.Default.Parity = m_portConfig.Parity.ToString();
					Properties.Settings.Default.DataBits = m_portConfig.DataBits;
					Properties.Settings.Default.StopBits = m_portConfig.StopBits.ToString();
				}
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}
		private void button_SetupScan_Click(object sender, EventArgs e)
		{
			try
			{
				FormScanSetup form = new FormScanSetup(m_controllerHost.VariableList, m_controllerHost.Interval);
				if (form.ShowDialog() == DialogResult.OK)
				{
					// The saved address list is rebuilt from the host's VariableList after
					// CreateList, so settings hold what the host kept rather than the dialog's raw
					// list.
					m_controllerHost.CreateList(form.AddressList);

					Properties.Settings.Default.ContAddress = new List<int>();
					foreach (var item in m_controllerHost.VariableList) { Properties.Settings.Default.ContAddress.Add(item.Address); }
					Properties.Settings.Default.ViewInterval = m_controllerHost.Interval = form.Interval;
				}
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}

		private void button_DeviceSetup_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog shares the live controller and sensor lists and the command path, and
				// runs modally.
				FormDeviceSetup formDeviceSetup = new FormDeviceSetup()
				{
					ControllerList = m_controllerHost.VariableList,
					SensorList = m_sensorScan.VariableList,
					SendCommand = m_sendCommand
				};
				formDeviceSetup.ShowDialog();
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}

		private void button_LogViewer_Click(object sender, EventArgs e)
		{
			try
			{
				FormLogViewer formLogViewer = new FormLogViewer()
				{
					ControllerList = m_controllerHost.VariableList,
					SendCommand = m_sendCommand
				};
				formLogViewer.ShowDialog();
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}

		/// <summary>
		/// 登録名 編集ボタン
		/// </summary>
		private void OnEditNameButtonClicked()
		{
			try
			{
				FormEditName formEdit = new FormEditName();

				// On OK, the name list is rebuilt from the scan's variable list and saved at once
				// instead of waiting for the window to close.
				if (formEdit.ShowDialog(m_sensorScan.VariableList) == DialogResult.OK)
				{
					// 更新されたセンサ名称リストを取得
					SensorNameList nameList = new SensorNameList(m_sensorScan.VariableList);
					
					// 名称リストを画面に反映
					uC_Browsing.SensorNameList = nameList;

					// 保存
					Properties.Settings.Default.SensorNameList = nameList;
					Properties.Settings.Default.Save();
				}
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}

		/// <summary>
		/// ファイル保存関連のビュー更新
		/// </summary>
		private void csvUpdateView()
		{
			// While saving, the folder button and the all-data box are disabled, so the open file
			// keeps the folder and column choice it was opened with.
			if (m_fileSave)
			{
				textBox_SaveState.BackColor = Color.Cyan;
				textBox_SaveState.Text = "保存中";
				checkBox_SaveAll.Enabled = button_SaveSettings.Enabled = false;
			}
			else
			{
				textBox_SaveState.BackColor = SystemColors.Control;
				textBox_SaveState.Clear();
				checkBox_SaveAll.Enabled = button_SaveSettings.Enabled = true;
			}
		}
		private delegate void DG_FileChange();
		/// <summary>
		/// ファイルの切り替え
		/// </summary>
		private void file_change()
		{
			// 一旦ファイルを閉じる
			m_csvFile.FileClose();
			m_startDateTime = m_currentDateTime;
			// 再度オープン
			textBox_Name.Text = m_csvFile.FileOpen(m_csvFolder, m_currentData.Controller.FastMode, checkBox_SaveAll.Checked);
		}
		/// <summary>
		/// cycle 毎に呼ばれる受信処理
		/// </summary>
		/// <param name="sensor"></param>
		public void OnMonitor(SensorVariable sensor)
		{
			try
			{
				// 各時刻
				m_currentDateTime = DateTime.Now;
				m_currentData = sensor;

				// 保存中
				if (m_fileSave)
				{
					// 日付変更
					if (m_currentDateTime.Day != m_startDateTime.Day)
					{
						Invoke(new DG_FileChange(file_change));
					}
					// ファイル保存 (under the lock that closing takes, so a row is never written to a closed file)
					lock (m_csvFile) { m_csvFile.FileSave(m_currentDateTime, m_currentData, checkBox_SaveAll.Checked); }
				}
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}

		/// <summary>
		/// Writes only the latest snapshot to a new file, and its name replaces the one shown in
		/// textBox_Name.
		/// </summary>
		private void button_SaveOneShot_Click(object sender, EventArgs e)
		{
			try
			{
				// ファイル作成 (a file of its own, so a continuous save keeps its file)
				var oneShotFile = new CsvFile();
				textBox_Name.Text = oneShotFile.FileOpen(m_csvFolder, m_currentData.Controller.FastMode, checkBox_SaveAll.Checked);
				// 保存
				oneShotFile.FileSave(m_currentDateTime, m_currentData, checkBox_SaveAll.Checked);
				// ファイルclose
				oneShotFile.FileClose();
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}
		/// <summary>
		/// Toggles continuous saving: the first click opens a file stamped with the latest sample
		/// time, and the next click closes it.
		/// </summary>
		private void button_DataSave_Click(object sender, EventArgs e)
		{
			try
			{
				// データ保存開始
				if (!m_fileSave)
				{
					// ファイル作成
					m_startDateTime = m_currentDateTime;
					// ファイル名作成
					textBox_Name.Text = m_csvFile.FileOpen(m_csvFolder, m_currentData.Controller.FastMode, checkBox_SaveAll.Checked);
					// Saving is on only once the file is open; a failed open leaves it off.
					m_fileSave = true;
				}
				else
				{
					// 保存中止
					lock (m_csvFile) { m_csvFile.FileClose(); }
					m_fileSave = false;
				}
				// 画面更新
				csvUpdateView();
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}
		private void button_SaveSettings_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog starts at the current folder; on cancel, the old folder is kept.
				folderBrowserDialog_csvFile.SelectedPath = m_csvFolder;
				if (folderBrowserDialog_csvFile.ShowDialog() == DialogResult.OK)
				{
					textBox_Folder.Text = m_csvFolder = folderBrowserDialog_csvFile.SelectedPath;
					Properties.Settings.Default.CsvFileFolder = m_csvFolder;
				}
			}
			catch (Exception ex) { ShowMessage(ex.Message); }
		}

		public delegate void DG_ShowMessage(string msg, string newline = "\r\n");
		/// <summary>
		/// メッセージボックスへの出力
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="newline"></param>
		public void ShowMessage(string msg, string newline = "\r\n")
		{
			try
			{
				if (InvokeRequired) { Invoke(new DG_ShowMessage(ShowMessage), msg, newline); }
				else { textBox_Console.AppendText(msg + newline); }
			}
			catch (Exception ex) { MessageBox.Show(ex.Message); }
		}

		/// <summary>
		/// Clears only the console text; no other state changes.
		/// </summary>
		private void button_Clear_Click(object sender, EventArgs e)
		{
			try { textBox_Console.Clear(); }
			catch (Exception ex) { MessageBox.Show(ex.Message); }
		}
           
	}
}
