namespace DrareTix
{
    partial class UserControlMonitor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBoxCh0 = new System.Windows.Forms.TextBox();
            this.textBoxCh2 = new System.Windows.Forms.TextBox();
            this.textBoxCh1 = new System.Windows.Forms.TextBox();
            this.textBoxCh3 = new System.Windows.Forms.TextBox();
            this.textBox_Alarm = new System.Windows.Forms.TextBox();
            this.button_AlarmClear = new System.Windows.Forms.Button();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox_SensorDirect = new System.Windows.Forms.CheckBox();
            this.uC_Thermography = new DrareTix.UC_Thermography();
            this.comboBox_Mode = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxCh0
            // 
            this.textBoxCh0.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel.SetColumnSpan(this.textBoxCh0, 2);
            this.textBoxCh0.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxCh0.ForeColor = System.Drawing.Color.Red;
            this.textBoxCh0.Location = new System.Drawing.Point(3, 3);
            this.textBoxCh0.Name = "textBoxCh0";
            this.textBoxCh0.ReadOnly = true;
            this.textBoxCh0.Size = new System.Drawing.Size(250, 31);
            this.textBoxCh0.TabIndex = 0;
            this.textBoxCh0.TabStop = false;
            this.textBoxCh0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxCh2
            // 
            this.textBoxCh2.BackColor = System.Drawing.Color.Black;
            this.textBoxCh2.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxCh2.ForeColor = System.Drawing.Color.Red;
            this.textBoxCh2.Location = new System.Drawing.Point(276, 4);
            this.textBoxCh2.Name = "textBoxCh2";
            this.textBoxCh2.ReadOnly = true;
            this.textBoxCh2.Size = new System.Drawing.Size(266, 31);
            this.textBoxCh2.TabIndex = 0;
            this.textBoxCh2.TabStop = false;
            this.textBoxCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxCh1
            // 
            this.textBoxCh1.BackColor = System.Drawing.Color.Black;
            this.textBoxCh1.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxCh1.ForeColor = System.Drawing.Color.Red;
            this.textBoxCh1.Location = new System.Drawing.Point(276, 78);
            this.textBoxCh1.Name = "textBoxCh1";
            this.textBoxCh1.ReadOnly = true;
            this.textBoxCh1.Size = new System.Drawing.Size(266, 31);
            this.textBoxCh1.TabIndex = 0;
            this.textBoxCh1.TabStop = false;
            this.textBoxCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxCh3
            // 
            this.textBoxCh3.BackColor = System.Drawing.Color.Black;
            this.textBoxCh3.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxCh3.ForeColor = System.Drawing.Color.Red;
            this.textBoxCh3.Location = new System.Drawing.Point(276, 41);
            this.textBoxCh3.Name = "textBoxCh3";
            this.textBoxCh3.ReadOnly = true;
            this.textBoxCh3.Size = new System.Drawing.Size(266, 31);
            this.textBoxCh3.TabIndex = 0;
            this.textBoxCh3.TabStop = false;
            this.textBoxCh3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Alarm
            // 
            this.textBox_Alarm.BackColor = System.Drawing.Color.Black;
            this.textBox_Alarm.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_Alarm.ForeColor = System.Drawing.Color.Red;
            this.textBox_Alarm.Location = new System.Drawing.Point(201, 40);
            this.textBox_Alarm.Name = "textBox_Alarm";
            this.textBox_Alarm.ReadOnly = true;
            this.textBox_Alarm.Size = new System.Drawing.Size(117, 31);
            this.textBox_Alarm.TabIndex = 0;
            this.textBox_Alarm.TabStop = false;
            this.textBox_Alarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_AlarmClear
            // 
            this.button_AlarmClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.button_AlarmClear.Location = new System.Drawing.Point(224, 77);
            this.button_AlarmClear.Name = "button_AlarmClear";
            this.button_AlarmClear.Size = new System.Drawing.Size(75, 23);
            this.button_AlarmClear.TabIndex = 2;
            this.button_AlarmClear.Text = "Clear";
            this.button_AlarmClear.UseVisualStyleBackColor = true;
            this.button_AlarmClear.Click += new System.EventHandler(this.button_AlarmClear_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.Controls.Add(this.checkBox_SensorDirect, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.textBoxCh0, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.button_AlarmClear, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.textBox_Alarm, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.uC_Thermography, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.comboBox_Mode, 1, 4);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 7;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(341, 264);
            this.tableLayoutPanel.TabIndex = 3;
            // 
            // checkBox_SensorDirect
            // 
            this.checkBox_SensorDirect.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.checkBox_SensorDirect, 2);
            this.checkBox_SensorDirect.Location = new System.Drawing.Point(201, 238);
            this.checkBox_SensorDirect.Name = "checkBox_SensorDirect";
            this.checkBox_SensorDirect.Size = new System.Drawing.Size(92, 16);
            this.checkBox_SensorDirect.TabIndex = 9;
            this.checkBox_SensorDirect.Text = "Sensor direct";
            this.checkBox_SensorDirect.UseVisualStyleBackColor = true;
            // 
            // uC_Thermography
            // 
            this.uC_Thermography.Location = new System.Drawing.Point(3, 40);
            this.uC_Thermography.Name = "uC_Thermography";
            this.tableLayoutPanel.SetRowSpan(this.uC_Thermography, 4);
            this.uC_Thermography.Size = new System.Drawing.Size(192, 192);
            this.uC_Thermography.TabIndex = 1;
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.FormattingEnabled = true;
            this.comboBox_Mode.Items.AddRange(new object[] {
            "32x32 normal",
            "16x16 fast"});
            this.comboBox_Mode.Location = new System.Drawing.Point(201, 212);
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Mode.TabIndex = 8;
            this.comboBox_Mode.Text = "32x32 normal";
            // 
            // UserControlMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.textBoxCh3);
            this.Controls.Add(this.textBoxCh1);
            this.Controls.Add(this.textBoxCh2);
            this.Name = "UserControlMonitor";
            this.Size = new System.Drawing.Size(341, 264);
            this.Load += new System.EventHandler(this.UserControlMonitor_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox textBoxCh0;
        private System.Windows.Forms.TextBox textBoxCh2;
        private System.Windows.Forms.TextBox textBoxCh1;
        private System.Windows.Forms.TextBox textBoxCh3;
        private UC_Thermography uC_Thermography;
        private System.Windows.Forms.TextBox textBox_Alarm;
        private System.Windows.Forms.Button button_AlarmClear;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.ComboBox comboBox_Mode;
        private System.Windows.Forms.CheckBox checkBox_SensorDirect;
    }
}
