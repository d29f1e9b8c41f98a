/*
 * Settings page that sends the node address, polling interval and run state to the monitor behind
 * IF_Monitor, with both buttons going through apply. SetMonitor and SendCommand must both be set
 * before a button is pressed, because apply uses them without checks. The visibility handler keeps
 * the interval box in step with the monitor.
 */
using System;
using System.Windows.Forms;
using DrareTix.Vend.Vend;

namespace DrareTix.Vend
{
    /// <summary>
    /// Modbus ページ: 監視するノードアドレス、ポーリング周期と開始/停止を設定します。
    /// FormVend stops polling on a communication error; 開始 here resumes it.
    /// </summary>
    public class UserControlModbus : UserControl
    {
        private IF_Monitor m_monitor;

        public UserControlModbus()
        {
            InitializeComponent();
        }

        public SendCommand_modbus SendCommand { private get; set; }

        public void SetMonitor(IF_Monitor monitor)
        {
            m_monitor = monitor;
            // Assigning a value outside the box's range of 1 to 3600000 throws
            // ArgumentOutOfRangeException.
            numericUpDown_Interval.Value = monitor.Interval;
        }

        /// <summary>
        /// FormVend loads its interval from the settings after SetMonitor, so the box is refreshed
        /// from the monitor whenever the page is shown.
        /// </summary>
        private void UserControlModbus_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && m_monitor != null)
            {
                numericUpDown_Interval.Value = m_monitor.Interval;
            }
        }

        /// <summary>
        /// The tabs stay locked on this page while the settings are applied.
        /// </summary>
        private void apply(bool start)
        {
            try
            {
                m_monitor.UILock(FormVend.PAGE.SETUP);
                // The numeric box already limits the node address to 1 through 247, so no further
                // check is made here.
                SendCommand.NodeAddress = (int)numericUpDown_Node.Value;
                // The node address and interval are written before Start, so starting uses the new
                // settings.
                m_monitor.Interval = (int)numericUpDown_Interval.Value;
                m_monitor.Start = start;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Placed in finally so the tabs are unlocked again even when a setting throws.
                m_monitor.UIEnable();
            }
        }

        private void button_Start_Click(object sender, EventArgs e)
        {
            apply(true);
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            apply(false);
        }

        private void InitializeComponent()
        {
            this.label_Node = new Label();
            this.numericUpDown_Node = new NumericUpDown();
            this.label_Interval = new Label();
            this.numericUpDown_Interval = new NumericUpDown();
            this.button_Start = new Button();
            this.button_Stop = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Node)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Interval)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Node
            // 
            this.label_Node.AutoSize = true;
            this.label_Node.Location = new System.Drawing.Point(3, 10);
            this.label_Node.Name = "label_Node";
            this.label_Node.Text = "ノードアドレス";
            // 
            // numericUpDown_Node
            // 
            this.numericUpDown_Node.Location = new System.Drawing.Point(119, 6);
            this.numericUpDown_Node.Maximum = 247;
            this.numericUpDown_Node.Minimum = 1;
            this.numericUpDown_Node.Name = "numericUpDown_Node";
            this.numericUpDown_Node.Size = new System.Drawing.Size(80, 19);
            this.numericUpDown_Node.TabIndex = 0;
            this.numericUpDown_Node.Value = 1;
            // 
            // label_Interval
            // 
            this.label_Interval.AutoSize = true;
            this.label_Interval.Location = new System.Drawing.Point(3, 38);
            this.label_Interval.Name = "label_Interval";
            this.label_Interval.Text = "周期(ms)";
            // 
            // numericUpDown_Interval
            // 
            this.numericUpDown_Interval.Increment = 100;
            this.numericUpDown_Interval.Location = new System.Drawing.Point(119, 34);
            this.numericUpDown_Interval.Maximum = 3600000;
            this.numericUpDown_Interval.Minimum = 1;
            this.numericUpDown_Interval.Name = "numericUpDown_Interval";
            this.numericUpDown_Interval.Size = new System.Drawing.Size(80, 19);
            this.numericUpDown_Interval.TabIndex = 1;
            this.numericUpDown_Interval.Value = 1000;
            // 
            // button_Start
            // 
            this.button_Start.Location = new System.Drawing.Point(5, 64);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(75, 23);
            this.button_Start.TabIndex = 2;
            this.button_Start.Text = "開始";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Click += new EventHandler(this.button_Start_Click);
            // 
            // button_Stop
            // 
            this.button_Stop.Location = new System.Drawing.Point(86, 64);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(75, 23);
            this.button_Stop.TabIndex = 3;
            this.button_Stop.Text = "停止";
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new EventHandler(this.button_Stop_Click);
            // 
            // UserControlModbus
            // 
            this.Controls.Add(this.label_Node);
            this.Controls.Add(this.numericUpDown_Node);
            this.Controls.Add(this.label_Interval);
            this.Controls.Add(this.numericUpDown_Interval);
            this.Controls.Add(this.button_Start);
            this.Controls.Add(this.button_Stop);
            this.Name = "UserControlModbus";
            this.Size = new System.Drawing.Size(536, 261);
            this.VisibleChanged += new EventHandler(this.UserControlModbus_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Node)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Interval)).EndInit();
            this.ResumeLayout(false);
        }

        private Label label_Node;
        private NumericUpDown numericUpDown_Node;
        private Label label_Interval;
        private NumericUpDown numericUpDown_Interval;
        private Button button_Start;
        private Button button_Stop;
    }
}
