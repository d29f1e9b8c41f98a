namespace DrareTix
{
    partial class FormDeviceSetup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeviceSetup));
            this.button_OK = new System.Windows.Forms.Button();
            this.tableLayoutPanel_Controller = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_GetParam = new System.Windows.Forms.Button();
            this.button_SetParam = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_Controller = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_NofSensor = new System.Windows.Forms.ComboBox();
            this.comboBox_Mode = new System.Windows.Forms.ComboBox();
            this.comboBox_AlarmClear = new System.Windows.Forms.ComboBox();
            this.button_EraseController = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_Backlight = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel_sensor = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_Epsilon = new System.Windows.Forms.TextBox();
            this.textBox_Gain = new System.Windows.Forms.TextBox();
            this.textBox_Offset = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.button_GetSensor = new System.Windows.Forms.Button();
            this.button_SetSensor = new System.Windows.Forms.Button();
            this.comboBox_Sensor = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button_EraseSensor = new System.Windows.Forms.Button();
            this.uC_AlarmThresh = new DrareTix.UC_AlarmThresh();
            this.tableLayoutPanel_Controller.SuspendLayout();
            this.tableLayoutPanel_sensor.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(511, 376);
            this.button_OK.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "閉じる";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // tableLayoutPanel_Controller
            // 
            this.tableLayoutPanel_Controller.AutoSize = true;
            this.tableLayoutPanel_Controller.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_Controller.ColumnCount = 4;
            this.tableLayoutPanel_Controller.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Controller.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Controller.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Controller.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Controller.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel_Controller.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel_Controller.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel_Controller.Controls.Add(this.button_GetParam, 1, 6);
            this.tableLayoutPanel_Controller.Controls.Add(this.button_SetParam, 2, 6);
            this.tableLayoutPanel_Controller.Controls.Add(this.label6, 0, 4);
            this.tableLayoutPanel_Controller.Controls.Add(this.comboBox_Controller, 1, 1);
            this.tableLayoutPanel_Controller.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel_Controller.Controls.Add(this.comboBox_NofSensor, 1, 2);
            this.tableLayoutPanel_Controller.Controls.Add(this.comboBox_Mode, 1, 3);
            this.tableLayoutPanel_Controller.Controls.Add(this.comboBox_AlarmClear, 1, 4);
            this.tableLayoutPanel_Controller.Controls.Add(this.button_EraseController, 0, 6);
            this.tableLayoutPanel_Controller.Controls.Add(this.label11, 0, 5);
            this.tableLayoutPanel_Controller.Controls.Add(this.comboBox_Backlight, 1, 5);
            this.tableLayoutPanel_Controller.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel_Controller.Name = "tableLayoutPanel_Controller";
            this.tableLayoutPanel_Controller.RowCount = 9;
            this.tableLayoutPanel_Controller.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Controller.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Controller.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Controller.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Controller.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Controller.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Controller.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Controller.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Controller.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Controller.Size = new System.Drawing.Size(296, 173);
            this.tableLayoutPanel_Controller.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel_Controller.SetColumnSpan(this.label4, 3);
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(290, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "コントローラ設定";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(3, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "センサーの数";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "スキャンモード";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_GetParam
            // 
            this.button_GetParam.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_GetParam.Location = new System.Drawing.Point(137, 147);
            this.button_GetParam.Name = "button_GetParam";
            this.button_GetParam.Size = new System.Drawing.Size(75, 23);
            this.button_GetParam.TabIndex = 12;
            this.button_GetParam.Text = "取得";
            this.button_GetParam.UseVisualStyleBackColor = true;
            this.button_GetParam.Click += new System.EventHandler(this.button_GetParam_Click);
            // 
            // button_SetParam
            // 
            this.button_SetParam.Location = new System.Drawing.Point(218, 147);
            this.button_SetParam.Name = "button_SetParam";
            this.button_SetParam.Size = new System.Drawing.Size(75, 23);
            this.button_SetParam.TabIndex = 13;
            this.button_SetParam.Text = "設定";
            this.button_SetParam.UseVisualStyleBackColor = true;
            this.button_SetParam.Click += new System.EventHandler(this.button_SetParam_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "アラームモード";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_Controller
            // 
            this.tableLayoutPanel_Controller.SetColumnSpan(this.comboBox_Controller, 2);
            this.comboBox_Controller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Controller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Controller.FormattingEnabled = true;
            this.comboBox_Controller.Location = new System.Drawing.Point(91, 17);
            this.comboBox_Controller.Name = "comboBox_Controller";
            this.comboBox_Controller.Size = new System.Drawing.Size(202, 20);
            this.comboBox_Controller.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(3, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "チャンネル";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_NofSensor
            // 
            this.comboBox_NofSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NofSensor.FormattingEnabled = true;
            this.comboBox_NofSensor.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.comboBox_NofSensor.Location = new System.Drawing.Point(91, 43);
            this.comboBox_NofSensor.Name = "comboBox_NofSensor";
            this.comboBox_NofSensor.Size = new System.Drawing.Size(121, 20);
            this.comboBox_NofSensor.TabIndex = 4;
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Mode.FormattingEnabled = true;
            this.comboBox_Mode.Items.AddRange(new object[] {
            "通常(32x32)",
            "高速(16x16)"});
            this.comboBox_Mode.Location = new System.Drawing.Point(91, 69);
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Mode.TabIndex = 6;
            // 
            // comboBox_AlarmClear
            // 
            this.comboBox_AlarmClear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AlarmClear.FormattingEnabled = true;
            this.comboBox_AlarmClear.Items.AddRange(new object[] {
            "出さない",
            "自動解除",
            "解除まで保持"});
            this.comboBox_AlarmClear.Location = new System.Drawing.Point(91, 95);
            this.comboBox_AlarmClear.Name = "comboBox_AlarmClear";
            this.comboBox_AlarmClear.Size = new System.Drawing.Size(121, 20);
            this.comboBox_AlarmClear.TabIndex = 10;
            // 
            // button_EraseController
            // 
            this.button_EraseController.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_EraseController.Location = new System.Drawing.Point(10, 147);
            this.button_EraseController.Name = "button_EraseController";
            this.button_EraseController.Size = new System.Drawing.Size(75, 23);
            this.button_EraseController.TabIndex = 11;
            this.button_EraseController.Text = "初期化";
            this.button_EraseController.UseVisualStyleBackColor = true;
            this.button_EraseController.Click += new System.EventHandler(this.button_EraseController_Click);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 125);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 12);
            this.label11.TabIndex = 9;
            this.label11.Text = "LCDバックライト";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_Backlight
            // 
            this.comboBox_Backlight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Backlight.FormattingEnabled = true;
            this.comboBox_Backlight.Items.AddRange(new object[] {
            "点灯維持",
            "自動消灯"});
            this.comboBox_Backlight.Location = new System.Drawing.Point(91, 121);
            this.comboBox_Backlight.Name = "comboBox_Backlight";
            this.comboBox_Backlight.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Backlight.TabIndex = 10;
            // 
            // tableLayoutPanel_sensor
            // 
            this.tableLayoutPanel_sensor.AutoSize = true;
            this.tableLayoutPanel_sensor.ColumnCount = 4;
            this.tableLayoutPanel_sensor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_sensor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_sensor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_sensor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_sensor.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel_sensor.Controls.Add(this.textBox_Epsilon, 1, 2);
            this.tableLayoutPanel_sensor.Controls.Add(this.textBox_Gain, 1, 3);
            this.tableLayoutPanel_sensor.Controls.Add(this.textBox_Offset, 1, 4);
            this.tableLayoutPanel_sensor.Controls.Add(this.label8, 0, 2);
            this.tableLayoutPanel_sensor.Controls.Add(this.label9, 0, 3);
            this.tableLayoutPanel_sensor.Controls.Add(this.label10, 0, 4);
            this.tableLayoutPanel_sensor.Controls.Add(this.button_GetSensor, 1, 6);
            this.tableLayoutPanel_sensor.Controls.Add(this.button_SetSensor, 2, 6);
            this.tableLayoutPanel_sensor.Controls.Add(this.comboBox_Sensor, 1, 1);
            this.tableLayoutPanel_sensor.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel_sensor.Controls.Add(this.button_EraseSensor, 0, 6);
            this.tableLayoutPanel_sensor.Location = new System.Drawing.Point(314, 12);
            this.tableLayoutPanel_sensor.Name = "tableLayoutPanel_sensor";
            this.tableLayoutPanel_sensor.RowCount = 10;
            this.tableLayoutPanel_sensor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_sensor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_sensor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_sensor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_sensor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_sensor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel_sensor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_sensor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_sensor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_sensor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_sensor.Size = new System.Drawing.Size(296, 169);
            this.tableLayoutPanel_sensor.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel_sensor.SetColumnSpan(this.label7, 3);
            this.label7.Location = new System.Drawing.Point(3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(269, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "センサー設定";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_Epsilon
            // 
            this.textBox_Epsilon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Epsilon.Location = new System.Drawing.Point(91, 43);
            this.textBox_Epsilon.Name = "textBox_Epsilon";
            this.textBox_Epsilon.Size = new System.Drawing.Size(100, 19);
            this.textBox_Epsilon.TabIndex = 4;
            // 
            // textBox_Gain
            // 
            this.textBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Gain.Location = new System.Drawing.Point(91, 68);
            this.textBox_Gain.Name = "textBox_Gain";
            this.textBox_Gain.Size = new System.Drawing.Size(100, 19);
            this.textBox_Gain.TabIndex = 6;
            // 
            // textBox_Offset
            // 
            this.textBox_Offset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Offset.Location = new System.Drawing.Point(91, 93);
            this.textBox_Offset.Name = "textBox_Offset";
            this.textBox_Offset.Size = new System.Drawing.Size(100, 19);
            this.textBox_Offset.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(3, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "放射率";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 12);
            this.label9.TabIndex = 5;
            this.label9.Text = "ゲイン";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 12);
            this.label10.TabIndex = 7;
            this.label10.Text = "オフセット";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_GetSensor
            // 
            this.button_GetSensor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_GetSensor.Location = new System.Drawing.Point(116, 131);
            this.button_GetSensor.Name = "button_GetSensor";
            this.button_GetSensor.Size = new System.Drawing.Size(75, 23);
            this.button_GetSensor.TabIndex = 10;
            this.button_GetSensor.Text = "取得";
            this.button_GetSensor.UseVisualStyleBackColor = true;
            this.button_GetSensor.Click += new System.EventHandler(this.button_GetSensor_Click);
            // 
            // button_SetSensor
            // 
            this.button_SetSensor.Location = new System.Drawing.Point(197, 131);
            this.button_SetSensor.Name = "button_SetSensor";
            this.button_SetSensor.Size = new System.Drawing.Size(75, 23);
            this.button_SetSensor.TabIndex = 11;
            this.button_SetSensor.Text = "設定";
            this.button_SetSensor.UseVisualStyleBackColor = true;
            this.button_SetSensor.Click += new System.EventHandler(this.button_SetSensor_Click);
            // 
            // comboBox_Sensor
            // 
            this.tableLayoutPanel_sensor.SetColumnSpan(this.comboBox_Sensor, 2);
            this.comboBox_Sensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Sensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Sensor.FormattingEnabled = true;
            this.comboBox_Sensor.Location = new System.Drawing.Point(91, 17);
            this.comboBox_Sensor.Name = "comboBox_Sensor";
            this.comboBox_Sensor.Size = new System.Drawing.Size(181, 20);
            this.comboBox_Sensor.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Location = new System.Drawing.Point(3, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "チャンネル";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_EraseSensor
            // 
            this.button_EraseSensor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_EraseSensor.Location = new System.Drawing.Point(10, 131);
            this.button_EraseSensor.Name = "button_EraseSensor";
            this.button_EraseSensor.Size = new System.Drawing.Size(75, 23);
            this.button_EraseSensor.TabIndex = 9;
            this.button_EraseSensor.Text = "初期化";
            this.button_EraseSensor.UseVisualStyleBackColor = true;
            this.button_EraseSensor.Click += new System.EventHandler(this.button_EraseSensor_Click);
            // 
            // uC_AlarmThresh
            // 
            this.uC_AlarmThresh.Location = new System.Drawing.Point(12, 194);
            this.uC_AlarmThresh.Name = "uC_AlarmThresh";
            this.uC_AlarmThresh.Size = new System.Drawing.Size(300, 250);
            this.uC_AlarmThresh.TabIndex = 2;
            // 
            // FormDeviceSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 420);
            this.Controls.Add(this.uC_AlarmThresh);
            this.Controls.Add(this.tableLayoutPanel_sensor);
            this.Controls.Add(this.tableLayoutPanel_Controller);
            this.Controls.Add(this.button_OK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDeviceSetup";
            this.Text = "デバイス設定";
            this.Load += new System.EventHandler(this.FormControllerSetup_Load);
            this.tableLayoutPanel_Controller.ResumeLayout(false);
            this.tableLayoutPanel_Controller.PerformLayout();
            this.tableLayoutPanel_sensor.ResumeLayout(false);
            this.tableLayoutPanel_sensor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Controller;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_GetParam;
        private System.Windows.Forms.Button button_SetParam;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_Controller;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_sensor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_Epsilon;
        private System.Windows.Forms.TextBox textBox_Gain;
        private System.Windows.Forms.TextBox textBox_Offset;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button_GetSensor;
        private System.Windows.Forms.Button button_SetSensor;
        private System.Windows.Forms.ComboBox comboBox_Sensor;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox_NofSensor;
        private System.Windows.Forms.ComboBox comboBox_Mode;
        private System.Windows.Forms.ComboBox comboBox_AlarmClear;
        private UC_AlarmThresh uC_AlarmThresh;
        private System.Windows.Forms.Button button_EraseController;
        private System.Windows.Forms.Button button_EraseSensor;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBox_Backlight;
    }
}
