/*
 * Reads and writes one controller's alarm threshold in holding register 202 and shows it in
 * degrees in a text box. The control's Load fills the combo box in ControllerList order, so
 * contAddress maps the selected index straight to a controller address. ControllerList and
 * SendCommand must be set before use. Any failed read or write throws, and the click handlers show
 * its message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrareTix
{
    /// <summary>
    /// アラーム閾値の取得・設定。閾値はコントローラの保持レジスタ 202 に 0.1℃単位で入っています。
    /// </summary>
    public class UC_AlarmThresh : UserControl
    {
        private const int REG_THRESH = 202;

        public UC_AlarmThresh()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FormDeviceSetup sets this before the form loads; the combo box is filled on Load.
        /// </summary>
        public List<ControllerVariable> ControllerList { private get; set; }

        public SendCommand_modbus SendCommand { private get; set; }

        private void UC_AlarmThresh_Load(object sender, EventArgs e)
        {
            if (ControllerList != null)
            {
                foreach (ControllerVariable controller in ControllerList)
                {
                    comboBox_Controller.Items.Add(string.Format("コントローラ[{0}]", controller.Channel.ToString()));
                }
                if (comboBox_Controller.Items.Count > 0)
                {
                    // Selecting the first entry means Get and Set work at once whenever any
                    // controller exists.
                    comboBox_Controller.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Throws when nothing is selected, as FormDeviceSetup does.
        /// </summary>
        private int contAddress
        {
            get
            {
                return ControllerList[comboBox_Controller.SelectedIndex].Address;
            }
        }

        private void get_thresh()
        {
            // Cleared first, so a failed read leaves the box empty rather than showing a stale
            // value.
            textBox_Thresh.Clear();

            int[] inputData;
            if (!SendCommand.GetHoldingRegisters(contAddress, REG_THRESH, 1, out inputData, false))
            {
                throw new Exception("通信エラー");
            }
            // A raw value of 253 shows as 25.3.
            textBox_Thresh.Text = ((double)inputData[0] / 10).ToString();
        }

        private void button_Get_Click(object sender, EventArgs e)
        {
            try
            {
                get_thresh();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void button_Set_Click(object sender, EventArgs e)
        {
            try
            {
                // Tenths, rounded away from zero as FormDeviceSetup rounds the sensor offset.
                int[] outputData = new int[1];
                // double.Parse uses the current culture, and text it cannot parse throws before
                // anything is written.
                double t = double.Parse(textBox_Thresh.Text) * 10.0;
                // For example, 23.46 gives 234.6 and writes 235, and -1.25 gives -12.5 and writes
                // -13. A value of 0 takes the else branch, where (int)(-0.5) is 0.
                if (t > 0)
                {
                    outputData[0] = (int)(t + 0.5);
                }
                else
                {
                    outputData[0] = (int)(t - 0.5);
                }

                if (!SendCommand.SetHoldingRegisters(contAddress, REG_THRESH, 1, outputData, false))
                {
                    throw new Exception("通信エラー");
                }
                // 書き込み後に読み直して、コントローラの保持値を表示する。
                get_thresh();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void InitializeComponent()
        {
            this.label_Title = new Label();
            this.label_Controller = new Label();
            this.comboBox_Controller = new ComboBox();
            this.label_Thresh = new Label();
            this.textBox_Thresh = new TextBox();
            this.button_Get = new Button();
            this.button_Set = new Button();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.BorderStyle = BorderStyle.FixedSingle;
            this.label_Title.Location = new System.Drawing.Point(3, 0);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(290, 16);
            this.label_Title.Text = "アラーム閾値";
            this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Controller
            // 
            this.label_Controller.AutoSize = true;
            this.label_Controller.Location = new System.Drawing.Point(3, 24);
            this.label_Controller.Name = "label_Controller";
            this.label_Controller.Text = "チャンネル";
            // 
            // comboBox_Controller
            // 
            this.comboBox_Controller.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Controller.Location = new System.Drawing.Point(91, 20);
            this.comboBox_Controller.Name = "comboBox_Controller";
            this.comboBox_Controller.Size = new System.Drawing.Size(202, 20);
            this.comboBox_Controller.TabIndex = 0;
            // 
            // label_Thresh
            // 
            this.label_Thresh.AutoSize = true;
            this.label_Thresh.Location = new System.Drawing.Point(3, 52);
            this.label_Thresh.Name = "label_Thresh";
            this.label_Thresh.Text = "閾値(℃)";
            // 
            // textBox_Thresh
            // 
            this.textBox_Thresh.Location = new System.Drawing.Point(91, 48);
            this.textBox_Thresh.Name = "textBox_Thresh";
            this.textBox_Thresh.Size = new System.Drawing.Size(202, 19);
            this.textBox_Thresh.TabIndex = 1;
            // 
            // button_Get
            // 
            this.button_Get.Location = new System.Drawing.Point(137, 76);
            this.button_Get.Name = "button_Get";
            this.button_Get.Size = new System.Drawing.Size(75, 23);
            this.button_Get.TabIndex = 2;
            this.button_Get.Text = "取得";
            this.button_Get.UseVisualStyleBackColor = true;
            this.button_Get.Click += new EventHandler(this.button_Get_Click);
            // 
            // button_Set
            // 
            this.button_Set.Location = new System.Drawing.Point(218, 76);
            this.button_Set.Name = "button_Set";
            this.button_Set.Size = new System.Drawing.Size(75, 23);
            this.button_Set.TabIndex = 3;
            this.button_Set.Text = "設定";
            this.button_Set.UseVisualStyleBackColor = true;
            this.button_Set.Click += new EventHandler(this.button_Set_Click);
            // 
            // UC_AlarmThresh
            // 
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.label_Controller);
            this.Controls.Add(this.comboBox_Controller);
            this.Controls.Add(this.label_Thresh);
            this.Controls.Add(this.textBox_Thresh);
            this.Controls.Add(this.button_Get);
            this.Controls.Add(this.button_Set);
            this.Name = "UC_AlarmThresh";
            this.Size = new System.Drawing.Size(300, 110);
            this.Load += new EventHandler(this.UC_AlarmThresh_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label_Title;
        private Label label_Controller;
        private ComboBox comboBox_Controller;
        private Label label_Thresh;
        private TextBox textBox_Thresh;
        private Button button_Get;
        private Button button_Set;
    }
}
