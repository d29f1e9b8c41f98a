/*
 * Shows a modal dialog that lists the allowed serial settings, preselects the values held in the
 * given configuration, and on OK copies the chosen values into m_config before closing with
 * DialogResult.OK. The constructor fills every combo box before setting SelectedItem, because a
 * value is only selected when an equal item is already in the list. A value the lists lack, such
 * as a baud rate of 300, leaves that box empty, and OK then keeps the old value.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace DrareTix
{
    /// <summary>
    /// 通信設定ダイアログ：渡された設定を OK で書き換える
    /// </summary>
    public class FormCommSetup : Form
    {
        /// <summary>
        /// Only these rates can be chosen, since every combo box is a DropDownList.
        /// </summary>
        private static readonly int[] BAUD_RATES = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200, 230400 };

        private CommPort.COMM_PORT_CONFIGURATION m_config;

        /// <summary>
        /// The int argument has no meaning known from the callers; it is taken and not used.
        /// </summary>
        public FormCommSetup(CommPort.COMM_PORT_CONFIGURATION config, int mode)
        {
            InitializeComponent();
            m_config = config;

            foreach (int rate in BAUD_RATES) { comboBox_BaudRate.Items.Add(rate); }
            foreach (string name in Enum.GetNames(typeof(Parity))) { comboBox_Parity.Items.Add(name); }
            comboBox_DataBits.Items.Add(7);
            comboBox_DataBits.Items.Add(8);
            foreach (string name in Enum.GetNames(typeof(StopBits)))
            {
                // StopBits.None is left out, so the box offers only the remaining StopBits names.
                if (name != StopBits.None.ToString()) { comboBox_StopBits.Items.Add(name); }
            }

            comboBox_BaudRate.SelectedItem = config.BaudRate;
            comboBox_Parity.SelectedItem = config.Parity.ToString();
            comboBox_DataBits.SelectedItem = config.DataBits;
            comboBox_StopBits.SelectedItem = config.StopBits.ToString();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // 未選択の項目は元の値のまま
                if (comboBox_BaudRate.SelectedItem != null) { m_config.BaudRate = (int)comboBox_BaudRate.SelectedItem; }
                // Parity and stop bits are listed by enum name, so the name is parsed back. If an
                // exception is thrown here, its message is shown and the dialog stays open without
                // a result.
                if (comboBox_Parity.SelectedItem != null) { m_config.Parity = (Parity)Enum.Parse(typeof(Parity), (string)comboBox_Parity.SelectedItem); }
                if (comboBox_DataBits.SelectedItem != null) { m_config.DataBits = (int)comboBox_DataBits.SelectedItem; }
                if (comboBox_StopBits.SelectedItem != null) { m_config.StopBits = (StopBits)Enum.Parse(typeof(StopBits), (string)comboBox_StopBits.SelectedItem); }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private Label label_BaudRate;
        private Label label_Parity;
        private Label label_DataBits;
        private Label label_StopBits;
        private ComboBox comboBox_BaudRate;
        private ComboBox comboBox_Parity;
        private ComboBox comboBox_DataBits;
        private ComboBox comboBox_StopBits;
        private Button button_OK;
        private Button button_Cancel;

        private void InitializeComponent()
        {
            this.label_BaudRate = new Label();
            this.label_Parity = new Label();
            this.label_DataBits = new Label();
            this.label_StopBits = new Label();
            this.comboBox_BaudRate = new ComboBox();
            this.comboBox_Parity = new ComboBox();
            this.comboBox_DataBits = new ComboBox();
            this.comboBox_StopBits = new ComboBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();

            Label[] labels = { label_BaudRate, label_Parity, label_DataBits, label_StopBits };
            string[] texts = { "ボーレート", "パリティ", "データビット", "ストップビット" };
            ComboBox[] combos = { comboBox_BaudRate, comboBox_Parity, comboBox_DataBits, comboBox_StopBits };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new System.Drawing.Point(12, 15 + i * 30);
                labels[i].Text = texts[i];
                combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                combos[i].Location = new System.Drawing.Point(110, 12 + i * 30);
                combos[i].Size = new System.Drawing.Size(120, 20);
                combos[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(combos[i]);
            }
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(74, 135);
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(155, 135);
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "キャンセル";
            // 
            // FormCommSetup
            // 
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(244, 170);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "通信設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
