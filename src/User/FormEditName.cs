/*
 * Dialog that lists sensors as rows of controller channel, sensor channel and name, and copies the
 * edited names back into the caller's SensorVariable objects on OK. Open it with ShowDialog(list),
 * because that overload stores the list the OK handler writes into. Rows are matched to sensors
 * only by position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrareTix.User
{
    /// <summary>
    /// センサー名称の編集ダイアログ
    /// </summary>
    public class FormEditName : Form
    {
        private List<SensorVariable> m_sensorList;

        public FormEditName()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the sensors with their names editable; OK writes the names back into the given
        /// SensorVariables, Cancel leaves them unchanged.
        /// </summary>
        public DialogResult ShowDialog(List<SensorVariable> sensorList)
        {
            m_sensorList = sensorList;
            // Clearing keeps a reused form from appending to the rows of an earlier call.
            dataGridView_Name.Rows.Clear();
            foreach (var sensor in sensorList)
            {
                dataGridView_Name.Rows.Add(sensor.Controller.Channel, sensor.Channel, sensor.Name);
            }
            return ShowDialog();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a cell still in edit mode; without it, a name still being typed when OK
                // is pressed would be lost.
                dataGridView_Name.EndEdit();
                for (int i = 0; i < m_sensorList.Count; i++)
                {
                    // Convert.ToString turns a null cell value into an empty string, so an emptied
                    // cell gives an empty name.
                    m_sensorList[i].Name = Convert.ToString(dataGridView_Name.Rows[i].Cells[2].Value);
                }
                // Setting DialogResult closes the modal dialog; after an exception the dialog
                // stays open behind the message.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private DataGridView dataGridView_Name;
        private DataGridViewTextBoxColumn column_Controller;
        private DataGridViewTextBoxColumn column_Sensor;
        private DataGridViewTextBoxColumn column_Name;
        private Button button_OK;
        private Button button_Cancel;

        private void InitializeComponent()
        {
            this.dataGridView_Name = new DataGridView();
            this.column_Controller = new DataGridViewTextBoxColumn();
            this.column_Sensor = new DataGridViewTextBoxColumn();
            this.column_Name = new DataGridViewTextBoxColumn();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Name)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Name
            // 
            this.dataGridView_Name.AllowUserToAddRows = false;
            this.dataGridView_Name.AllowUserToDeleteRows = false;
            this.dataGridView_Name.AllowUserToResizeRows = false;
            this.dataGridView_Name.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_Name.Columns.AddRange(new DataGridViewColumn[] { this.column_Controller, this.column_Sensor, this.column_Name });
            this.dataGridView_Name.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_Name.RowHeadersVisible = false;
            this.dataGridView_Name.Size = new System.Drawing.Size(360, 260);
            this.dataGridView_Name.TabIndex = 0;
            // 
            // column_Controller
            // 
            this.column_Controller.HeaderText = "コントローラ";
            this.column_Controller.ReadOnly = true;
            this.column_Controller.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.column_Controller.Width = 80;
            // 
            // column_Sensor
            // 
            this.column_Sensor.HeaderText = "センサー";
            this.column_Sensor.ReadOnly = true;
            this.column_Sensor.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.column_Sensor.Width = 70;
            // 
            // column_Name
            // 
            this.column_Name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.column_Name.HeaderText = "名称";
            this.column_Name.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_OK.Location = new System.Drawing.Point(216, 282);
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(297, 282);
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "キャンセル";
            // 
            // FormEditName
            // 
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 317);
            this.Controls.Add(this.dataGridView_Name);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "名称編集";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Name)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
