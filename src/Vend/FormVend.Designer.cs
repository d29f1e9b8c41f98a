using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrareTix.Vend;

namespace DrareTix.Vend
{
	partial class FormVend
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		Label label1;
		ComboBox comboBoxPorts;
		Button buttonSetup;
		Button buttonExit;
		CheckBox checkBoxConnect;
		UserControlMonitor userControlMonitor;
		TabControl tabControl;
		System.Windows.Forms.Timer timer1;
		private TabPage tabPageModbus;
		private UserControlModbus userControlModbus;
		private TabPage tabPage_Array;
		private UC_Array uC_Array;
		private TabPage tabPage_Sensor;
		private UC_Sensor uC_Sensor;
		private TabPage tabPage_Controller;
		private UC_Controller uC_Controller;
		private TextBox textBox_Console;
		private Button button_Clear;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVend));
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxPorts = new System.Windows.Forms.ComboBox();
            this.buttonSetup = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.checkBoxConnect = new System.Windows.Forms.CheckBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.userControlModbus = new DrareTix.Vend.UserControlModbus();
            this.tabPage_Array = new System.Windows.Forms.TabPage();
            this.uC_Array = new DrareTix.Vend.UC_Array();
            this.tabPage_Controller = new System.Windows.Forms.TabPage();
            this.uC_Controller = new DrareTix.Vend.UC_Controller();
            this.tabPage_Sensor = new System.Windows.Forms.TabPage();
            this.uC_Sensor = new DrareTix.Vend.UC_Sensor();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.textBox_Console = new System.Windows.Forms.TextBox();
            this.button_Clear = new System.Windows.Forms.Button();
            this.userControlMonitor = new DrareTix.UserControlMonitor();
            this.tabControl.SuspendLayout();
            this.tabPageModbus.SuspendLayout();
            this.tabPage_Array.SuspendLayout();
            this.tabPage_Controller.SuspendLayout();
            this.tabPage_Sensor.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 424);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "CommPort";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPorts
            // 
            this.comboBoxPorts.FormattingEnabled = true;
            this.comboBoxPorts.Location = new System.Drawing.Point(120, 424);
            this.comboBoxPorts.Name = "comboBoxPorts";
            this.comboBoxPorts.Size = new System.Drawing.Size(120, 20);
            this.comboBoxPorts.Sorted = true;
            this.comboBoxPorts.TabIndex = 4;
            // 
            // buttonSetup
            // 
            this.buttonSetup.Location = new System.Drawing.Point(352, 423);
            this.buttonSetup.Name = "buttonSetup";
            this.buttonSetup.Size = new System.Drawing.Size(100, 23);
            this.buttonSetup.TabIndex = 6;
            this.buttonSetup.Text = "CommSetup(&S)...";
            this.buttonSetup.UseVisualStyleBackColor = true;
            this.buttonSetup.Click += new System.EventHandler(this.buttonSetup_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(768, 422);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(100, 23);
            this.buttonExit.TabIndex = 8;
            this.buttonExit.Text = "Quit(&Q)";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // checkBoxConnect
            // 
            this.checkBoxConnect.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxConnect.AutoCheck = false;
            this.checkBoxConnect.Location = new System.Drawing.Point(246, 423);
            this.checkBoxConnect.Name = "checkBoxConnect";
            this.checkBoxConnect.Size = new System.Drawing.Size(100, 23);
            this.checkBoxConnect.TabIndex = 5;
            this.checkBoxConnect.Text = "Connect(&C)";
            this.checkBoxConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxConnect.UseVisualStyleBackColor = true;
            this.checkBoxConnect.Click += new System.EventHandler(this.checkBoxConnect_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageModbus);
            this.tabControl.Controls.Add(this.tabPage_Array);
            this.tabControl.Controls.Add(this.tabPage_Controller);
            this.tabControl.Controls.Add(this.tabPage_Sensor);
            this.tabControl.Location = new System.Drawing.Point(358, 13);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(574, 307);
            this.tabControl.TabIndex = 1;
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.Controls.Add(this.userControlModbus);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 22);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageModbus.Size = new System.Drawing.Size(566, 281);
            this.tabPageModbus.TabIndex = 8;
            this.tabPageModbus.Text = "Modbus";
            this.tabPageModbus.UseVisualStyleBackColor = true;
            // 
            // userControlModbus
            // 
            this.userControlModbus.Location = new System.Drawing.Point(7, 7);
            this.userControlModbus.Name = "userControlModbus";
            this.userControlModbus.Size = new System.Drawing.Size(536, 261);
            this.userControlModbus.TabIndex = 0;
            // 
            // tabPage_Array
            // 
            this.tabPage_Array.Controls.Add(this.uC_Array);
            this.tabPage_Array.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Array.Name = "tabPage_Array";
            this.tabPage_Array.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Array.Size = new System.Drawing.Size(566, 281);
            this.tabPage_Array.TabIndex = 9;
            this.tabPage_Array.Text = "Array";
            this.tabPage_Array.UseVisualStyleBackColor = true;
            // 
            // uC_Array
            // 
            this.uC_Array.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Array.Location = new System.Drawing.Point(3, 3);
            this.uC_Array.Name = "uC_Array";
            this.uC_Array.Size = new System.Drawing.Size(560, 275);
            this.uC_Array.TabIndex = 0;
            // 
            // tabPage_Controller
            // 
            this.tabPage_Controller.Controls.Add(this.uC_Controller);
            this.tabPage_Controller.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Controller.Name = "tabPage_Controller";
            this.tabPage_Controller.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Controller.Size = new System.Drawing.Size(566, 281);
            this.tabPage_Controller.TabIndex = 11;
            this.tabPage_Controller.Text = "Controller";
            this.tabPage_Controller.UseVisualStyleBackColor = true;
            // 
            // uC_Controller
            // 
            this.uC_Controller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Controller.Location = new System.Drawing.Point(3, 3);
            this.uC_Controller.Name = "uC_Controller";
            this.uC_Controller.Size = new System.Drawing.Size(560, 275);
            this.uC_Controller.TabIndex = 0;
            // 
            // tabPage_Sensor
            // 
            this.tabPage_Sensor.Controls.Add(this.uC_Sensor);
            this.tabPage_Sensor.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Sensor.Name = "tabPage_Sensor";
            this.tabPage_Sensor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Sensor.Size = new System.Drawing.Size(566, 281);
            this.tabPage_Sensor.TabIndex = 10;
            this.tabPage_Sensor.Text = "Sensor";
            this.tabPage_Sensor.UseVisualStyleBackColor = true;
            // 
            // uC_Sensor
            // 
            this.uC_Sensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Sensor.Location = new System.Drawing.Point(3, 3);
            this.uC_Sensor.Name = "uC_Sensor";
            this.uC_Sensor.Size = new System.Drawing.Size(560, 275);
            this.uC_Sensor.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // textBox_Console
            // 
            this.textBox_Console.Location = new System.Drawing.Point(12, 326);
            this.textBox_Console.Multiline = true;
            this.textBox_Console.Name = "textBox_Console";
            this.textBox_Console.ReadOnly = true;
            this.textBox_Console.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Console.Size = new System.Drawing.Size(856, 91);
            this.textBox_Console.TabIndex = 2;
            // 
            // button_Clear
            // 
            this.button_Clear.Location = new System.Drawing.Point(687, 422);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(75, 23);
            this.button_Clear.TabIndex = 7;
            this.button_Clear.Text = "Clear";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // userControlMonitor
            // 
            this.userControlMonitor.Location = new System.Drawing.Point(12, 13);
            this.userControlMonitor.Name = "userControlMonitor";
            this.userControlMonitor.Size = new System.Drawing.Size(341, 264);
            this.userControlMonitor.TabIndex = 0;
            this.userControlMonitor.TabStop = false;
            // 
            // FormVend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 458);
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this.textBox_Console);
            this.Controls.Add(this.userControlMonitor);
            this.Controls.Add(this.checkBoxConnect);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonSetup);
            this.Controls.Add(this.comboBoxPorts);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormVend";
            this.Text = "ThermalWatcherConnect Vendor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageModbus.ResumeLayout(false);
            this.tabPage_Array.ResumeLayout(false);
            this.tabPage_Controller.ResumeLayout(false);
            this.tabPage_Sensor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
