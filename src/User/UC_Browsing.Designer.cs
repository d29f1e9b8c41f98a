namespace DrareTix.User
{
    partial class UC_Browsing
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel_Browsing = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_Thermography = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_MaxTemp = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Alarm = new System.Windows.Forms.TextBox();
            this.uC_Thermography = new DrareTix.UC_Thermography();
            this.tableLayoutPanel_CursolTemp = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_CursolTemp = new System.Windows.Forms.TextBox();
            this.label_CursolPosition = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_ContSens = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_SensCh = new System.Windows.Forms.TextBox();
            this.textBox_ContCh = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_Rt_0 = new System.Windows.Forms.RadioButton();
            this.radioButton_Rt_90 = new System.Windows.Forms.RadioButton();
            this.radioButton_Rt_180 = new System.Windows.Forms.RadioButton();
            this.radioButton_Rt_270 = new System.Windows.Forms.RadioButton();
            this.checkBox_Mirror = new System.Windows.Forms.CheckBox();
            this.textBox_SensName = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel_Control = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_SaveState = new System.Windows.Forms.TextBox();
            this.textBox_Folder = new System.Windows.Forms.TextBox();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.button_DataSave = new System.Windows.Forms.Button();
            this.button_SaveSettings = new System.Windows.Forms.Button();
            this.tableLayoutPanel_Mode = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_ScanState = new System.Windows.Forms.TextBox();
            this.button_StartStop = new System.Windows.Forms.Button();
            this.radioButton_MaxTemp = new System.Windows.Forms.RadioButton();
            this.radioButton_Scan = new System.Windows.Forms.RadioButton();
            this.radioButton_Fix = new System.Windows.Forms.RadioButton();
            this.comboBox_Channel = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel_GraphScaling = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDown_Lower = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Upper = new System.Windows.Forms.NumericUpDown();
            this.uC_ThermoScale = new DrareTix.User.UC_ThermoScale();
            this.radioButton_Magnitude_1 = new System.Windows.Forms.RadioButton();
            this.radioButton_Magnitude_1p5 = new System.Windows.Forms.RadioButton();
            this.radioButton_Magnitude_2 = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel_Browsing.SuspendLayout();
            this.tableLayoutPanel_Thermography.SuspendLayout();
            this.tableLayoutPanel_CursolTemp.SuspendLayout();
            this.tableLayoutPanel_ContSens.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel_Control.SuspendLayout();
            this.tableLayoutPanel_Mode.SuspendLayout();
            this.tableLayoutPanel_GraphScaling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Lower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Upper)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Browsing
            // 
            this.tableLayoutPanel_Browsing.ColumnCount = 2;
            this.tableLayoutPanel_Browsing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Browsing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Browsing.Controls.Add(this.tableLayoutPanel_Thermography, 0, 0);
            this.tableLayoutPanel_Browsing.Controls.Add(this.tableLayoutPanel_Control, 0, 3);
            this.tableLayoutPanel_Browsing.Controls.Add(this.tableLayoutPanel_Mode, 0, 1);
            this.tableLayoutPanel_Browsing.Controls.Add(this.tableLayoutPanel_GraphScaling, 0, 2);
            this.tableLayoutPanel_Browsing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Browsing.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Browsing.Name = "tableLayoutPanel_Browsing";
            this.tableLayoutPanel_Browsing.RowCount = 7;
            this.tableLayoutPanel_Browsing.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Browsing.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Browsing.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Browsing.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Browsing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Browsing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Browsing.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Browsing.Size = new System.Drawing.Size(800, 600);
            this.tableLayoutPanel_Browsing.TabIndex = 1;
            // 
            // tableLayoutPanel_Thermography
            // 
            this.tableLayoutPanel_Thermography.AutoSize = true;
            this.tableLayoutPanel_Thermography.ColumnCount = 5;
            this.tableLayoutPanel_Thermography.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Thermography.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Thermography.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Thermography.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Thermography.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Thermography.Controls.Add(this.textBox_MaxTemp, 1, 1);
            this.tableLayoutPanel_Thermography.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel_Thermography.Controls.Add(this.label2, 2, 1);
            this.tableLayoutPanel_Thermography.Controls.Add(this.label8, 1, 7);
            this.tableLayoutPanel_Thermography.Controls.Add(this.label3, 1, 2);
            this.tableLayoutPanel_Thermography.Controls.Add(this.textBox_Alarm, 1, 3);
            this.tableLayoutPanel_Thermography.Controls.Add(this.uC_Thermography, 0, 0);
            this.tableLayoutPanel_Thermography.Controls.Add(this.tableLayoutPanel_CursolTemp, 1, 5);
            this.tableLayoutPanel_Thermography.Controls.Add(this.label4, 2, 5);
            this.tableLayoutPanel_Thermography.Controls.Add(this.label5, 1, 4);
            this.tableLayoutPanel_Thermography.Controls.Add(this.tableLayoutPanel_ContSens, 1, 6);
            this.tableLayoutPanel_Thermography.Controls.Add(this.flowLayoutPanel1, 1, 10);
            this.tableLayoutPanel_Thermography.Controls.Add(this.checkBox_Mirror, 1, 11);
            this.tableLayoutPanel_Thermography.Controls.Add(this.textBox_SensName, 1, 8);
            this.tableLayoutPanel_Thermography.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Thermography.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_Thermography.Name = "tableLayoutPanel_Thermography";
            this.tableLayoutPanel_Thermography.RowCount = 13;
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Thermography.Size = new System.Drawing.Size(794, 394);
            this.tableLayoutPanel_Thermography.TabIndex = 0;
            // 
            // textBox_MaxTemp
            // 
            this.textBox_MaxTemp.BackColor = System.Drawing.Color.Black;
            this.textBox_MaxTemp.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_MaxTemp.ForeColor = System.Drawing.Color.Red;
            this.textBox_MaxTemp.Location = new System.Drawing.Point(392, 21);
            this.textBox_MaxTemp.Name = "textBox_MaxTemp";
            this.textBox_MaxTemp.ReadOnly = true;
            this.textBox_MaxTemp.Size = new System.Drawing.Size(130, 31);
            this.textBox_MaxTemp.TabIndex = 2;
            this.textBox_MaxTemp.TabStop = false;
            this.textBox_MaxTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(392, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "最高温度";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(529, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "℃";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(392, 224);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(131, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "センサー名称";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(392, 61);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(131, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "アラーム";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_Alarm
            // 
            this.textBox_Alarm.BackColor = System.Drawing.Color.Black;
            this.textBox_Alarm.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_Alarm.ForeColor = System.Drawing.Color.Green;
            this.textBox_Alarm.Location = new System.Drawing.Point(392, 76);
            this.textBox_Alarm.Name = "textBox_Alarm";
            this.textBox_Alarm.ReadOnly = true;
            this.textBox_Alarm.Size = new System.Drawing.Size(130, 31);
            this.textBox_Alarm.TabIndex = 5;
            this.textBox_Alarm.TabStop = false;
            this.textBox_Alarm.Text = "なし";
            this.textBox_Alarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // uC_Thermography
            // 
            this.uC_Thermography.Cursor = System.Windows.Forms.Cursors.Cross;
            this.uC_Thermography.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Thermography.Location = new System.Drawing.Point(3, 3);
            this.uC_Thermography.Magnitude = DrareTix.UC_Thermography.MAGNITUDE.m_1;
            this.uC_Thermography.Name = "uC_Thermography";
            this.tableLayoutPanel_Thermography.SetRowSpan(this.uC_Thermography, 13);
            this.uC_Thermography.Size = new System.Drawing.Size(383, 388);
            this.uC_Thermography.TabIndex = 0;
            this.uC_Thermography.TabStop = false;
            // 
            // tableLayoutPanel_CursolTemp
            // 
            this.tableLayoutPanel_CursolTemp.AutoSize = true;
            this.tableLayoutPanel_CursolTemp.ColumnCount = 2;
            this.tableLayoutPanel_CursolTemp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_CursolTemp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_CursolTemp.Controls.Add(this.textBox_CursolTemp, 1, 0);
            this.tableLayoutPanel_CursolTemp.Controls.Add(this.label_CursolPosition, 0, 0);
            this.tableLayoutPanel_CursolTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_CursolTemp.Location = new System.Drawing.Point(389, 128);
            this.tableLayoutPanel_CursolTemp.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_CursolTemp.Name = "tableLayoutPanel_CursolTemp";
            this.tableLayoutPanel_CursolTemp.RowCount = 1;
            this.tableLayoutPanel_CursolTemp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_CursolTemp.Size = new System.Drawing.Size(137, 37);
            this.tableLayoutPanel_CursolTemp.TabIndex = 7;
            // 
            // textBox_CursolTemp
            // 
            this.textBox_CursolTemp.BackColor = System.Drawing.Color.Black;
            this.textBox_CursolTemp.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_CursolTemp.ForeColor = System.Drawing.Color.Red;
            this.textBox_CursolTemp.Location = new System.Drawing.Point(44, 3);
            this.textBox_CursolTemp.Name = "textBox_CursolTemp";
            this.textBox_CursolTemp.ReadOnly = true;
            this.textBox_CursolTemp.Size = new System.Drawing.Size(90, 31);
            this.textBox_CursolTemp.TabIndex = 1;
            this.textBox_CursolTemp.TabStop = false;
            this.textBox_CursolTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_CursolPosition
            // 
            this.label_CursolPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_CursolPosition.AutoSize = true;
            this.label_CursolPosition.Location = new System.Drawing.Point(3, 12);
            this.label_CursolPosition.Name = "label_CursolPosition";
            this.label_CursolPosition.Size = new System.Drawing.Size(35, 12);
            this.label_CursolPosition.TabIndex = 0;
            this.label_CursolPosition.Text = "16, 16";
            this.label_CursolPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(529, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "℃";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(392, 116);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(131, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "カーソル温度";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel_ContSens
            // 
            this.tableLayoutPanel_ContSens.AutoSize = true;
            this.tableLayoutPanel_ContSens.ColumnCount = 2;
            this.tableLayoutPanel_ContSens.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ContSens.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_ContSens.Controls.Add(this.textBox_SensCh, 1, 1);
            this.tableLayoutPanel_ContSens.Controls.Add(this.textBox_ContCh, 0, 1);
            this.tableLayoutPanel_ContSens.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel_ContSens.Controls.Add(this.label7, 1, 0);
            this.tableLayoutPanel_ContSens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_ContSens.Location = new System.Drawing.Point(389, 165);
            this.tableLayoutPanel_ContSens.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_ContSens.Name = "tableLayoutPanel_ContSens";
            this.tableLayoutPanel_ContSens.RowCount = 2;
            this.tableLayoutPanel_ContSens.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ContSens.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_ContSens.Size = new System.Drawing.Size(137, 53);
            this.tableLayoutPanel_ContSens.TabIndex = 9;
            // 
            // textBox_SensCh
            // 
            this.textBox_SensCh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.textBox_SensCh.BackColor = System.Drawing.Color.Black;
            this.textBox_SensCh.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_SensCh.ForeColor = System.Drawing.Color.Red;
            this.textBox_SensCh.Location = new System.Drawing.Point(71, 21);
            this.textBox_SensCh.Name = "textBox_SensCh";
            this.textBox_SensCh.ReadOnly = true;
            this.textBox_SensCh.Size = new System.Drawing.Size(60, 29);
            this.textBox_SensCh.TabIndex = 3;
            this.textBox_SensCh.TabStop = false;
            this.textBox_SensCh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_ContCh
            // 
            this.textBox_ContCh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.textBox_ContCh.BackColor = System.Drawing.Color.Black;
            this.textBox_ContCh.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_ContCh.ForeColor = System.Drawing.Color.Red;
            this.textBox_ContCh.Location = new System.Drawing.Point(3, 21);
            this.textBox_ContCh.Name = "textBox_ContCh";
            this.textBox_ContCh.ReadOnly = true;
            this.textBox_ContCh.Size = new System.Drawing.Size(60, 29);
            this.textBox_ContCh.TabIndex = 2;
            this.textBox_ContCh.TabStop = false;
            this.textBox_ContCh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 6);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "コントローラ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(69, 6);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "センサー";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel_Thermography.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_Rt_0);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_Rt_90);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_Rt_180);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_Rt_270);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(392, 315);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(154, 44);
            this.flowLayoutPanel1.TabIndex = 10;
            // 
            // radioButton_Rt_0
            // 
            this.radioButton_Rt_0.AutoSize = true;
            this.radioButton_Rt_0.Checked = true;
            this.radioButton_Rt_0.Enabled = false;
            this.radioButton_Rt_0.Location = new System.Drawing.Point(3, 3);
            this.radioButton_Rt_0.Name = "radioButton_Rt_0";
            this.radioButton_Rt_0.Size = new System.Drawing.Size(41, 16);
            this.radioButton_Rt_0.TabIndex = 0;
            this.radioButton_Rt_0.TabStop = true;
            this.radioButton_Rt_0.Text = "0°";
            this.radioButton_Rt_0.UseVisualStyleBackColor = true;
            this.radioButton_Rt_0.CheckedChanged += new System.EventHandler(this.radioButton_Rt_x_CheckedChanged);
            // 
            // radioButton_Rt_90
            // 
            this.radioButton_Rt_90.AutoSize = true;
            this.radioButton_Rt_90.Enabled = false;
            this.radioButton_Rt_90.Location = new System.Drawing.Point(50, 3);
            this.radioButton_Rt_90.Name = "radioButton_Rt_90";
            this.radioButton_Rt_90.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Rt_90.TabIndex = 1;
            this.radioButton_Rt_90.Text = "90°";
            this.radioButton_Rt_90.UseVisualStyleBackColor = true;
            this.radioButton_Rt_90.CheckedChanged += new System.EventHandler(this.radioButton_Rt_x_CheckedChanged);
            // 
            // radioButton_Rt_180
            // 
            this.radioButton_Rt_180.AutoSize = true;
            this.radioButton_Rt_180.Enabled = false;
            this.radioButton_Rt_180.Location = new System.Drawing.Point(3, 25);
            this.radioButton_Rt_180.Name = "radioButton_Rt_180";
            this.radioButton_Rt_180.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Rt_180.TabIndex = 2;
            this.radioButton_Rt_180.Text = "180°";
            this.radioButton_Rt_180.UseVisualStyleBackColor = true;
            this.radioButton_Rt_180.CheckedChanged += new System.EventHandler(this.radioButton_Rt_x_CheckedChanged);
            // 
            // radioButton_Rt_270
            // 
            this.radioButton_Rt_270.AutoSize = true;
            this.radioButton_Rt_270.Enabled = false;
            this.radioButton_Rt_270.Location = new System.Drawing.Point(62, 25);
            this.radioButton_Rt_270.Name = "radioButton_Rt_270";
            this.radioButton_Rt_270.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Rt_270.TabIndex = 3;
            this.radioButton_Rt_270.Text = "270°";
            this.radioButton_Rt_270.UseVisualStyleBackColor = true;
            this.radioButton_Rt_270.CheckedChanged += new System.EventHandler(this.radioButton_Rt_x_CheckedChanged);
            // 
            // checkBox_Mirror
            // 
            this.checkBox_Mirror.AutoSize = true;
            this.checkBox_Mirror.Enabled = false;
            this.checkBox_Mirror.Location = new System.Drawing.Point(392, 365);
            this.checkBox_Mirror.Name = "checkBox_Mirror";
            this.checkBox_Mirror.Size = new System.Drawing.Size(49, 16);
            this.checkBox_Mirror.TabIndex = 11;
            this.checkBox_Mirror.Text = "ミラー";
            this.checkBox_Mirror.UseVisualStyleBackColor = true;
            this.checkBox_Mirror.CheckedChanged += new System.EventHandler(this.checkBox_Mirror_CheckedChanged);
            // 
            // textBox_SensName
            // 
            this.textBox_SensName.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel_Thermography.SetColumnSpan(this.textBox_SensName, 3);
            this.textBox_SensName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_SensName.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_SensName.ForeColor = System.Drawing.Color.Red;
            this.textBox_SensName.Location = new System.Drawing.Point(392, 239);
            this.textBox_SensName.MinimumSize = new System.Drawing.Size(130, 31);
            this.textBox_SensName.Multiline = true;
            this.textBox_SensName.Name = "textBox_SensName";
            this.textBox_SensName.ReadOnly = true;
            this.textBox_SensName.Size = new System.Drawing.Size(379, 60);
            this.textBox_SensName.TabIndex = 2;
            this.textBox_SensName.TabStop = false;
            // 
            // tableLayoutPanel_Control
            // 
            this.tableLayoutPanel_Control.AutoSize = true;
            this.tableLayoutPanel_Control.ColumnCount = 7;
            this.tableLayoutPanel_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Control.Controls.Add(this.textBox_SaveState, 2, 1);
            this.tableLayoutPanel_Control.Controls.Add(this.textBox_Folder, 0, 1);
            this.tableLayoutPanel_Control.Controls.Add(this.textBox_Name, 1, 1);
            this.tableLayoutPanel_Control.Controls.Add(this.button_DataSave, 3, 1);
            this.tableLayoutPanel_Control.Controls.Add(this.button_SaveSettings, 4, 1);
            this.tableLayoutPanel_Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Control.Location = new System.Drawing.Point(3, 473);
            this.tableLayoutPanel_Control.Name = "tableLayoutPanel_Control";
            this.tableLayoutPanel_Control.RowCount = 2;
            this.tableLayoutPanel_Control.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Control.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Control.Size = new System.Drawing.Size(794, 29);
            this.tableLayoutPanel_Control.TabIndex = 0;
            this.tableLayoutPanel_Control.Visible = false;
            // 
            // textBox_SaveState
            // 
            this.textBox_SaveState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_SaveState.Location = new System.Drawing.Point(365, 5);
            this.textBox_SaveState.Name = "textBox_SaveState";
            this.textBox_SaveState.ReadOnly = true;
            this.textBox_SaveState.Size = new System.Drawing.Size(90, 19);
            this.textBox_SaveState.TabIndex = 4;
            this.textBox_SaveState.TabStop = false;
            this.textBox_SaveState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Folder
            // 
            this.textBox_Folder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Folder.Location = new System.Drawing.Point(3, 5);
            this.textBox_Folder.Name = "textBox_Folder";
            this.textBox_Folder.ReadOnly = true;
            this.textBox_Folder.Size = new System.Drawing.Size(200, 19);
            this.textBox_Folder.TabIndex = 0;
            // 
            // textBox_Name
            // 
            this.textBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Name.Location = new System.Drawing.Point(209, 5);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.ReadOnly = true;
            this.textBox_Name.Size = new System.Drawing.Size(150, 19);
            this.textBox_Name.TabIndex = 0;
            // 
            // button_DataSave
            // 
            this.button_DataSave.Enabled = false;
            this.button_DataSave.Location = new System.Drawing.Point(461, 3);
            this.button_DataSave.Name = "button_DataSave";
            this.button_DataSave.Size = new System.Drawing.Size(75, 23);
            this.button_DataSave.TabIndex = 3;
            this.button_DataSave.Text = "データ保存";
            this.button_DataSave.UseVisualStyleBackColor = true;
            // 
            // button_SaveSettings
            // 
            this.button_SaveSettings.Enabled = false;
            this.button_SaveSettings.Location = new System.Drawing.Point(542, 3);
            this.button_SaveSettings.Name = "button_SaveSettings";
            this.button_SaveSettings.Size = new System.Drawing.Size(75, 23);
            this.button_SaveSettings.TabIndex = 3;
            this.button_SaveSettings.Text = "保存設定";
            this.button_SaveSettings.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_Mode
            // 
            this.tableLayoutPanel_Mode.AutoSize = true;
            this.tableLayoutPanel_Mode.ColumnCount = 7;
            this.tableLayoutPanel_Mode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Mode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Mode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Mode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Mode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Mode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_Mode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Mode.Controls.Add(this.textBox_ScanState, 4, 0);
            this.tableLayoutPanel_Mode.Controls.Add(this.button_StartStop, 5, 0);
            this.tableLayoutPanel_Mode.Controls.Add(this.radioButton_MaxTemp, 0, 0);
            this.tableLayoutPanel_Mode.Controls.Add(this.radioButton_Scan, 1, 0);
            this.tableLayoutPanel_Mode.Controls.Add(this.radioButton_Fix, 2, 0);
            this.tableLayoutPanel_Mode.Controls.Add(this.comboBox_Channel, 3, 0);
            this.tableLayoutPanel_Mode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Mode.Location = new System.Drawing.Point(3, 403);
            this.tableLayoutPanel_Mode.Name = "tableLayoutPanel_Mode";
            this.tableLayoutPanel_Mode.RowCount = 2;
            this.tableLayoutPanel_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_Mode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Mode.Size = new System.Drawing.Size(794, 29);
            this.tableLayoutPanel_Mode.TabIndex = 2;
            // 
            // textBox_ScanState
            // 
            this.textBox_ScanState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ScanState.Location = new System.Drawing.Point(374, 5);
            this.textBox_ScanState.Name = "textBox_ScanState";
            this.textBox_ScanState.ReadOnly = true;
            this.textBox_ScanState.Size = new System.Drawing.Size(90, 19);
            this.textBox_ScanState.TabIndex = 4;
            this.textBox_ScanState.TabStop = false;
            this.textBox_ScanState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_StartStop
            // 
            this.button_StartStop.Enabled = false;
            this.button_StartStop.Location = new System.Drawing.Point(470, 3);
            this.button_StartStop.Name = "button_StartStop";
            this.button_StartStop.Size = new System.Drawing.Size(75, 23);
            this.button_StartStop.TabIndex = 5;
            this.button_StartStop.Text = "開始/停止";
            this.button_StartStop.UseVisualStyleBackColor = true;
            this.button_StartStop.Click += new System.EventHandler(this.button_StartStop_Click);
            // 
            // radioButton_MaxTemp
            // 
            this.radioButton_MaxTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.radioButton_MaxTemp.AutoSize = true;
            this.radioButton_MaxTemp.Checked = true;
            this.radioButton_MaxTemp.Location = new System.Drawing.Point(3, 3);
            this.radioButton_MaxTemp.Name = "radioButton_MaxTemp";
            this.radioButton_MaxTemp.Size = new System.Drawing.Size(71, 23);
            this.radioButton_MaxTemp.TabIndex = 0;
            this.radioButton_MaxTemp.TabStop = true;
            this.radioButton_MaxTemp.Text = "最高温度";
            this.radioButton_MaxTemp.UseVisualStyleBackColor = true;
            // 
            // radioButton_Scan
            // 
            this.radioButton_Scan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.radioButton_Scan.AutoSize = true;
            this.radioButton_Scan.Location = new System.Drawing.Point(80, 3);
            this.radioButton_Scan.Name = "radioButton_Scan";
            this.radioButton_Scan.Size = new System.Drawing.Size(59, 23);
            this.radioButton_Scan.TabIndex = 1;
            this.radioButton_Scan.TabStop = true;
            this.radioButton_Scan.Text = "スキャン";
            this.radioButton_Scan.UseVisualStyleBackColor = true;
            // 
            // radioButton_Fix
            // 
            this.radioButton_Fix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.radioButton_Fix.AutoSize = true;
            this.radioButton_Fix.Location = new System.Drawing.Point(145, 3);
            this.radioButton_Fix.Name = "radioButton_Fix";
            this.radioButton_Fix.Size = new System.Drawing.Size(47, 23);
            this.radioButton_Fix.TabIndex = 2;
            this.radioButton_Fix.Text = "固定";
            this.radioButton_Fix.UseVisualStyleBackColor = true;
            this.radioButton_Fix.CheckedChanged += new System.EventHandler(this.radioButton_Fix_CheckedChanged);
            // 
            // comboBox_Channel
            // 
            this.comboBox_Channel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Channel.Enabled = false;
            this.comboBox_Channel.Items.AddRange(new object[] {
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
            this.comboBox_Channel.Location = new System.Drawing.Point(198, 4);
            this.comboBox_Channel.Name = "comboBox_Channel";
            this.comboBox_Channel.Size = new System.Drawing.Size(170, 20);
            this.comboBox_Channel.TabIndex = 3;
            this.comboBox_Channel.SelectedIndexChanged += new System.EventHandler(this.comboBox_Channel_SelectedIndexChanged);
            // 
            // tableLayoutPanel_GraphScaling
            // 
            this.tableLayoutPanel_GraphScaling.AutoSize = true;
            this.tableLayoutPanel_GraphScaling.ColumnCount = 7;
            this.tableLayoutPanel_GraphScaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_GraphScaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_GraphScaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_GraphScaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_GraphScaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_GraphScaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_GraphScaling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 335F));
            this.tableLayoutPanel_GraphScaling.Controls.Add(this.numericUpDown_Lower, 0, 0);
            this.tableLayoutPanel_GraphScaling.Controls.Add(this.numericUpDown_Upper, 2, 0);
            this.tableLayoutPanel_GraphScaling.Controls.Add(this.uC_ThermoScale, 1, 0);
            this.tableLayoutPanel_GraphScaling.Controls.Add(this.radioButton_Magnitude_1, 3, 0);
            this.tableLayoutPanel_GraphScaling.Controls.Add(this.radioButton_Magnitude_1p5, 4, 0);
            this.tableLayoutPanel_GraphScaling.Controls.Add(this.radioButton_Magnitude_2, 5, 0);
            this.tableLayoutPanel_GraphScaling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_GraphScaling.Location = new System.Drawing.Point(3, 438);
            this.tableLayoutPanel_GraphScaling.Name = "tableLayoutPanel_GraphScaling";
            this.tableLayoutPanel_GraphScaling.RowCount = 2;
            this.tableLayoutPanel_GraphScaling.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_GraphScaling.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_GraphScaling.Size = new System.Drawing.Size(794, 29);
            this.tableLayoutPanel_GraphScaling.TabIndex = 3;
            // 
            // numericUpDown_Lower
            // 
            this.numericUpDown_Lower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_Lower.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numericUpDown_Lower.Location = new System.Drawing.Point(3, 4);
            this.numericUpDown_Lower.Maximum = new decimal(new int[] {
            990,
            0,
            0,
            0});
            this.numericUpDown_Lower.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.numericUpDown_Lower.Name = "numericUpDown_Lower";
            this.numericUpDown_Lower.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_Lower.TabIndex = 0;
            this.numericUpDown_Lower.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_Lower.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numericUpDown_Lower.ValueChanged += new System.EventHandler(this.numericUpDown_Lower_ValueChanged);
            // 
            // numericUpDown_Upper
            // 
            this.numericUpDown_Upper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_Upper.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numericUpDown_Upper.Location = new System.Drawing.Point(235, 4);
            this.numericUpDown_Upper.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDown_Upper.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numericUpDown_Upper.Name = "numericUpDown_Upper";
            this.numericUpDown_Upper.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_Upper.TabIndex = 2;
            this.numericUpDown_Upper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_Upper.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.numericUpDown_Upper.ValueChanged += new System.EventHandler(this.numericUpDown_Upper_ValueChanged);
            // 
            // uC_ThermoScale
            // 
            this.uC_ThermoScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uC_ThermoScale.Location = new System.Drawing.Point(69, 3);
            this.uC_ThermoScale.Name = "uC_ThermoScale";
            this.uC_ThermoScale.Size = new System.Drawing.Size(160, 23);
            this.uC_ThermoScale.TabIndex = 1;
            this.uC_ThermoScale.TabStop = false;
            // 
            // radioButton_Magnitude_1
            // 
            this.radioButton_Magnitude_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton_Magnitude_1.AutoSize = true;
            this.radioButton_Magnitude_1.Location = new System.Drawing.Point(301, 6);
            this.radioButton_Magnitude_1.Name = "radioButton_Magnitude_1";
            this.radioButton_Magnitude_1.Size = new System.Drawing.Size(45, 16);
            this.radioButton_Magnitude_1.TabIndex = 3;
            this.radioButton_Magnitude_1.TabStop = true;
            this.radioButton_Magnitude_1.Text = "× 1";
            this.radioButton_Magnitude_1.UseVisualStyleBackColor = true;
            this.radioButton_Magnitude_1.CheckedChanged += new System.EventHandler(this.radioButton_Magnitude_CheckedChanged);
            // 
            // radioButton_Magnitude_1p5
            // 
            this.radioButton_Magnitude_1p5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton_Magnitude_1p5.AutoSize = true;
            this.radioButton_Magnitude_1p5.Location = new System.Drawing.Point(352, 6);
            this.radioButton_Magnitude_1p5.Name = "radioButton_Magnitude_1p5";
            this.radioButton_Magnitude_1p5.Size = new System.Drawing.Size(53, 16);
            this.radioButton_Magnitude_1p5.TabIndex = 4;
            this.radioButton_Magnitude_1p5.TabStop = true;
            this.radioButton_Magnitude_1p5.Text = "× 1.5";
            this.radioButton_Magnitude_1p5.UseVisualStyleBackColor = true;
            this.radioButton_Magnitude_1p5.CheckedChanged += new System.EventHandler(this.radioButton_Magnitude_CheckedChanged);
            // 
            // radioButton_Magnitude_2
            // 
            this.radioButton_Magnitude_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton_Magnitude_2.AutoSize = true;
            this.radioButton_Magnitude_2.Location = new System.Drawing.Point(411, 6);
            this.radioButton_Magnitude_2.Name = "radioButton_Magnitude_2";
            this.radioButton_Magnitude_2.Size = new System.Drawing.Size(45, 16);
            this.radioButton_Magnitude_2.TabIndex = 5;
            this.radioButton_Magnitude_2.TabStop = true;
            this.radioButton_Magnitude_2.Text = "× 2";
            this.radioButton_Magnitude_2.UseVisualStyleBackColor = true;
            this.radioButton_Magnitude_2.CheckedChanged += new System.EventHandler(this.radioButton_Magnitude_CheckedChanged);
            // 
            // UC_Browsing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Browsing);
            this.Name = "UC_Browsing";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.UC_Browsing_Load);
            this.tableLayoutPanel_Browsing.ResumeLayout(false);
            this.tableLayoutPanel_Browsing.PerformLayout();
            this.tableLayoutPanel_Thermography.ResumeLayout(false);
            this.tableLayoutPanel_Thermography.PerformLayout();
            this.tableLayoutPanel_CursolTemp.ResumeLayout(false);
            this.tableLayoutPanel_CursolTemp.PerformLayout();
            this.tableLayoutPanel_ContSens.ResumeLayout(false);
            this.tableLayoutPanel_ContSens.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel_Control.ResumeLayout(false);
            this.tableLayoutPanel_Control.PerformLayout();
            this.tableLayoutPanel_Mode.ResumeLayout(false);
            this.tableLayoutPanel_Mode.PerformLayout();
            this.tableLayoutPanel_GraphScaling.ResumeLayout(false);
            this.tableLayoutPanel_GraphScaling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Lower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Upper)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Browsing;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Thermography;
        private System.Windows.Forms.TextBox textBox_MaxTemp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_Alarm;
        private UC_Thermography uC_Thermography;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Control;
        private System.Windows.Forms.TextBox textBox_ScanState;
        private System.Windows.Forms.Button button_DataSave;
        private System.Windows.Forms.Button button_StartStop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Mode;
        private System.Windows.Forms.ComboBox comboBox_Channel;
        private System.Windows.Forms.RadioButton radioButton_MaxTemp;
        private System.Windows.Forms.RadioButton radioButton_Scan;
        private System.Windows.Forms.RadioButton radioButton_Fix;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_GraphScaling;
        private System.Windows.Forms.NumericUpDown numericUpDown_Lower;
        private System.Windows.Forms.NumericUpDown numericUpDown_Upper;
        private UC_ThermoScale uC_ThermoScale;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_CursolTemp;
        private System.Windows.Forms.TextBox textBox_CursolTemp;
        private System.Windows.Forms.Label label_CursolPosition;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ContSens;
        private System.Windows.Forms.TextBox textBox_SensCh;
        private System.Windows.Forms.TextBox textBox_ContCh;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_Folder;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.TextBox textBox_SaveState;
        private System.Windows.Forms.Button button_SaveSettings;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButton_Rt_0;
        private System.Windows.Forms.RadioButton radioButton_Rt_90;
        private System.Windows.Forms.RadioButton radioButton_Rt_180;
        private System.Windows.Forms.RadioButton radioButton_Rt_270;
        private System.Windows.Forms.CheckBox checkBox_Mirror;
        private System.Windows.Forms.TextBox textBox_SensName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton radioButton_Magnitude_1;
        private System.Windows.Forms.RadioButton radioButton_Magnitude_1p5;
        private System.Windows.Forms.RadioButton radioButton_Magnitude_2;
    }
}
