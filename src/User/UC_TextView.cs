/*
 * User control that shows one live row per scanned sensor and a button to rename them. Assigning
 * SensorScan subscribes OnStart and OnMonitor to its events. OnStart rebuilds the rows from the
 * sensor list, and OnMonitor refreshes the row at sensor.Index. Both handlers marshal onto the UI
 * thread through Invoke. The button raises Ev_EditNameButtonClicked and then re-reads the names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrareTix.User
{
    /// <summary>
    /// データビュー：スキャン中の各センサーの値を一行ずつ表示
    /// </summary>
    public class UC_TextView : UserControl
    {
        /// <summary>
        /// Each row has five fixed columns (controller, sensor, name, max temperature, alarm)
        /// followed by NOF_AREA area columns from COL_AREA on, so Area1 is cell 5 and Area16 is
        /// cell 20.
        /// </summary>
        private const int NOF_AREA = 16;
        private const int COL_AREA = 5;

        private List<SensorVariable> m_sensorList = new List<SensorVariable>();

        public delegate void dgtEditNameButtonClicked();
        public event dgtEditNameButtonClicked Ev_EditNameButtonClicked;

        /// <summary>
        /// Each assignment adds handlers without removing earlier ones, so assigning twice would
        /// handle every event twice.
        /// </summary>
        public SensorScan SensorScan
        {
            set
            {
                value.evStart += new SensorScan.dgtStart(OnStart);
                value.evMonitor += new SensorScan.dgtMonitor(OnMonitor);
            }
        }

        public UC_TextView()
        {
            InitializeComponent();
        }

        public void UpdateControlState(bool scanning)
        {
            button_EditName.Enabled = !scanning;
        }

        private delegate void dgtOnStart(List<SensorVariable> sensorList);
        /// <summary>
        /// Scan 開始：センサー毎の行を作り直す（行番号 = sensor.Index）
        /// </summary>
        private void OnStart(List<SensorVariable> sensorList)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the raising thread until the UI thread has rebuilt the rows.
                this.Invoke(new dgtOnStart(this.OnStart), new object[] { sensorList });
                return;
            }
            try
            {
                m_sensorList = sensorList;
                dataGridView_Data.Rows.Clear();
                foreach (var sensor in sensorList)
                {
                    dataGridView_Data.Rows.Add(sensor.Controller.Channel, sensor.Channel, sensor.Name);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private delegate void dgtOnMonitor(SensorVariable sensor);
        /// <summary>
        /// 受信毎に該当センサーの行を更新（名称も読み直すので名称編集が反映される）
        /// </summary>
        private void OnMonitor(SensorVariable sensor)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new dgtOnMonitor(this.OnMonitor), new object[] { sensor });
                return;
            }
            try
            {
                // The row index equals sensor.Index because OnStart added the rows in list order;
                // an update for an index past the rows is dropped.
                if (sensor.Index >= dataGridView_Data.Rows.Count) { return; }
                DataGridViewRow row = dataGridView_Data.Rows[sensor.Index];
                row.Cells[2].Value = sensor.Name;
                row.Cells[3].Value = sensor.MaxTemp;
                row.Cells[4].Value = sensor.AlarmGlobal ? "ON" : "";
                double[] area = sensor.AreaTemperature;
                // AreaTemperature must hold at least NOF_AREA values; a shorter array throws, and
                // the error is shown in a message box.
                for (int i = 0; i < NOF_AREA; i++) { row.Cells[COL_AREA + i].Value = area[i]; }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void button_EditName_Click(object sender, EventArgs e)
        {
            try
            {
                // The event is raised synchronously, so its subscribers have returned before the
                // names are re-read below.
                Ev_EditNameButtonClicked?.Invoke();
                // 編集後の名称をすぐに表示（スキャン停止中は受信がないため）
                for (int i = 0; i < m_sensorList.Count && i < dataGridView_Data.Rows.Count; i++)
                {
                    dataGridView_Data.Rows[i].Cells[2].Value = m_sensorList[i].Name;
                }
                dataGridView_Data.AutoResizeColumns();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private DataGridView dataGridView_Data;
        private Button button_EditName;

        private void InitializeComponent()
        {
            this.dataGridView_Data = new DataGridView();
            this.button_EditName = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Data)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Data
            // 
            string[] headers = { "コントローラ", "センサー", "名称", "最高温度", "アラーム" };
            foreach (string header in headers) { this.dataGridView_Data.Columns.Add(header, header); }
            for (int i = 1; i <= NOF_AREA; i++) { this.dataGridView_Data.Columns.Add("Area" + i, "Area" + i); }
            foreach (DataGridViewColumn column in this.dataGridView_Data.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            this.dataGridView_Data.AllowUserToAddRows = false;
            this.dataGridView_Data.AllowUserToDeleteRows = false;
            this.dataGridView_Data.AllowUserToResizeRows = false;
            this.dataGridView_Data.Dock = DockStyle.Fill;
            this.dataGridView_Data.ReadOnly = true;
            this.dataGridView_Data.RowHeadersVisible = false;
            this.dataGridView_Data.TabIndex = 0;
            // 
            // button_EditName
            // 
            this.button_EditName.Dock = DockStyle.Bottom;
            this.button_EditName.Size = new System.Drawing.Size(75, 23);
            this.button_EditName.TabIndex = 1;
            this.button_EditName.Text = "名称編集";
            this.button_EditName.Click += new EventHandler(this.button_EditName_Click);
            // 
            // UC_TextView
            // 
            this.Controls.Add(this.dataGridView_Data);
            this.Controls.Add(this.button_EditName);
            this.Name = "UC_TextView";
            this.Size = new System.Drawing.Size(413, 414);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Data)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
