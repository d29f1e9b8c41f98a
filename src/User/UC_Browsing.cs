/*
 * Shows live thermography frames from a sensor scan and lets the user choose which sensor to view,
 * set the colour range and magnification, and edit one sensor's rotation and mirroring. Assigning
 * SensorScan attaches OnStart, OnMonitor and OnUpdateScanStatus. Each frame reaches OnMonitor,
 * which moves it to the UI thread and sends it by the chosen mode (scan, fixed channel or hottest
 * sensor) to OnBrowsing_common, which fills the readouts and draws. StartScan needs ControllerHost
 * and SensorScan assigned first. While the view is refreshed from data, m_disable_accept keeps the
 * rotate handlers from writing back into m_settable_rotate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrareTix.User
{
    public partial class UC_Browsing : UserControl
    {
        /// <summary>
        /// StartScan dereferences this host, so it must be assigned before a scan is started.
        /// </summary>
        public ControllerHost ControllerHost
        {
            private get;
            set;
        }

        private SensorScan m_sensorScan;
        /// <summary>
        /// Each assignment attaches the three handlers to the new scan object. Start/stop and
        /// status display dereference m_sensorScan, so it must be assigned before those run.
        /// </summary>
        public SensorScan SensorScan
        {
            set
            {
                m_sensorScan = value;
                m_sensorScan.evStart += new SensorScan.dgtStart(OnStart);
                m_sensorScan.evMonitor += new SensorScan.dgtMonitor(OnMonitor);
                m_sensorScan.evUpdateStatus += new SensorScan.dgtUpdateStatus(OnUpdateScanStatus);
            }
        }

        /// <summary>
        /// Loaded from settings in Load, or created empty when none is stored. StartScan passes it
        /// to CreateList, and SaveSettings writes it back.
        /// </summary>
        private RotateList mRotateList;
        /// <summary>
        /// Passed unchanged to CreateList in StartScan.
        /// </summary>
        public SensorNameList SensorNameList;

        private IF_StatusConsole m_status_console;
        
        /// <summary>
        /// The setter also forwards the console to the thermography control. When it is null,
        /// ShowMessage falls back to a message box.
        /// </summary>
        public IF_StatusConsole StatusConsole
        {
            private get { return m_status_console; }
            set 
            { 
                this.uC_Thermography.StatusConsole = value;                
                m_status_console = value; 
            }
        }

        /// <summary>
        /// ROTATE object whose angle and mirror the user may edit. Only OnBrowsing_fix sets it, and
        /// changing channel or leaving fixed mode clears it. When it is null, the rotate and mirror
        /// handlers change nothing.
        /// </summary>
        private UC_Thermography.ROTATE m_settable_rotate = null;
        /// <summary>
        /// True only while update_rotate_setting sets the controls in code. This keeps their
        /// CheckedChanged handlers from writing the values straight back and saving settings.
        /// </summary>
        private bool m_disable_accept = false;

        #region --- 初期化 ---
 
        /// <summary>
        /// Row stride of the temperature array, so the cursor starts at the centre pixel, 16, 16.
        /// </summary>
        private const int PIXEL_WIDTH = 32;
        /// <summary>
        /// -1 means no hottest sensor has been shown yet. StartScan resets it so the first frame in
        /// max mode is always drawn.
        /// </summary>
        private int m_maxTempLastIndex = -1;
        private double[] m_current_temp = null;
        private int m_cursol_x = PIXEL_WIDTH / 2;
        private int m_cursol_y = PIXEL_WIDTH / 2;


        public UC_Browsing()
        {            
            InitializeComponent();
        }

        /// <summary>
        /// Magnitude is parsed by enum member name, so the stored string must match a MAGNITUDE
        /// name or Enum.Parse throws. Calling ViewMagnitude checks a radio button, which runs
        /// radioButton_Magnitude_CheckedChanged and raises evChangeMagnitude. Pixel selection is
        /// only wired here, so cursor readouts start after load.
        /// </summary>
        private void UC_Browsing_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                // Visualstudioデザインモードで初期化処理を実行すると
                // リソースの登録ができない旨のメッセージが表示される。
                // デザインモードの場合は処理しない
                return;
            }

            mRotateList = Properties.Settings.Default.RotateList;
            if (mRotateList == null)
            {
                mRotateList = new RotateList();
            }

            this.uC_Thermography.Magnitude = (UC_Thermography.MAGNITUDE)Enum.Parse(typeof(UC_Thermography.MAGNITUDE), Properties.Settings.Default.Magnitude);
            this.ViewMagnitude(this.uC_Thermography.Magnitude);

            this.uC_Thermography.evSelectedPixel += new UC_Thermography.dgtSelectedPixel(OnSelectedPixel);            
        }

        /// <summary>
        /// Copies the rotate list and the radio-selected magnitude into Settings.Default but does
        /// not call Save itself.
        /// </summary>
        public void SaveSettings()
        {
            Properties.Settings.Default.RotateList = mRotateList;

            this.uC_Thermography.Magnitude = this.AcceptMagnitude();
            Properties.Settings.Default.Magnitude = this.uC_Thermography.Magnitude.ToString();
        }

        #endregion

        #region --- スキャン開始時のキャッシュ処理 ---

        /// <summary>
        /// OnBrowsing_fix compares the combo's SelectedIndex with sensor.Index, so this item order
        /// is what maps a selection to a sensor. Selecting index 0 raises SelectedIndexChanged,
        /// which drops any editable rotation. An empty list leaves nothing selected.
        /// </summary>
        private void SetChannelList()
        {
            comboBox_Channel.Items.Clear();

            foreach (SensorVariable sensor in m_sensorScan.VariableList)
            {
                comboBox_Channel.Items.Add(String.Format("コントローラ[{0}]/センサー<{1}>",
                    sensor.Controller.Channel, sensor.Channel));
                if (comboBox_Channel.Items.Count > 0)
                {
                    comboBox_Channel.SelectedIndex = 0;
                }
            }
            // The colour range is restored from settings, and then each bound is clamped against
            // the other so lower stays below upper. For example, lower 25 and upper 35 give
            // Lower.Maximum 34 and Upper.Minimum 26.
            numericUpDown_Lower.Text = Properties.Settings.Default.ThermographLower;
            numericUpDown_Upper.Text = Properties.Settings.Default.ThermographUpper;

            numericUpDown_Lower.Maximum = numericUpDown_Upper.Value - 1;
            numericUpDown_Upper.Minimum = numericUpDown_Lower.Value + 1;
            uC_Thermography.TemperatureMin = (double)numericUpDown_Lower.Value;
            uC_Thermography.TemperatureMax = (double)numericUpDown_Upper.Value;
        }

        #endregion

        /// <summary>
        /// Linear scan for the highest MaxTemp. With the strict comparison, the earliest sensor
        /// wins a tie. Returns null when the list is empty.
        /// </summary>
        SensorVariable GetMaxTemp()
        {
            if (m_sensorScan.VariableList.Count <= 0)
            {
                return null;
            }

            SensorVariable maxSensor = m_sensorScan.VariableList[0];

            foreach (SensorVariable item in m_sensorScan.VariableList)
            {
                if (item.MaxTemp > maxSensor.MaxTemp)
                {
                    maxSensor = item;
                }
            }

            return maxSensor;
        }

        /// <summary>
        /// Called from outside with the connection state. Start/stop is usable only when opened,
        /// and the status box is refreshed.
        /// </summary>
        public void UpdateControlState(bool opened)
        {
            button_StartStop.Enabled = opened;
            ViewScanStatus(); 
        }

        /// <summary>
        /// The channel selector only matters in fixed mode, so it is enabled just then.
        /// </summary>
        private void UpdateControlState()
        {
            comboBox_Channel.Enabled = radioButton_Fix.Checked;
        }

        public void OnStart(List<SensorVariable> sensorList)
        { 
        }

        private void ViewMaxTemp(double value)
        {
            textBox_MaxTemp.Text = value.ToString();
        }

        private void ViewAlarm(bool alarm)
        {
            textBox_Alarm.ForeColor = alarm ? Color.Red : Color.Green;
            textBox_Alarm.Text = alarm ? "アラーム" : "なし";
        }

        private delegate void dgtOnMonitor(SensorVariable sensor);

        /// <summary>
        /// Frames may arrive off the UI thread. Invoke runs this again on the UI thread and blocks
        /// the caller until it finishes. Exceptions are shown rather than passed back to the scan.
        /// With no mode radio checked, the frame is ignored.
        /// </summary>
        public void OnMonitor(SensorVariable sensor)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new dgtOnMonitor(this.OnMonitor), new object[] { sensor });
                return;
            }

            try
            {
                if (radioButton_Scan.Checked)
                {
                    OnBrowsing_scan(sensor);
                }
                else if (radioButton_Fix.Checked)
                {
                    OnBrowsing_fix(sensor);
                }
                else if (radioButton_MaxTemp.Checked)
                {
                    OnBrowsing_max(sensor);
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Every frame is shown, and the rotate controls follow each sensor's setting but stay
        /// disabled.
        /// </summary>
        private void OnBrowsing_scan(SensorVariable sensor)
        {
            this.update_rotate_setting(sensor.Rotate);

            OnBrowsing_common(sensor);
        }

        /// <summary>
        /// Redraws when nothing has been shown yet, when the hottest sensor has changed, or when
        /// this frame comes from the hottest sensor. Example: last 2, hottest 2, frame from 5 is
        /// skipped and frame from 2 is drawn. If the hottest becomes 5 while sensor 3's frame
        /// arrives, last becomes 5 and sensor 3's frame is drawn.
        /// </summary>
        private void OnBrowsing_max(SensorVariable sensor)
        {
            SensorVariable maxtemp = GetMaxTemp();

            if (m_maxTempLastIndex < 0 || m_maxTempLastIndex != maxtemp.Index || sensor.Index == maxtemp.Index)
            {
                m_maxTempLastIndex = maxtemp.Index;

                this.update_rotate_setting(sensor.Rotate);

                OnBrowsing_common(sensor);
            }
        }

        /// <summary>
        /// Only frames from the selected channel are shown. The first one makes its rotation
        /// editable and syncs the controls. Later frames skip the sync, so edits the user makes are
        /// not overwritten.
        /// </summary>
        private void OnBrowsing_fix(SensorVariable sensor)
        {
            if (comboBox_Channel.SelectedIndex == sensor.Index)
            {
                if (m_settable_rotate == null)
                {
                    this.enable_rotate_setting(sensor.Rotate);
                    this.update_rotate_setting(sensor.Rotate);
                }

                OnBrowsing_common(sensor);
            }
        }

        /// <summary>
        /// The cursor readout is updated before Draw, so it already uses this frame's array.
        /// </summary>
        private void OnBrowsing_common(SensorVariable sensor)
        {
           this.ViewMaxTemp(sensor.MaxTemp);
            this.ViewAlarm(sensor.AlarmGlobal);
            // The temperature array is kept for the cursor readout, which follows each frame.
            m_current_temp = sensor.Temperature;
            this.ViewCursolTemp();
            this.uC_Thermography.Draw(sensor);
            this.textBox_ContCh.Text = sensor.Controller.Channel.ToString();
            this.textBox_SensCh.Text = sensor.Channel.ToString();
            this.textBox_SensName.Text = sensor.Name;
        }

        /// <summary>
        /// A null rotate leaves the controls disabled and nothing editable.
        /// </summary>
        private void enable_rotate_setting(UC_Thermography.ROTATE rotate)
        {
            if (rotate != null)
            {
                m_settable_rotate = rotate;

                this.radioButton_Rt_270.Enabled = 
                    this.radioButton_Rt_180.Enabled = 
                    this.radioButton_Rt_90.Enabled = 
                    this.radioButton_Rt_0.Enabled = 
                    this.checkBox_Mirror.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the controls to match rotate, with accept suppressed. The finally block clears the
        /// flag even if setting a control throws. An angle outside the four cases leaves the radios
        /// unchanged.
        /// </summary>
        private void update_rotate_setting(UC_Thermography.ROTATE rotate)
        {
            try
            {
                if (rotate != null)
                {
                    m_disable_accept = true;

                    switch (rotate.Angle)
                    {
                        case UC_Thermography.ANGLE.deg_0:
                            this.radioButton_Rt_0.Checked = true;
                            break;
                        case UC_Thermography.ANGLE.deg_90:
                            this.radioButton_Rt_90.Checked = true;
                            break;
                        case UC_Thermography.ANGLE.deg_180:
                            this.radioButton_Rt_180.Checked = true;
                            break;
                        case UC_Thermography.ANGLE.deg_270:
                            this.radioButton_Rt_270.Checked = true;
                            break;
                        default:
                            break;
                    }

                    this.checkBox_Mirror.Checked = rotate.Mirror;
                }
            }
            finally
            {
                m_disable_accept = false;
            }
        }

        /// <summary>
        /// Defaults to 0° when none of the other radios is checked. The object is modified in place
        /// and the application settings are saved.
        /// </summary>
        private void accept_rotate_angle()
        {
            if (m_settable_rotate != null)
            {
                UC_Thermography.ANGLE angle = UC_Thermography.ANGLE.deg_0;

                if (this.radioButton_Rt_90.Checked)
                {
                    angle = UC_Thermography.ANGLE.deg_90;
                }
                else if (this.radioButton_Rt_180.Checked)
                {
                    angle = UC_Thermography.ANGLE.deg_180;
                }
                else if (this.radioButton_Rt_270.Checked)
                {
                    angle = UC_Thermography.ANGLE.deg_270;
                }

                m_settable_rotate.Angle = angle;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Writes the checkbox state into the editable rotation and saves the settings.
        /// </summary>
        private void accept_rotate_mirror()
        {
            if (m_settable_rotate != null)
            {
                m_settable_rotate.Mirror = this.checkBox_Mirror.Checked;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Clears the editable target and disables the controls. Their checked states stay as they
        /// were.
        /// </summary>
        private void disable_rotate_setting()
        {
            m_settable_rotate = null;

            this.radioButton_Rt_270.Enabled = 
                this.radioButton_Rt_180.Enabled =
                this.radioButton_Rt_90.Enabled =
                this.radioButton_Rt_0.Enabled =
                this.checkBox_Mirror.Enabled = false;
        }

        /// <summary>
        /// CheckedChanged fires for both the unchecked and the newly checked radio, so only the
        /// checked one applies the angle.
        /// </summary>
        private void radioButton_Rt_x_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((RadioButton)sender).Checked && !m_disable_accept)
                {
                    this.accept_rotate_angle();
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        private void checkBox_Mirror_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_disable_accept)
                {
                    this.accept_rotate_mirror();
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Any channel change drops the editable rotation. In fixed mode, the next frame from the
        /// newly chosen channel enables it again.
        /// </summary>
        private void comboBox_Channel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_settable_rotate != null)
                {
                    this.disable_rotate_setting();
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }


        /// <summary>
        /// The array is row-major with PIXEL_WIDTH columns. For example, x 3 and y 2 gives index 3
        /// + 2 * 32 = 67. Before any frame the array is null and the text becomes empty.
        /// </summary>
        private void ViewCursolTemp()
        {
            textBox_CursolTemp.Text = m_current_temp?[m_cursol_x + m_cursol_y * PIXEL_WIDTH].ToString();
        }

        /// <summary>
        /// Raised by the thermography control when a pixel is selected. The new position is shown
        /// straight away using the last frame's data.
        /// </summary>
        private void OnSelectedPixel(int x, int y)
        {
            m_cursol_x = x;
            m_cursol_y = y;
            this.label_CursolPosition.Text = String.Format("{0}, {1}", x, y);
            this.ViewCursolTemp();
        }

        /// <summary>
        /// Toggles by the scan's own Scanning flag. Stopping refreshes the status here because no
        /// further frame will do so.
        /// </summary>
        private void button_StartStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (!m_sensorScan.Scanning)
                {
                    this.StartScan();
                }
                else
                {
                    this.m_sensorScan.Stop();
                    this.ViewScanStatus();
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// The order matters. Variables are fetched before CreateList builds the sensor list, and
        /// SetChannelList reads that list and restores the range before Start begins delivering
        /// frames. Resetting m_maxTempLastIndex makes max mode draw the first frame.
        /// </summary>
        public void StartScan()
        {
            m_maxTempLastIndex = -1;

            ControllerHost.GetVariable();

            m_sensorScan.CreateList(ControllerHost.VariableList, mRotateList, SensorNameList);

            this.SetChannelList();          
            m_sensorScan.Start(ControllerHost.Interval); 

            uC_Thermography.SetMode(false);
            this.ViewScanStatus();
        }

        /// <summary>
        /// A communication failure takes priority over the scanning state, so its label shows even
        /// while a scan runs. Otherwise the box is cleared to the default colour.
        /// </summary>
        private void ViewScanStatus()
        {
            if (m_sensorScan.ComuniFailure)
            {
                textBox_ScanState.BackColor = Color.Cyan;
                textBox_ScanState.Text = "更新中";
            }
            else if (m_sensorScan.Scanning)
            {
                textBox_ScanState.BackColor = Color.Cyan;
                textBox_ScanState.Text = "スキャン中";
            }
            else
            {
                textBox_ScanState.BackColor = SystemColors.Control;
                textBox_ScanState.Clear();
            }
        }

        private delegate void dgtOnUpdateScanStatus();
        /// <summary>
        /// Same UI-thread marshalling as OnMonitor, raised by the scan whenever its status changes.
        /// </summary>
        private void OnUpdateScanStatus()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new dgtOnUpdateScanStatus(this.OnUpdateScanStatus));
                return;
            }

            try
            {
                ViewScanStatus();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fires on both check and uncheck. Leaving fixed mode disables the channel selector and
        /// drops the editable rotation.
        /// </summary>
        private void radioButton_Fix_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateControlState();

                if (!((RadioButton)sender).Checked && m_settable_rotate != null)
                {
                    this.disable_rotate_setting();
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Applies and saves the new lower bound, then raises the upper control's minimum. For
        /// example, lower 30 gives Upper.Minimum 31. Since Lower.Maximum is kept at upper - 1, this
        /// minimum never exceeds the upper value.
        /// </summary>
        private void numericUpDown_Lower_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                uC_Thermography.TemperatureMin = (double)numericUpDown_Lower.Value;
                Properties.Settings.Default.ThermographLower = numericUpDown_Lower.Value.ToString();
                Properties.Settings.Default.Save();

                numericUpDown_Upper.Minimum = numericUpDown_Lower.Value + 1;
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Mirror of the lower handler. For example, upper 40 gives Lower.Maximum 39, which keeps
        /// at least one degree between the bounds.
        /// </summary>
        private void numericUpDown_Upper_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                uC_Thermography.TemperatureMax = (double)numericUpDown_Upper.Value;
                Properties.Settings.Default.ThermographUpper = numericUpDown_Upper.Value.ToString();
                Properties.Settings.Default.Save();

                numericUpDown_Lower.Maximum = numericUpDown_Upper.Value - 1;
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Messages go to the status console when one is assigned, otherwise to a modal message
        /// box.
        /// </summary>
        private void ShowMessage(String msg)
        {
            if (StatusConsole == null)
            {
                System.Windows.Forms.MessageBox.Show(msg);
            }
            else
            {
                if (StatusConsole != null)
                    StatusConsole.ShowMessage(msg, "\r\n");
            }
        }

        public Size GetThermographySize()
        {
            return this.uC_Thermography.Size;
        }
        /// <summary>
        /// Raised after the displayed magnification changes, so the host can react to the new size
        /// from GetThermographySize.
        /// </summary>
        public delegate void dgtChangeMagnitude();
        public event dgtChangeMagnitude evChangeMagnitude;

        /// <summary>
        /// Reads the magnification from the radios, falling back to ×1 when none is checked.
        /// </summary>
        private UC_Thermography.MAGNITUDE AcceptMagnitude()
        {
            if (this.radioButton_Magnitude_1.Checked)
            {
                return UC_Thermography.MAGNITUDE.m_1;
            }
            else if (this.radioButton_Magnitude_1p5.Checked)
            {
                return UC_Thermography.MAGNITUDE.m_1p5;
            }
            else if (this.radioButton_Magnitude_2.Checked)
            {
                return UC_Thermography.MAGNITUDE.m_2;
            }

            return UC_Thermography.MAGNITUDE.m_1;
        }

        /// <summary>
        /// Checking a radio raises its CheckedChanged handler, which reapplies the magnitude and
        /// raises evChangeMagnitude. Unknown values show ×1.
        /// </summary>
        private void ViewMagnitude(UC_Thermography.MAGNITUDE mag)
        {
            switch (mag)
            {
                case UC_Thermography.MAGNITUDE.m_1:
                    this.radioButton_Magnitude_1.Checked = true;
                    break;
                case UC_Thermography.MAGNITUDE.m_1p5:
                    this.radioButton_Magnitude_1p5.Checked = true;
                    break;
                case UC_Thermography.MAGNITUDE.m_2:
                    this.radioButton_Magnitude_2.Checked = true;
                    break;
                default:
                    this.radioButton_Magnitude_1.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Only the newly checked radio acts, so one change applies the magnitude and raises the
        /// event once.
        /// </summary>
        private void radioButton_Magnitude_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((RadioButton)sender).Checked)
                {
                    this.uC_Thermography.Magnitude = this.AcceptMagnitude();

                    if (this.evChangeMagnitude != null)
                    {
                        this.evChangeMagnitude.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Returns ×1 if reading the control throws.
        /// </summary>
        public UC_Thermography.MAGNITUDE GetMagnitude()
        {
            try
            {
                return this.uC_Thermography.Magnitude;
            }
            catch (Exception ex)
            {
                this.ShowMessage(ex.Message);
            }

            return UC_Thermography.MAGNITUDE.m_1;
        }

        /// <summary>
        /// Sets the control first, then the radios. Their handler applies the same value again and
        /// raises evChangeMagnitude.
        /// </summary>
        public void SetMagnitude(UC_Thermography.MAGNITUDE magnitude)
        {
            try
            {
                this.uC_Thermography.Magnitude = magnitude;
                this.ViewMagnitude(magnitude);
            }
            catch (Exception ex)
            {
                this.ShowMessage(ex.Message);
            }
        }
    }
}
