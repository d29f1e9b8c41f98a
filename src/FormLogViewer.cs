/*
 * Lets the user pick a controller and reads its alarm log over Modbus input registers into a list
 * view. ControllerList and SendCommand must be set before the form loads and before 取得 is pressed.
 * Load fills the combo box in ControllerList order, so SelectedIndex indexes ControllerList
 * directly. get_log first reads the entry count, then reads the entries in blocks, and any failed
 * read raises an exception that the click handler shows as a message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrareTix
{
    /// <summary>
    /// コントローラのアラームログを読み出して一覧表示します。
    /// </summary>
    public class FormLogViewer : Form
    {
        /// <summary>Input register with the number of entries held.</summary>
        private const int REG_COUNT = 6000;
        /// <summary>Entry k starts at 6001 + 8k: year, month, day, hour, minute, second, channel, temperature.</summary>
        private const int REG_ENTRY = 6001;
        private const int ENTRY_REGS = 8;
        /// <summary>15 entries are 120 registers, within the 125 of one read.</summary>
        private const int ENTRIES_PER_READ = 15;

        public FormLogViewer()
        {
            InitializeComponent();
        }

        public List<ControllerVariable> ControllerList { private get; set; }

        public SendCommand_modbus SendCommand { private get; set; }

        private void FormLogViewer_Load(object sender, EventArgs e)
        {
            if (ControllerList != null)
            {
                foreach (ControllerVariable controller in ControllerList)
                {
                    comboBox_Controller.Items.Add(string.Format("コントローラ[{0}]", controller.Channel.ToString()));
                }
                if (comboBox_Controller.Items.Count > 0)
                {
                    comboBox_Controller.SelectedIndex = 0;
                }
            }
        }

        private void get_log()
        {
            // Cleared first, so after a failure the list holds nothing from an earlier fetch.
            listView_Log.Items.Clear();

            // Throws when nothing is selected.
            int address = ControllerList[comboBox_Controller.SelectedIndex].Address;

            int[] count;
            if (!SendCommand.GetInputRegisters(address, REG_COUNT, 1, out count, false))
            {
                throw new Exception("通信エラー");
            }

            // Reads in blocks of up to 15 entries: with a count of 32, blocks start at registers
            // 6001, 6121 and 6241 with 120, 120 and 16 registers. A count of zero reads nothing
            // and leaves the list empty.
            for (int k = 0; k < count[0]; k += ENTRIES_PER_READ)
            {
                int n = Math.Min(ENTRIES_PER_READ, count[0] - k);
                int[] d;
                if (!SendCommand.GetInputRegisters(address, REG_ENTRY + k * ENTRY_REGS, n * ENTRY_REGS, out d, false))
                {
                    // Rows from blocks already read stay in the list when a later block fails.
                    throw new Exception("通信エラー");
                }
                for (int i = 0; i < n; i++)
                {
                    int o = i * ENTRY_REGS;
                    // Each entry's fields sit at offsets 0 to 7 of its 8-register group, and a raw
                    // temperature of 253 shows as 25.3.
                    ListViewItem item = new ListViewItem(string.Format("{0:0000}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}",
                        d[o], d[o + 1], d[o + 2], d[o + 3], d[o + 4], d[o + 5]));
                    item.SubItems.Add(d[o + 6].ToString());
                    // 0.1℃単位
                    item.SubItems.Add(((double)d[o + 7] / 10).ToString("0.0"));
                    listView_Log.Items.Add(item);
                }
            }
        }

        private void button_Get_Click(object sender, EventArgs e)
        {
            try
            {
                get_log();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void InitializeComponent()
        {
            this.comboBox_Controller = new ComboBox();
            this.button_Get = new Button();
            this.listView_Log = new ListView();
            this.columnHeader_Time = new ColumnHeader();
            this.columnHeader_Sensor = new ColumnHeader();
            this.columnHeader_Temp = new ColumnHeader();
            this.SuspendLayout();
            // 
            // comboBox_Controller
            // 
            this.comboBox_Controller.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Controller.Location = new System.Drawing.Point(12, 12);
            this.comboBox_Controller.Name = "comboBox_Controller";
            this.comboBox_Controller.Size = new System.Drawing.Size(202, 20);
            this.comboBox_Controller.TabIndex = 0;
            // 
            // button_Get
            // 
            this.button_Get.Location = new System.Drawing.Point(220, 10);
            this.button_Get.Name = "button_Get";
            this.button_Get.Size = new System.Drawing.Size(75, 23);
            this.button_Get.TabIndex = 1;
            this.button_Get.Text = "取得";
            this.button_Get.UseVisualStyleBackColor = true;
            this.button_Get.Click += new EventHandler(this.button_Get_Click);
            // 
            // listView_Log
            // 
            this.columnHeader_Time.Text = "日時";
            this.columnHeader_Time.Width = 150;
            this.columnHeader_Sensor.Text = "センサー";
            this.columnHeader_Sensor.Width = 70;
            this.columnHeader_Temp.Text = "温度";
            this.columnHeader_Temp.TextAlign = HorizontalAlignment.Right;
            this.columnHeader_Temp.Width = 80;
            this.listView_Log.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView_Log.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader_Time, this.columnHeader_Sensor, this.columnHeader_Temp });
            this.listView_Log.FullRowSelect = true;
            this.listView_Log.GridLines = true;
            this.listView_Log.Location = new System.Drawing.Point(12, 40);
            this.listView_Log.Name = "listView_Log";
            this.listView_Log.Size = new System.Drawing.Size(330, 300);
            this.listView_Log.TabIndex = 2;
            this.listView_Log.View = View.Details;
            // 
            // FormLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 352);
            this.Controls.Add(this.comboBox_Controller);
            this.Controls.Add(this.button_Get);
            this.Controls.Add(this.listView_Log);
            this.Name = "FormLogViewer";
            this.Text = "ログ取得";
            this.Load += new EventHandler(this.FormLogViewer_Load);
            this.ResumeLayout(false);
        }

        private ComboBox comboBox_Controller;
        private Button button_Get;
        private ListView listView_Log;
        private ColumnHeader columnHeader_Time;
        private ColumnHeader columnHeader_Sensor;
        private ColumnHeader columnHeader_Temp;
    }
}
