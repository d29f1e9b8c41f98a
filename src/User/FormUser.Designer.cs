namespace DrareTix.User
{
	partial class FormUser
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUser));
			this.splitContainer_Horizontal = new System.Windows.Forms.SplitContainer();
			this.splitContainer_Vertical = new System.Windows.Forms.SplitContainer();
			this.uC_Browsing = new UC_Browsing();
			this.tableLayoutPanel_Right = new System.Windows.Forms.TableLayoutPanel();
			this.uC_TextView = new UC_TextView();
			this.tableLayoutPanel_FileSave = new System.Windows.Forms.TableLayoutPanel();
			this.textBox_Folder = new System.Windows.Forms.TextBox();
			this.textBox_Name = new System.Windows.Forms.TextBox();
			this.textBox_SaveState = new System.Windows.Forms.TextBox();
			this.button_DataSave = new System.Windows.Forms.Button();
			this.button_SaveSettings = new System.Windows.Forms.Button();
			this.button_SaveOneShot = new System.Windows.Forms.Button();
			this.checkBox_SaveAll = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tableLayoutPanel_Bottom = new System.Windows.Forms.TableLayoutPanel();
			this.button_LogViewer = new System.Windows.Forms.Button();
			this.button_Quit = new System.Windows.Forms.Button();
			this.button_CommSetup = new System.Windows.Forms.Button();
			this.comboBox_Ports = new System.Windows.Forms.ComboBox();
			this.button_SetupScan = new System.Windows.Forms.Button();
			this.textBox_Console = new System.Windows.Forms.TextBox();
			this.checkBox_Connect = new System.Windows.Forms.CheckBox();
			this.button_Clear = new System.Windows.Forms.Button();
			this.button_DeviceSetup = new System.Windows.Forms.Button();
			this.folderBrowserDialog_csvFile = new System.Windows.Forms.FolderBrowserDialog();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.InitializeLayout_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_Horizontal)).BeginInit();
			this.splitContainer_Horizontal.Panel1.SuspendLayout();
			this.splitContainer_Horizontal.Panel2.SuspendLayout();
			this.splitContainer_Horizontal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_Vertical)).BeginInit();
			this.splitContainer_Vertical.Panel1.SuspendLayout();
			this.splitContainer_Vertical.Panel2.SuspendLayout();
			this.splitContainer_Vertical.SuspendLayout();
			this.tableLayoutPanel_Right.SuspendLayout();
			this.tableLayoutPanel_FileSave.SuspendLayout();
			this.tableLayoutPanel_Bottom.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer_Horizontal
			// 
			this.splitContainer_Horizontal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer_Horizontal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer_Horizontal.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer_Horizontal.Location = new System.Drawing.Point(0, 0);
			this.splitContainer_Horizontal.Name = "splitContainer_Horizontal";
			this.splitContainer_Horizontal.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer_Horizontal.Panel1
			// 
			this.splitContainer_Horizontal.Panel1.Controls.Add(this.splitContainer_Vertical);
			// 
			// splitContainer_Horizontal.Panel2
			// 
			this.splitContainer_Horizontal.Panel2.Controls.Add(this.tableLayoutPanel_Bottom);
			this.splitContainer_Horizontal.Panel2MinSize = 60;
			this.splitContainer_Horizontal.Size = new System.Drawing.Size(984, 611);
			this.splitContainer_Horizontal.SplitterDistance = 510;
			this.splitContainer_Horizontal.TabIndex = 0;
			// 
			// splitContainer_Vertical
			// 
			this.splitContainer_Vertical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer_Vertical.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer_Vertical.Location = new System.Drawing.Point(0, 0);
			this.splitContainer_Vertical.Name = "splitContainer_Vertical";
			// 
			// splitContainer_Vertical.Panel1
			// 
			this.splitContainer_Vertical.Panel1.Controls.Add(this.uC_Browsing);
			// 
			// splitContainer_Vertical.Panel2
			// 
			this.splitContainer_Vertical.Panel2.Controls.Add(this.tableLayoutPanel_Right);
			this.splitContainer_Vertical.Size = new System.Drawing.Size(984, 510);
			this.splitContainer_Vertical.SplitterDistance = 559;
			this.splitContainer_Vertical.TabIndex = 0;
			// 
			// uC_Browsing
			// 
			this.uC_Browsing.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uC_Browsing.Location = new System.Drawing.Point(0, 0);
			this.uC_Browsing.Name = "uC_Browsing";
			this.uC_Browsing.Size = new System.Drawing.Size(557, 508);
			this.uC_Browsing.TabIndex = 0;
			// 
			// tableLayoutPanel_Right
			// 
			this.tableLayoutPanel_Right.ColumnCount = 2;
			this.tableLayoutPanel_Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_Right.Controls.Add(this.uC_TextView, 0, 0);
			this.tableLayoutPanel_Right.Controls.Add(this.tableLayoutPanel_FileSave, 0, 1);
			this.tableLayoutPanel_Right.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_Right.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel_Right.Name = "tableLayoutPanel_Right";
			this.tableLayoutPanel_Right.RowCount = 3;
			this.tableLayoutPanel_Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 420F));
			this.tableLayoutPanel_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Right.Size = new System.Drawing.Size(419, 508);
			this.tableLayoutPanel_Right.TabIndex = 1;
			// 
			// uC_TextView
			// 
			this.uC_TextView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uC_TextView.Location = new System.Drawing.Point(3, 3);
			this.uC_TextView.Name = "uC_TextView";
			this.uC_TextView.Size = new System.Drawing.Size(413, 414);
			this.uC_TextView.TabIndex = 0;
			// 
			// tableLayoutPanel_FileSave
			// 
			this.tableLayoutPanel_FileSave.ColumnCount = 5;
			this.tableLayoutPanel_FileSave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_FileSave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_FileSave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_FileSave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_FileSave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_FileSave.Controls.Add(this.textBox_Folder, 0, 2);
			this.tableLayoutPanel_FileSave.Controls.Add(this.textBox_Name, 0, 1);
			this.tableLayoutPanel_FileSave.Controls.Add(this.textBox_SaveState, 1, 1);
			this.tableLayoutPanel_FileSave.Controls.Add(this.button_DataSave, 2, 1);
			this.tableLayoutPanel_FileSave.Controls.Add(this.button_SaveSettings, 2, 2);
			this.tableLayoutPanel_FileSave.Controls.Add(this.button_SaveOneShot, 3, 1);
			this.tableLayoutPanel_FileSave.Controls.Add(this.checkBox_SaveAll, 3, 2);
			this.tableLayoutPanel_FileSave.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel_FileSave.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_FileSave.Location = new System.Drawing.Point(3, 423);
			this.tableLayoutPanel_FileSave.Name = "tableLayoutPanel_FileSave";
			this.tableLayoutPanel_FileSave.RowCount = 4;
			this.tableLayoutPanel_FileSave.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_FileSave.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_FileSave.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_FileSave.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_FileSave.Size = new System.Drawing.Size(413, 100);
			this.tableLayoutPanel_FileSave.TabIndex = 1;
			// 
			// textBox_Folder
			// 
			this.textBox_Folder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel_FileSave.SetColumnSpan(this.textBox_Folder, 2);
			this.textBox_Folder.Location = new System.Drawing.Point(3, 46);
			this.textBox_Folder.Name = "textBox_Folder";
			this.textBox_Folder.ReadOnly = true;
			this.textBox_Folder.Size = new System.Drawing.Size(245, 19);
			this.textBox_Folder.TabIndex = 7;
			// 
			// textBox_Name
			// 
			this.textBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_Name.Location = new System.Drawing.Point(3, 17);
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.ReadOnly = true;
			this.textBox_Name.Size = new System.Drawing.Size(149, 19);
			this.textBox_Name.TabIndex = 1;
			// 
			// textBox_SaveState
			// 
			this.textBox_SaveState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_SaveState.Location = new System.Drawing.Point(158, 17);
			this.textBox_SaveState.Name = "textBox_SaveState";
			this.textBox_SaveState.ReadOnly = true;
			this.textBox_SaveState.Size = new System.Drawing.Size(90, 19);
			this.textBox_SaveState.TabIndex = 5;
			this.textBox_SaveState.TabStop = false;
			this.textBox_SaveState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// button_DataSave
			// 
			this.button_DataSave.Location = new System.Drawing.Point(254, 15);
			this.button_DataSave.Name = "button_DataSave";
			this.button_DataSave.Size = new System.Drawing.Size(75, 23);
			this.button_DataSave.TabIndex = 6;
			this.button_DataSave.Text = "連続";
			this.button_DataSave.UseVisualStyleBackColor = true;
			this.button_DataSave.Click += new System.EventHandler(this.button_DataSave_Click);
			// 
			// button_SaveSettings
			// 
			this.button_SaveSettings.Location = new System.Drawing.Point(254, 44);
			this.button_SaveSettings.Name = "button_SaveSettings";
			this.button_SaveSettings.Size = new System.Drawing.Size(75, 23);
			this.button_SaveSettings.TabIndex = 8;
			this.button_SaveSettings.Text = "フォルダー";
			this.button_SaveSettings.UseVisualStyleBackColor = true;
			this.button_SaveSettings.Click += new System.EventHandler(this.button_SaveSettings_Click);
			// 
			// button_SaveOneShot
			// 
			this.button_SaveOneShot.Location = new System.Drawing.Point(335, 15);
			this.button_SaveOneShot.Name = "button_SaveOneShot";
			this.button_SaveOneShot.Size = new System.Drawing.Size(75, 23);
			this.button_SaveOneShot.TabIndex = 6;
			this.button_SaveOneShot.Text = "単発";
			this.button_SaveOneShot.UseVisualStyleBackColor = true;
			this.button_SaveOneShot.Click += new System.EventHandler(this.button_SaveOneShot_Click);
			// 
			// checkBox_SaveAll
			// 
			this.checkBox_SaveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBox_SaveAll.AutoSize = true;
			this.checkBox_SaveAll.Location = new System.Drawing.Point(335, 47);
			this.checkBox_SaveAll.Name = "checkBox_SaveAll";
			this.checkBox_SaveAll.Size = new System.Drawing.Size(75, 16);
			this.checkBox_SaveAll.TabIndex = 9;
			this.checkBox_SaveAll.Text = "全データ";
			this.checkBox_SaveAll.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.tableLayoutPanel_FileSave.SetColumnSpan(this.label1, 4);
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(407, 12);
			this.label1.TabIndex = 10;
			this.label1.Text = "ファイル保存";
			// 
			// tableLayoutPanel_Bottom
			// 
			this.tableLayoutPanel_Bottom.ColumnCount = 9;
			this.tableLayoutPanel_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_Bottom.Controls.Add(this.button_LogViewer, 7, 3);
			this.tableLayoutPanel_Bottom.Controls.Add(this.button_Quit, 8, 3);
			this.tableLayoutPanel_Bottom.Controls.Add(this.button_CommSetup, 4, 3);
			this.tableLayoutPanel_Bottom.Controls.Add(this.comboBox_Ports, 2, 3);
			this.tableLayoutPanel_Bottom.Controls.Add(this.button_SetupScan, 6, 3);
			this.tableLayoutPanel_Bottom.Controls.Add(this.textBox_Console, 0, 0);
			this.tableLayoutPanel_Bottom.Controls.Add(this.checkBox_Connect, 3, 3);
			this.tableLayoutPanel_Bottom.Controls.Add(this.button_Clear, 6, 0);
			this.tableLayoutPanel_Bottom.Controls.Add(this.button_DeviceSetup, 5, 3);
			this.tableLayoutPanel_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_Bottom.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel_Bottom.Name = "tableLayoutPanel_Bottom";
			this.tableLayoutPanel_Bottom.RowCount = 4;
			this.tableLayoutPanel_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_Bottom.Size = new System.Drawing.Size(982, 95);
			this.tableLayoutPanel_Bottom.TabIndex = 1;
			// 
			// button_LogViewer
			// 
			this.button_LogViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.button_LogViewer.Location = new System.Drawing.Point(798, 69);
			this.button_LogViewer.Name = "button_LogViewer";
			this.button_LogViewer.Size = new System.Drawing.Size(100, 23);
			this.button_LogViewer.TabIndex = 7;
			this.button_LogViewer.Text = "ログ取得";
			this.button_LogViewer.UseVisualStyleBackColor = true;
			this.button_LogViewer.Click += new System.EventHandler(this.button_LogViewer_Click);
			// 
			// button_Quit
			// 
			this.button_Quit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Quit.Location = new System.Drawing.Point(904, 69);
			this.button_Quit.Name = "button_Quit";
			this.button_Quit.Size = new System.Drawing.Size(75, 23);
			this.button_Quit.TabIndex = 8;
			this.button_Quit.Text = "終了";
			this.button_Quit.UseVisualStyleBackColor = true;
			this.button_Quit.Click += new System.EventHandler(this.button_Quit_Click);
			// 
			// button_CommSetup
			// 
			this.button_CommSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.button_CommSetup.Location = new System.Drawing.Point(505, 69);
			this.button_CommSetup.Name = "button_CommSetup";
			this.button_CommSetup.Size = new System.Drawing.Size(75, 23);
			this.button_CommSetup.TabIndex = 4;
			this.button_CommSetup.Text = "通信設定";
			this.button_CommSetup.UseVisualStyleBackColor = true;
			this.button_CommSetup.Click += new System.EventHandler(this.button_CommSetup_Click);
			// 
			// comboBox_Ports
			// 
			this.comboBox_Ports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_Ports.FormattingEnabled = true;
			this.comboBox_Ports.Location = new System.Drawing.Point(343, 70);
			this.comboBox_Ports.Name = "comboBox_Ports";
			this.comboBox_Ports.Size = new System.Drawing.Size(75, 20);
			this.comboBox_Ports.Sorted = true;
			this.comboBox_Ports.TabIndex = 2;
			// 
			// button_SetupScan
			// 
			this.button_SetupScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.button_SetupScan.Location = new System.Drawing.Point(692, 69);
			this.button_SetupScan.Name = "button_SetupScan";
			this.button_SetupScan.Size = new System.Drawing.Size(100, 23);
			this.button_SetupScan.TabIndex = 6;
			this.button_SetupScan.Text = "スキャン設定";
			this.button_SetupScan.UseVisualStyleBackColor = true;
			this.button_SetupScan.Click += new System.EventHandler(this.button_SetupScan_Click);
			// 
			// textBox_Console
			// 
			this.tableLayoutPanel_Bottom.SetColumnSpan(this.textBox_Console, 6);
			this.textBox_Console.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox_Console.Location = new System.Drawing.Point(3, 3);
			this.textBox_Console.Multiline = true;
			this.textBox_Console.Name = "textBox_Console";
			this.textBox_Console.ReadOnly = true;
			this.tableLayoutPanel_Bottom.SetRowSpan(this.textBox_Console, 3);
			this.textBox_Console.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_Console.Size = new System.Drawing.Size(683, 60);
			this.textBox_Console.TabIndex = 0;
			// 
			// checkBox_Connect
			// 
			this.checkBox_Connect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBox_Connect.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox_Connect.AutoCheck = false;
			this.checkBox_Connect.Location = new System.Drawing.Point(424, 69);
			this.checkBox_Connect.Name = "checkBox_Connect";
			this.checkBox_Connect.Size = new System.Drawing.Size(75, 23);
			this.checkBox_Connect.TabIndex = 3;
			this.checkBox_Connect.Text = "接続";
			this.checkBox_Connect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkBox_Connect.UseVisualStyleBackColor = true;
			this.checkBox_Connect.Click += new System.EventHandler(this.checkBox_Connect_Click);
			// 
			// button_Clear
			// 
			this.button_Clear.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.button_Clear.Location = new System.Drawing.Point(692, 3);
			this.button_Clear.Name = "button_Clear";
			this.button_Clear.Size = new System.Drawing.Size(75, 23);
			this.button_Clear.TabIndex = 1;
			this.button_Clear.Text = "Clear";
			this.button_Clear.UseVisualStyleBackColor = true;
			this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
			// 
			// button_DeviceSetup
			// 
			this.button_DeviceSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.button_DeviceSetup.Location = new System.Drawing.Point(586, 69);
			this.button_DeviceSetup.Name = "button_DeviceSetup";
			this.button_DeviceSetup.Size = new System.Drawing.Size(100, 23);
			this.button_DeviceSetup.TabIndex = 5;
			this.button_DeviceSetup.Text = "デバイス設定";
			this.button_DeviceSetup.UseVisualStyleBackColor = true;
			this.button_DeviceSetup.Click += new System.EventHandler(this.button_DeviceSetup_Click);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.InitializeLayout_ToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip1";
			this.contextMenuStrip.Size = new System.Drawing.Size(179, 26);
			// 
			// InitializeLayout_ToolStripMenuItem
			// 
			this.InitializeLayout_ToolStripMenuItem.Name = "InitializeLayout_ToolStripMenuItem";
			this.InitializeLayout_ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.InitializeLayout_ToolStripMenuItem.Text = "画面レイアウト初期化";
			this.InitializeLayout_ToolStripMenuItem.Click += new System.EventHandler(this.InitializeLayout_ToolStripMenuItem_Click);
			// 
			// FormUser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(984, 611);
			this.ContextMenuStrip = this.contextMenuStrip;
			this.Controls.Add(this.splitContainer_Horizontal);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "FormUser";
			this.Text = "ThermalWatcherConnect";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUser_FormClosing);
			this.Load += new System.EventHandler(this.FormUser_Load);
			this.splitContainer_Horizontal.Panel1.ResumeLayout(false);
			this.splitContainer_Horizontal.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_Horizontal)).EndInit();
			this.splitContainer_Horizontal.ResumeLayout(false);
			this.splitContainer_Vertical.Panel1.ResumeLayout(false);
			this.splitContainer_Vertical.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_Vertical)).EndInit();
			this.splitContainer_Vertical.ResumeLayout(false);
			this.tableLayoutPanel_Right.ResumeLayout(false);
			this.tableLayoutPanel_FileSave.ResumeLayout(false);
			this.tableLayoutPanel_FileSave.PerformLayout();
			this.tableLayoutPanel_Bottom.ResumeLayout(false);
			this.tableLayoutPanel_Bottom.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.SplitContainer splitContainer_Horizontal;
		private System.Windows.Forms.SplitContainer splitContainer_Vertical;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Bottom;
		private System.Windows.Forms.Button button_Quit;
		private System.Windows.Forms.Button button_CommSetup;
		private System.Windows.Forms.ComboBox comboBox_Ports;
		private System.Windows.Forms.Button button_SetupScan;
		private System.Windows.Forms.TextBox textBox_Console;
		private System.Windows.Forms.CheckBox checkBox_Connect;
		private System.Windows.Forms.Button button_Clear;
		private UC_Browsing uC_Browsing;
		private System.Windows.Forms.Button button_DeviceSetup;
		private UC_TextView uC_TextView;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Right;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_FileSave;
		private System.Windows.Forms.TextBox textBox_Name;
		private System.Windows.Forms.TextBox textBox_SaveState;
		private System.Windows.Forms.Button button_DataSave;
		private System.Windows.Forms.TextBox textBox_Folder;
		private System.Windows.Forms.Button button_SaveSettings;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_csvFile;
		private System.Windows.Forms.Button button_SaveOneShot;
		private System.Windows.Forms.CheckBox checkBox_SaveAll;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_LogViewer;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem InitializeLayout_ToolStripMenuItem;
	}
}
