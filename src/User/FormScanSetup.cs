/*
 * Dialog that edits the list of controller addresses and the scan interval: the constructor fills
 * one grid row per controller plus the current interval, and OK validates both before publishing
 * them. AddressList and Interval are assigned only when every check passes, so callers read them
 * only after a DialogResult of OK. After Cancel they keep their defaults, null and 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrareTix.User
{
    /// <summary>
    /// スキャン設定ダイアログ：コントローラアドレスの一覧とスキャン間隔
    /// </summary>
    public class FormScanSetup : Form
    {
        public List<int> AddressList { get; private set; }
        public int Interval { get; private set; }

        public FormScanSetup(List<ControllerVariable> controllerList, int interval)
        {
            InitializeComponent();
            foreach (var controller in controllerList)
            {
                dataGridView_Address.Rows.Add(controller.Address.ToString());
            }
            textBox_Interval.Text = interval.ToString();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // Every row (the empty new-row excepted) must hold an address 1..247, and the
                // interval a positive number; otherwise the dialog stays open.
                var list = new List<int>();
                foreach (DataGridViewRow row in dataGridView_Address.Rows)
                {
                    if (row.IsNewRow) { continue; }
                    int address;
                    // A cleared cell converts to an empty string and fails TryParse, as 0 or 248
                    // fail the range test; the message counts rows from 1 through Index + 1.
                    if (!int.TryParse(Convert.ToString(row.Cells[0].Value), out address) || address < 1 || address > 247)
                    {
                        MessageBox.Show(String.Format("{0}行目のアドレスが不正です。(1～247)", row.Index + 1));
                        return;
                    }
                    // Duplicate addresses are kept as typed, in grid order.
                    list.Add(address);
                }
                int interval;
                if (!int.TryParse(textBox_Interval.Text, out interval) || interval <= 0)
                {
                    MessageBox.Show("スキャン間隔が不正です。(1以上のms)");
                    return;
                }
                // Both values are assigned together, only after every row and the interval have
                // passed.
                AddressList = list;
                Interval = interval;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private DataGridView dataGridView_Address;
        private DataGridViewTextBoxColumn column_Address;
        private Label label_Interval;
        private TextBox textBox_Interval;
        private Button button_OK;
        private Button button_Cancel;

        private void InitializeComponent()
        {
            this.dataGridView_Address = new DataGridView();
            this.column_Address = new DataGridViewTextBoxColumn();
            this.label_Interval = new Label();
            this.textBox_Interval = new TextBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Address)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Address
            // 
            this.dataGridView_Address.AllowUserToAddRows = true;
            this.dataGridView_Address.AllowUserToDeleteRows = true;
            this.dataGridView_Address.AllowUserToResizeRows = false;
            this.dataGridView_Address.Columns.Add(this.column_Address);
            this.dataGridView_Address.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_Address.Size = new System.Drawing.Size(220, 200);
            this.dataGridView_Address.TabIndex = 0;
            // 
            // column_Address
            // 
            this.column_Address.HeaderText = "アドレス";
            this.column_Address.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.column_Address.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // label_Interval
            // 
            this.label_Interval.AutoSize = true;
            this.label_Interval.Location = new System.Drawing.Point(12, 225);
            this.label_Interval.Text = "スキャン間隔(ms)";
            // 
            // textBox_Interval
            // 
            this.textBox_Interval.Location = new System.Drawing.Point(132, 222);
            this.textBox_Interval.Size = new System.Drawing.Size(100, 19);
            this.textBox_Interval.TabIndex = 1;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(76, 255);
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(157, 255);
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "キャンセル";
            // 
            // FormScanSetup
            // 
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(244, 290);
            this.Controls.Add(this.dataGridView_Address);
            this.Controls.Add(this.label_Interval);
            this.Controls.Add(this.textBox_Interval);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "スキャン設定";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Address)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
