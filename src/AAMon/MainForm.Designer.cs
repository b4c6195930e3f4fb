namespace AAMon
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.authKeyTextBox = new System.Windows.Forms.TextBox();
			this.authKeyLbl = new System.Windows.Forms.Label();
			this.addCharacterCancelBtn = new System.Windows.Forms.Button();
			this.addCharacterSaveBtn = new System.Windows.Forms.Button();
			this.mainWindowTC = new System.Windows.Forms.TabControl();
			this.addCharacterTab = new System.Windows.Forms.TabPage();
			this.appStatus = new System.Windows.Forms.StatusStrip();
			this.statusLbl = new System.Windows.Forms.ToolStripStatusLabel();
			this.appTimer = new System.Windows.Forms.Timer(this.components);
			this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.charactersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addCharacterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.updateCharactersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showAllCharactersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alwaysOnTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showStatusbarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.skillTrainingCompletedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.skillTrainingCompletedPlayNotificationSoundMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.skillTrainingCompletedRestoreWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.changeFontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.notificationSoundMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.openSettingsFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.checkForNewVersionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.homepageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aamonMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabCMS = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mainWindowTC.SuspendLayout();
			this.addCharacterTab.SuspendLayout();
			this.appStatus.SuspendLayout();
			this.trayMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// authKeyTextBox
			// 
			this.authKeyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.authKeyTextBox.Location = new System.Drawing.Point(63, 7);
			this.authKeyTextBox.Multiline = true;
			this.authKeyTextBox.Name = "authKeyTextBox";
			this.authKeyTextBox.Size = new System.Drawing.Size(205, 72);
			this.authKeyTextBox.TabIndex = 1;
			// 
			// authKeyLbl
			// 
			this.authKeyLbl.AutoSize = true;
			this.authKeyLbl.Location = new System.Drawing.Point(10, 10);
			this.authKeyLbl.Name = "authKeyLbl";
			this.authKeyLbl.Size = new System.Drawing.Size(47, 13);
			this.authKeyLbl.TabIndex = 0;
			this.authKeyLbl.Text = "AuthKey";
			// 
			// addCharacterCancelBtn
			// 
			this.addCharacterCancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.addCharacterCancelBtn.Location = new System.Drawing.Point(144, 85);
			this.addCharacterCancelBtn.Name = "addCharacterCancelBtn";
			this.addCharacterCancelBtn.Size = new System.Drawing.Size(75, 23);
			this.addCharacterCancelBtn.TabIndex = 7;
			this.addCharacterCancelBtn.Text = "Close";
			this.addCharacterCancelBtn.UseVisualStyleBackColor = true;
			this.addCharacterCancelBtn.Click += new System.EventHandler(this.newCharacterCancelBtn_Click);
			// 
			// addCharacterSaveBtn
			// 
			this.addCharacterSaveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.addCharacterSaveBtn.Location = new System.Drawing.Point(63, 85);
			this.addCharacterSaveBtn.Name = "addCharacterSaveBtn";
			this.addCharacterSaveBtn.Size = new System.Drawing.Size(75, 23);
			this.addCharacterSaveBtn.TabIndex = 6;
			this.addCharacterSaveBtn.Text = "Save";
			this.addCharacterSaveBtn.UseVisualStyleBackColor = true;
			this.addCharacterSaveBtn.Click += new System.EventHandler(this.newCharacterSaveBtn_Click);
			// 
			// mainWindowTC
			// 
			this.mainWindowTC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mainWindowTC.Controls.Add(this.addCharacterTab);
			this.mainWindowTC.Cursor = System.Windows.Forms.Cursors.Default;
			this.mainWindowTC.Location = new System.Drawing.Point(0, 0);
			this.mainWindowTC.Margin = new System.Windows.Forms.Padding(0);
			this.mainWindowTC.Name = "mainWindowTC";
			this.mainWindowTC.Padding = new System.Drawing.Point(0, 0);
			this.mainWindowTC.SelectedIndex = 0;
			this.mainWindowTC.Size = new System.Drawing.Size(284, 140);
			this.mainWindowTC.TabIndex = 0;
			this.mainWindowTC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mainWindowTC_MouseClick);
			// 
			// addCharacterTab
			// 
			this.addCharacterTab.Controls.Add(this.addCharacterCancelBtn);
			this.addCharacterTab.Controls.Add(this.addCharacterSaveBtn);
			this.addCharacterTab.Controls.Add(this.authKeyTextBox);
			this.addCharacterTab.Controls.Add(this.authKeyLbl);
			this.addCharacterTab.Location = new System.Drawing.Point(4, 22);
			this.addCharacterTab.Name = "addCharacterTab";
			this.addCharacterTab.Padding = new System.Windows.Forms.Padding(3);
			this.addCharacterTab.Size = new System.Drawing.Size(276, 114);
			this.addCharacterTab.TabIndex = 0;
			this.addCharacterTab.Text = "Add";
			this.addCharacterTab.UseVisualStyleBackColor = true;
			// 
			// appStatus
			// 
			this.appStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusLbl});
			this.appStatus.Location = new System.Drawing.Point(0, 140);
			this.appStatus.Name = "appStatus";
			this.appStatus.Size = new System.Drawing.Size(284, 22);
			this.appStatus.TabIndex = 1;
			this.appStatus.Text = "Status";
			// 
			// statusLbl
			// 
			this.statusLbl.Name = "statusLbl";
			this.statusLbl.Size = new System.Drawing.Size(118, 17);
			this.statusLbl.Text = global::AAMon.Properties.Settings.Default.ApplicationName;
			// 
			// appTimer
			// 
			this.appTimer.Enabled = true;
			this.appTimer.Interval = 1000;
			this.appTimer.Tick += new System.EventHandler(this.appTimer_Tick);
			// 
			// trayIcon
			// 
			this.trayIcon.ContextMenuStrip = this.trayMenu;
			this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("trayIcon.Icon")));
			this.trayIcon.Text = global::AAMon.Properties.Settings.Default.ApplicationName;
			this.trayIcon.Visible = true;
			this.trayIcon.DoubleClick += new System.EventHandler(this.trayIcon_DoubleClick);
			// 
			// trayMenu
			// 
			this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.restoreMenuItem,
			this.toolStripSeparator1,
			this.charactersMenuItem,
			this.toolStripSeparator2,
			this.settingsMenuItem,
			this.helpMenuItem,
			this.toolStripSeparator3,
			this.exitMenuItem});
			this.trayMenu.Name = "trayMenu";
			this.trayMenu.Size = new System.Drawing.Size(131, 132);
			// 
			// restoreMenuItem
			// 
			this.restoreMenuItem.Enabled = false;
			this.restoreMenuItem.Name = "restoreMenuItem";
			this.restoreMenuItem.Size = new System.Drawing.Size(130, 22);
			this.restoreMenuItem.Text = "Restore";
			this.restoreMenuItem.Click += new System.EventHandler(this.restoreMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(127, 6);
			// 
			// charactersMenuItem
			// 
			this.charactersMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.addCharacterMenuItem,
			this.updateCharactersMenuItem,
			this.showAllCharactersMenuItem,
			this.toolStripSeparator5});
			this.charactersMenuItem.Name = "charactersMenuItem";
			this.charactersMenuItem.Size = new System.Drawing.Size(130, 22);
			this.charactersMenuItem.Text = "Characters";
			// 
			// addCharacterMenuItem
			// 
			this.addCharacterMenuItem.Name = "addCharacterMenuItem";
			this.addCharacterMenuItem.Size = new System.Drawing.Size(175, 22);
			this.addCharacterMenuItem.Text = "Add character";
			this.addCharacterMenuItem.Click += new System.EventHandler(this.addCharacterMenuItem_Click);
			// 
			// updateCharactersMenuItem
			// 
			this.updateCharactersMenuItem.Name = "updateCharactersMenuItem";
			this.updateCharactersMenuItem.Size = new System.Drawing.Size(175, 22);
			this.updateCharactersMenuItem.Text = "Update characters";
			this.updateCharactersMenuItem.Click += new System.EventHandler(this.reloadCharactersMenuItem_Click);
			// 
			// showAllCharactersMenuItem
			// 
			this.showAllCharactersMenuItem.Name = "showAllCharactersMenuItem";
			this.showAllCharactersMenuItem.Size = new System.Drawing.Size(175, 22);
			this.showAllCharactersMenuItem.Text = "Show all characters";
			this.showAllCharactersMenuItem.Click += new System.EventHandler(this.showAllCharactersMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(172, 6);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(127, 6);
			// 
			// settingsMenuItem
			// 
			this.settingsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.alwaysOnTopMenuItem,
			this.showStatusbarMenuItem,
			this.autoStartMenuItem,
			this.skillTrainingCompletedMenuItem,
			this.toolStripSeparator6,
			this.changeFontMenuItem,
			this.notificationSoundMenuItem,
			this.toolStripSeparator8,
			this.openSettingsFolderMenuItem,
			this.saveSettingsMenuItem});
			this.settingsMenuItem.Name = "settingsMenuItem";
			this.settingsMenuItem.Size = new System.Drawing.Size(130, 22);
			this.settingsMenuItem.Text = "Settings";
			// 
			// alwaysOnTopMenuItem
			// 
			this.alwaysOnTopMenuItem.Checked = global::AAMon.Properties.Settings.Default.AlwaysOnTop;
			this.alwaysOnTopMenuItem.CheckOnClick = true;
			this.alwaysOnTopMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.alwaysOnTopMenuItem.Name = "alwaysOnTopMenuItem";
			this.alwaysOnTopMenuItem.Size = new System.Drawing.Size(222, 22);
			this.alwaysOnTopMenuItem.Text = "Always on top";
			this.alwaysOnTopMenuItem.Click += new System.EventHandler(this.alwaysOnTopMenuItem_Click);
			// 
			// showStatusbarMenuItem
			// 
			this.showStatusbarMenuItem.Checked = global::AAMon.Properties.Settings.Default.ShowStatusBar;
			this.showStatusbarMenuItem.CheckOnClick = true;
			this.showStatusbarMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showStatusbarMenuItem.Name = "showStatusbarMenuItem";
			this.showStatusbarMenuItem.Size = new System.Drawing.Size(222, 22);
			this.showStatusbarMenuItem.Text = "Show statusbar";
			this.showStatusbarMenuItem.Click += new System.EventHandler(this.showStatusbarMenuItem_Click);
			// 
			// autoStartMenuItem
			// 
			this.autoStartMenuItem.Checked = global::AAMon.Properties.Settings.Default.AutoStartWithWindows;
			this.autoStartMenuItem.CheckOnClick = true;
			this.autoStartMenuItem.Name = "autoStartMenuItem";
			this.autoStartMenuItem.Size = new System.Drawing.Size(222, 22);
			this.autoStartMenuItem.Text = "Launch on Windows startup";
			this.autoStartMenuItem.Click += new System.EventHandler(this.autoStartMenuItem_Click);
			// 
			// skillTrainingCompletedMenuItem
			// 
			this.skillTrainingCompletedMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.skillTrainingCompletedPlayNotificationSoundMenuItem,
			this.skillTrainingCompletedRestoreWindowMenuItem});
			this.skillTrainingCompletedMenuItem.Name = "skillTrainingCompletedMenuItem";
			this.skillTrainingCompletedMenuItem.Size = new System.Drawing.Size(222, 22);
			this.skillTrainingCompletedMenuItem.Text = "Skill training completed";
			// 
			// skillTrainingCompletedPlayNotificationSoundMenuItem
			// 
			this.skillTrainingCompletedPlayNotificationSoundMenuItem.Checked = global::AAMon.Properties.Settings.Default.PlayNotificationSoundOnSkillCompletion;
			this.skillTrainingCompletedPlayNotificationSoundMenuItem.CheckOnClick = true;
			this.skillTrainingCompletedPlayNotificationSoundMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.skillTrainingCompletedPlayNotificationSoundMenuItem.Name = "skillTrainingCompletedPlayNotificationSoundMenuItem";
			this.skillTrainingCompletedPlayNotificationSoundMenuItem.Size = new System.Drawing.Size(196, 22);
			this.skillTrainingCompletedPlayNotificationSoundMenuItem.Text = "Play notification sound";
			this.skillTrainingCompletedPlayNotificationSoundMenuItem.Click += new System.EventHandler(this.skillTrainingCompletedPlayNotificationSoundMenuItem_Click);
			// 
			// skillTrainingCompletedRestoreWindowMenuItem
			// 
			this.skillTrainingCompletedRestoreWindowMenuItem.Checked = global::AAMon.Properties.Settings.Default.RestoreOnSkillCompletion;
			this.skillTrainingCompletedRestoreWindowMenuItem.CheckOnClick = true;
			this.skillTrainingCompletedRestoreWindowMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.skillTrainingCompletedRestoreWindowMenuItem.Name = "skillTrainingCompletedRestoreWindowMenuItem";
			this.skillTrainingCompletedRestoreWindowMenuItem.Size = new System.Drawing.Size(196, 22);
			this.skillTrainingCompletedRestoreWindowMenuItem.Text = "Restore window";
			this.skillTrainingCompletedRestoreWindowMenuItem.Click += new System.EventHandler(this.skillTrainingCompleteRestoreWindowMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(219, 6);
			// 
			// changeFontMenuItem
			// 
			this.changeFontMenuItem.Name = "changeFontMenuItem";
			this.changeFontMenuItem.Size = new System.Drawing.Size(222, 22);
			this.changeFontMenuItem.Text = "Change font...";
			this.changeFontMenuItem.Click += new System.EventHandler(this.changeFontMenuItem_Click);
			// 
			// notificationSoundMenuItem
			// 
			this.notificationSoundMenuItem.Name = "notificationSoundMenuItem";
			this.notificationSoundMenuItem.Size = new System.Drawing.Size(222, 22);
			this.notificationSoundMenuItem.Text = "Notification sound...";
			this.notificationSoundMenuItem.Click += new System.EventHandler(this.notificationSoundMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(219, 6);
			// 
			// openSettingsFolderMenuItem
			// 
			this.openSettingsFolderMenuItem.Name = "openSettingsFolderMenuItem";
			this.openSettingsFolderMenuItem.Size = new System.Drawing.Size(222, 22);
			this.openSettingsFolderMenuItem.Text = "Open settings folder";
			this.openSettingsFolderMenuItem.Click += new System.EventHandler(this.openSettingsFolderMenuItem_Click);
			// 
			// saveSettingsMenuItem
			// 
			this.saveSettingsMenuItem.Name = "saveSettingsMenuItem";
			this.saveSettingsMenuItem.Size = new System.Drawing.Size(222, 22);
			this.saveSettingsMenuItem.Text = "Save settings";
			this.saveSettingsMenuItem.Click += new System.EventHandler(this.saveSettingsMenuItem_Click);
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutMenuItem,
			this.toolStripSeparator4,
			this.checkForNewVersionMenuItem,
			this.toolStripSeparator7,
			this.homepageMenuItem,
			this.aamonMenuItem});
			this.helpMenuItem.Name = "helpMenuItem";
			this.helpMenuItem.Size = new System.Drawing.Size(130, 22);
			this.helpMenuItem.Text = "Help";
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Name = "aboutMenuItem";
			this.aboutMenuItem.Size = new System.Drawing.Size(191, 22);
			this.aboutMenuItem.Text = "About";
			this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(188, 6);
			// 
			// checkForNewVersionMenuItem
			// 
			this.checkForNewVersionMenuItem.Name = "checkForNewVersionMenuItem";
			this.checkForNewVersionMenuItem.Size = new System.Drawing.Size(191, 22);
			this.checkForNewVersionMenuItem.Text = "Check for new version";
			this.checkForNewVersionMenuItem.Click += new System.EventHandler(this.checkForNewVersionMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(188, 6);
			// 
			// homepageMenuItem
			// 
			this.homepageMenuItem.Name = "homepageMenuItem";
			this.homepageMenuItem.Size = new System.Drawing.Size(191, 22);
			this.homepageMenuItem.Text = "GameHub: Homepage";
			this.homepageMenuItem.Click += new System.EventHandler(this.homepageMenuItem_Click);
			// 
			// aamonMenuItem
			// 
			this.aamonMenuItem.Name = "aamonMenuItem";
			this.aamonMenuItem.Size = new System.Drawing.Size(191, 22);
			this.aamonMenuItem.Text = "GameHub: AAMon";
			this.aamonMenuItem.Click += new System.EventHandler(this.aamonMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(127, 6);
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Name = "exitMenuItem";
			this.exitMenuItem.Size = new System.Drawing.Size(130, 22);
			this.exitMenuItem.Text = "Exit";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// tabCMS
			// 
			this.tabCMS.Name = "tabCMS";
			this.tabCMS.Size = new System.Drawing.Size(61, 4);
			this.tabCMS.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.tabCMS_Closed);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 162);
			this.Controls.Add(this.appStatus);
			this.Controls.Add(this.mainWindowTC);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(150, 92);
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = global::AAMon.Properties.Settings.Default.ApplicationName;
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.DoubleClick += new System.EventHandler(this.MainForm_DoubleClick);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.mainWindowTC.ResumeLayout(false);
			this.addCharacterTab.ResumeLayout(false);
			this.addCharacterTab.PerformLayout();
			this.appStatus.ResumeLayout(false);
			this.appStatus.PerformLayout();
			this.trayMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label authKeyLbl;
		private System.Windows.Forms.TextBox authKeyTextBox;
		private System.Windows.Forms.Button addCharacterSaveBtn;
		private System.Windows.Forms.Button addCharacterCancelBtn;
		private System.Windows.Forms.TabControl mainWindowTC;
		private System.Windows.Forms.TabPage addCharacterTab;
		private System.Windows.Forms.StatusStrip appStatus;
		private System.Windows.Forms.ToolStripStatusLabel statusLbl;
		private System.Windows.Forms.Timer appTimer;
		private System.Windows.Forms.NotifyIcon trayIcon;
		private System.Windows.Forms.ContextMenuStrip trayMenu;
		private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
		private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem charactersMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addCharacterMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
		private System.Windows.Forms.ToolStripMenuItem homepageMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aamonMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showStatusbarMenuItem;
		private System.Windows.Forms.ToolStripMenuItem updateCharactersMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem saveSettingsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alwaysOnTopMenuItem;
		private System.Windows.Forms.ToolStripMenuItem skillTrainingCompletedMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkForNewVersionMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem openSettingsFolderMenuItem;
		private System.Windows.Forms.ToolStripMenuItem autoStartMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeFontMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem showAllCharactersMenuItem;
		private System.Windows.Forms.ToolStripMenuItem notificationSoundMenuItem;
		private System.Windows.Forms.ToolStripMenuItem skillTrainingCompletedRestoreWindowMenuItem;
		private System.Windows.Forms.ToolStripMenuItem skillTrainingCompletedPlayNotificationSoundMenuItem;
		private System.Windows.Forms.ContextMenuStrip tabCMS;
	}
}
