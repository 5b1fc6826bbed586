namespace GaldaNex
{
    partial class OptionsForm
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.optionsTabControl = new System.Windows.Forms.TabControl();
            this.generalTab = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.sendPrivateCheck = new System.Windows.Forms.CheckBox();
            this.sendGlobalCheck = new System.Windows.Forms.CheckBox();
            this.sendLocalCheck = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.privateRadioButton = new System.Windows.Forms.RadioButton();
            this.globalRadioButton = new System.Windows.Forms.RadioButton();
            this.localRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.saveTimestampsCheck = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.savePathTextbox = new System.Windows.Forms.TextBox();
            this.saveLogCheck = new System.Windows.Forms.CheckBox();
            this.saveChatCheck = new System.Windows.Forms.CheckBox();
            this.saveAllCheck = new System.Windows.Forms.CheckBox();
            this.autoSaveLogsCheck = new System.Windows.Forms.CheckBox();
            this.databaseTab = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dbConnectionButton = new System.Windows.Forms.Button();
            this.databaseNameTextbox = new System.Windows.Forms.TextBox();
            this.passwordTextbox = new System.Windows.Forms.TextBox();
            this.portTextbox = new System.Windows.Forms.TextBox();
            this.usernameTextbox = new System.Windows.Forms.TextBox();
            this.databaseNameLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.portLabel = new System.Windows.Forms.Label();
            this.serverAddressTextbox = new System.Windows.Forms.TextBox();
            this.serverAddressLabel = new System.Windows.Forms.Label();
            this.notificationsTab = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.soundCheck = new System.Windows.Forms.CheckBox();
            this.ts3NotificationCheck = new System.Windows.Forms.CheckBox();
            this.windowFlashCheck = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.keywordsTextBox = new System.Windows.Forms.TextBox();
            this.notificationCooldownNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.adminCooldownLabel = new System.Windows.Forms.Label();
            this.banMessageTab = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.banTextBox = new System.Windows.Forms.TextBox();
            this.ts3Tab = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tsConnectionButton = new System.Windows.Forms.Button();
            this.ts3ServerIDNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ts3ServerIDLabel = new System.Windows.Forms.Label();
            this.ts3PasswordText = new System.Windows.Forms.TextBox();
            this.ts3PortTextBox = new System.Windows.Forms.TextBox();
            this.ts3UsernameTextbox = new System.Windows.Forms.TextBox();
            this.ts3PasswordLabel = new System.Windows.Forms.Label();
            this.ts3UsernameLabel = new System.Windows.Forms.Label();
            this.ts3PortLabel = new System.Windows.Forms.Label();
            this.ts3AddressTextbox = new System.Windows.Forms.TextBox();
            this.ts3ServerAddressLabel = new System.Windows.Forms.Label();
            this.ts3AdminsTab = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ts3AdminTextBox = new System.Windows.Forms.TextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.optionsTabControl.SuspendLayout();
            this.generalTab.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.databaseTab.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.notificationsTab.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notificationCooldownNumericUpDown)).BeginInit();
            this.banMessageTab.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.ts3Tab.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ts3ServerIDNumericUpDown)).BeginInit();
            this.ts3AdminsTab.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionsTabControl
            // 
            this.optionsTabControl.Controls.Add(this.generalTab);
            this.optionsTabControl.Controls.Add(this.databaseTab);
            this.optionsTabControl.Controls.Add(this.notificationsTab);
            this.optionsTabControl.Controls.Add(this.banMessageTab);
            this.optionsTabControl.Controls.Add(this.ts3Tab);
            this.optionsTabControl.Controls.Add(this.ts3AdminsTab);
            this.optionsTabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionsTabControl.Location = new System.Drawing.Point(0, 0);
            this.optionsTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.optionsTabControl.Name = "optionsTabControl";
            this.optionsTabControl.SelectedIndex = 0;
            this.optionsTabControl.Size = new System.Drawing.Size(416, 184);
            this.optionsTabControl.TabIndex = 0;
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.groupBox2);
            this.generalTab.Controls.Add(this.groupBox1);
            this.generalTab.Location = new System.Drawing.Point(4, 22);
            this.generalTab.Margin = new System.Windows.Forms.Padding(0);
            this.generalTab.Name = "generalTab";
            this.generalTab.Size = new System.Drawing.Size(408, 158);
            this.generalTab.TabIndex = 0;
            this.generalTab.Text = "General";
            this.generalTab.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox2.Location = new System.Drawing.Point(281, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(127, 158);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Database";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.sendPrivateCheck);
            this.groupBox4.Controls.Add(this.sendGlobalCheck);
            this.groupBox4.Controls.Add(this.sendLocalCheck);
            this.groupBox4.Location = new System.Drawing.Point(6, 77);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(114, 77);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Send player info to:";
            // 
            // sendPrivateCheck
            // 
            this.sendPrivateCheck.AutoSize = true;
            this.sendPrivateCheck.Location = new System.Drawing.Point(6, 54);
            this.sendPrivateCheck.Name = "sendPrivateCheck";
            this.sendPrivateCheck.Size = new System.Drawing.Size(59, 17);
            this.sendPrivateCheck.TabIndex = 2;
            this.sendPrivateCheck.Text = "Private";
            this.sendPrivateCheck.UseVisualStyleBackColor = true;
            this.sendPrivateCheck.CheckedChanged += new System.EventHandler(this.sendPrivateCheck_CheckedChanged);
            // 
            // sendGlobalCheck
            // 
            this.sendGlobalCheck.AutoSize = true;
            this.sendGlobalCheck.Location = new System.Drawing.Point(6, 35);
            this.sendGlobalCheck.Name = "sendGlobalCheck";
            this.sendGlobalCheck.Size = new System.Drawing.Size(56, 17);
            this.sendGlobalCheck.TabIndex = 1;
            this.sendGlobalCheck.Text = "Global";
            this.sendGlobalCheck.UseVisualStyleBackColor = true;
            this.sendGlobalCheck.CheckedChanged += new System.EventHandler(this.sendGlobalCheck_CheckedChanged);
            // 
            // sendLocalCheck
            // 
            this.sendLocalCheck.AutoSize = true;
            this.sendLocalCheck.Location = new System.Drawing.Point(6, 16);
            this.sendLocalCheck.Name = "sendLocalCheck";
            this.sendLocalCheck.Size = new System.Drawing.Size(52, 17);
            this.sendLocalCheck.TabIndex = 0;
            this.sendLocalCheck.Text = "Local";
            this.sendLocalCheck.UseVisualStyleBackColor = true;
            this.sendLocalCheck.CheckedChanged += new System.EventHandler(this.sendLocalCheck_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.privateRadioButton);
            this.groupBox3.Controls.Add(this.globalRadioButton);
            this.groupBox3.Controls.Add(this.localRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(6, 14);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(114, 59);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Display:";
            // 
            // privateRadioButton
            // 
            this.privateRadioButton.AutoSize = true;
            this.privateRadioButton.Location = new System.Drawing.Point(6, 38);
            this.privateRadioButton.Name = "privateRadioButton";
            this.privateRadioButton.Size = new System.Drawing.Size(58, 17);
            this.privateRadioButton.TabIndex = 3;
            this.privateRadioButton.TabStop = true;
            this.privateRadioButton.Text = "Private";
            this.privateRadioButton.UseVisualStyleBackColor = true;
            this.privateRadioButton.CheckedChanged += new System.EventHandler(this.privateRadioButton_CheckedChanged);
            // 
            // globalRadioButton
            // 
            this.globalRadioButton.AutoSize = true;
            this.globalRadioButton.Location = new System.Drawing.Point(59, 17);
            this.globalRadioButton.Name = "globalRadioButton";
            this.globalRadioButton.Size = new System.Drawing.Size(55, 17);
            this.globalRadioButton.TabIndex = 2;
            this.globalRadioButton.TabStop = true;
            this.globalRadioButton.Text = "Global";
            this.globalRadioButton.UseVisualStyleBackColor = true;
            this.globalRadioButton.CheckedChanged += new System.EventHandler(this.globalRadioButton_CheckedChanged);
            // 
            // localRadioButton
            // 
            this.localRadioButton.AutoSize = true;
            this.localRadioButton.Location = new System.Drawing.Point(6, 17);
            this.localRadioButton.Name = "localRadioButton";
            this.localRadioButton.Size = new System.Drawing.Size(51, 17);
            this.localRadioButton.TabIndex = 1;
            this.localRadioButton.TabStop = true;
            this.localRadioButton.Text = "Local";
            this.localRadioButton.UseVisualStyleBackColor = true;
            this.localRadioButton.CheckedChanged += new System.EventHandler(this.localRadioButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.saveTimestampsCheck);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.savePathTextbox);
            this.groupBox1.Controls.Add(this.saveLogCheck);
            this.groupBox1.Controls.Add(this.saveChatCheck);
            this.groupBox1.Controls.Add(this.saveAllCheck);
            this.groupBox1.Controls.Add(this.autoSaveLogsCheck);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(279, 158);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Log Saving";
            // 
            // saveTimestampsCheck
            // 
            this.saveTimestampsCheck.AutoSize = true;
            this.saveTimestampsCheck.Enabled = false;
            this.saveTimestampsCheck.Location = new System.Drawing.Point(98, 42);
            this.saveTimestampsCheck.Name = "saveTimestampsCheck";
            this.saveTimestampsCheck.Size = new System.Drawing.Size(110, 17);
            this.saveTimestampsCheck.TabIndex = 5;
            this.saveTimestampsCheck.Text = "Save Timestamps";
            this.saveTimestampsCheck.UseVisualStyleBackColor = true;
            this.saveTimestampsCheck.CheckedChanged += new System.EventHandler(this.saveTimestampsCheck_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Save Path:";
            // 
            // savePathTextbox
            // 
            this.savePathTextbox.Enabled = false;
            this.savePathTextbox.Location = new System.Drawing.Point(6, 124);
            this.savePathTextbox.Name = "savePathTextbox";
            this.savePathTextbox.Size = new System.Drawing.Size(267, 20);
            this.savePathTextbox.TabIndex = 6;
            this.savePathTextbox.Click += new System.EventHandler(this.savePathTextbox_Click);
            // 
            // saveLogCheck
            // 
            this.saveLogCheck.AutoSize = true;
            this.saveLogCheck.Enabled = false;
            this.saveLogCheck.Location = new System.Drawing.Point(18, 88);
            this.saveLogCheck.Name = "saveLogCheck";
            this.saveLogCheck.Size = new System.Drawing.Size(72, 17);
            this.saveLogCheck.TabIndex = 4;
            this.saveLogCheck.Text = "Save Log";
            this.saveLogCheck.UseVisualStyleBackColor = true;
            this.saveLogCheck.CheckedChanged += new System.EventHandler(this.saveLogCheck_CheckedChanged);
            // 
            // saveChatCheck
            // 
            this.saveChatCheck.AutoSize = true;
            this.saveChatCheck.Enabled = false;
            this.saveChatCheck.Location = new System.Drawing.Point(18, 65);
            this.saveChatCheck.Name = "saveChatCheck";
            this.saveChatCheck.Size = new System.Drawing.Size(76, 17);
            this.saveChatCheck.TabIndex = 3;
            this.saveChatCheck.Text = "Save Chat";
            this.saveChatCheck.UseVisualStyleBackColor = true;
            this.saveChatCheck.CheckedChanged += new System.EventHandler(this.saveChatCheck_CheckedChanged);
            // 
            // saveAllCheck
            // 
            this.saveAllCheck.AutoSize = true;
            this.saveAllCheck.Enabled = false;
            this.saveAllCheck.Location = new System.Drawing.Point(18, 42);
            this.saveAllCheck.Name = "saveAllCheck";
            this.saveAllCheck.Size = new System.Drawing.Size(65, 17);
            this.saveAllCheck.TabIndex = 2;
            this.saveAllCheck.Text = "Save All";
            this.saveAllCheck.UseVisualStyleBackColor = true;
            this.saveAllCheck.CheckedChanged += new System.EventHandler(this.saveAllCheck_CheckedChanged);
            // 
            // autoSaveLogsCheck
            // 
            this.autoSaveLogsCheck.AutoSize = true;
            this.autoSaveLogsCheck.Location = new System.Drawing.Point(6, 19);
            this.autoSaveLogsCheck.Name = "autoSaveLogsCheck";
            this.autoSaveLogsCheck.Size = new System.Drawing.Size(102, 17);
            this.autoSaveLogsCheck.TabIndex = 1;
            this.autoSaveLogsCheck.Text = "Auto Save Logs";
            this.autoSaveLogsCheck.UseVisualStyleBackColor = true;
            this.autoSaveLogsCheck.CheckedChanged += new System.EventHandler(this.autoSaveLogsCheck_CheckedChanged);
            // 
            // databaseTab
            // 
            this.databaseTab.Controls.Add(this.groupBox5);
            this.databaseTab.Location = new System.Drawing.Point(4, 22);
            this.databaseTab.Name = "databaseTab";
            this.databaseTab.Padding = new System.Windows.Forms.Padding(3);
            this.databaseTab.Size = new System.Drawing.Size(408, 158);
            this.databaseTab.TabIndex = 1;
            this.databaseTab.Text = "Database";
            this.databaseTab.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.dbConnectionButton);
            this.groupBox5.Controls.Add(this.databaseNameTextbox);
            this.groupBox5.Controls.Add(this.passwordTextbox);
            this.groupBox5.Controls.Add(this.portTextbox);
            this.groupBox5.Controls.Add(this.usernameTextbox);
            this.groupBox5.Controls.Add(this.databaseNameLabel);
            this.groupBox5.Controls.Add(this.passwordLabel);
            this.groupBox5.Controls.Add(this.usernameLabel);
            this.groupBox5.Controls.Add(this.portLabel);
            this.groupBox5.Controls.Add(this.serverAddressTextbox);
            this.groupBox5.Controls.Add(this.serverAddressLabel);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(402, 152);
            this.groupBox5.TabIndex = 28;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Private Database Connection";
            // 
            // dbConnectionButton
            // 
            this.dbConnectionButton.Location = new System.Drawing.Point(225, 121);
            this.dbConnectionButton.Name = "dbConnectionButton";
            this.dbConnectionButton.Size = new System.Drawing.Size(108, 23);
            this.dbConnectionButton.TabIndex = 38;
            this.dbConnectionButton.Text = "Test Connection";
            this.dbConnectionButton.UseVisualStyleBackColor = true;
            this.dbConnectionButton.Click += new System.EventHandler(this.dbConnectionButton_Click);
            // 
            // databaseNameTextbox
            // 
            this.databaseNameTextbox.Location = new System.Drawing.Point(111, 95);
            this.databaseNameTextbox.Name = "databaseNameTextbox";
            this.databaseNameTextbox.Size = new System.Drawing.Size(222, 20);
            this.databaseNameTextbox.TabIndex = 32;
            this.databaseNameTextbox.TextChanged += new System.EventHandler(this.databaseNameTextbox_TextChanged);
            // 
            // passwordTextbox
            // 
            this.passwordTextbox.Location = new System.Drawing.Point(111, 69);
            this.passwordTextbox.Name = "passwordTextbox";
            this.passwordTextbox.PasswordChar = '*';
            this.passwordTextbox.Size = new System.Drawing.Size(222, 20);
            this.passwordTextbox.TabIndex = 31;
            this.passwordTextbox.TextChanged += new System.EventHandler(this.passwordTextbox_TextChanged);
            // 
            // portTextbox
            // 
            this.portTextbox.Location = new System.Drawing.Point(283, 17);
            this.portTextbox.Name = "portTextbox";
            this.portTextbox.Size = new System.Drawing.Size(50, 20);
            this.portTextbox.TabIndex = 29;
            this.portTextbox.TextChanged += new System.EventHandler(this.portTextbox_TextChanged);
            // 
            // usernameTextbox
            // 
            this.usernameTextbox.Location = new System.Drawing.Point(111, 43);
            this.usernameTextbox.Name = "usernameTextbox";
            this.usernameTextbox.Size = new System.Drawing.Size(222, 20);
            this.usernameTextbox.TabIndex = 30;
            this.usernameTextbox.TextChanged += new System.EventHandler(this.usernameTextbox_TextChanged);
            // 
            // databaseNameLabel
            // 
            this.databaseNameLabel.AutoSize = true;
            this.databaseNameLabel.Location = new System.Drawing.Point(21, 98);
            this.databaseNameLabel.Name = "databaseNameLabel";
            this.databaseNameLabel.Size = new System.Drawing.Size(84, 13);
            this.databaseNameLabel.TabIndex = 37;
            this.databaseNameLabel.Text = "Database Name";
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(52, 72);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(53, 13);
            this.passwordLabel.TabIndex = 36;
            this.passwordLabel.Text = "Password";
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.Location = new System.Drawing.Point(50, 46);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(55, 13);
            this.usernameLabel.TabIndex = 35;
            this.usernameLabel.Text = "Username";
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(251, 20);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(26, 13);
            this.portLabel.TabIndex = 34;
            this.portLabel.Text = "Port";
            // 
            // serverAddressTextbox
            // 
            this.serverAddressTextbox.Location = new System.Drawing.Point(111, 17);
            this.serverAddressTextbox.Name = "serverAddressTextbox";
            this.serverAddressTextbox.Size = new System.Drawing.Size(132, 20);
            this.serverAddressTextbox.TabIndex = 28;
            this.serverAddressTextbox.TextChanged += new System.EventHandler(this.serverAddressTextbox_TextChanged);
            // 
            // serverAddressLabel
            // 
            this.serverAddressLabel.AutoSize = true;
            this.serverAddressLabel.Location = new System.Drawing.Point(2, 20);
            this.serverAddressLabel.Name = "serverAddressLabel";
            this.serverAddressLabel.Size = new System.Drawing.Size(103, 13);
            this.serverAddressLabel.TabIndex = 33;
            this.serverAddressLabel.Text = "SQL Server Address";
            // 
            // notificationsTab
            // 
            this.notificationsTab.Controls.Add(this.groupBox6);
            this.notificationsTab.Location = new System.Drawing.Point(4, 22);
            this.notificationsTab.Name = "notificationsTab";
            this.notificationsTab.Padding = new System.Windows.Forms.Padding(3);
            this.notificationsTab.Size = new System.Drawing.Size(408, 158);
            this.notificationsTab.TabIndex = 2;
            this.notificationsTab.Text = "Notifications";
            this.notificationsTab.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.soundCheck);
            this.groupBox6.Controls.Add(this.ts3NotificationCheck);
            this.groupBox6.Controls.Add(this.windowFlashCheck);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.keywordsTextBox);
            this.groupBox6.Controls.Add(this.notificationCooldownNumericUpDown);
            this.groupBox6.Controls.Add(this.adminCooldownLabel);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(397, 152);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Notifications";
            // 
            // soundCheck
            // 
            this.soundCheck.AutoSize = true;
            this.soundCheck.Location = new System.Drawing.Point(283, 50);
            this.soundCheck.Name = "soundCheck";
            this.soundCheck.Size = new System.Drawing.Size(80, 17);
            this.soundCheck.TabIndex = 42;
            this.soundCheck.Text = "Play Sound";
            this.soundCheck.UseVisualStyleBackColor = true;
            this.soundCheck.CheckedChanged += new System.EventHandler(this.notificationCheck_CheckedChanged);
            // 
            // ts3NotificationCheck
            // 
            this.ts3NotificationCheck.AutoSize = true;
            this.ts3NotificationCheck.Location = new System.Drawing.Point(283, 32);
            this.ts3NotificationCheck.Name = "ts3NotificationCheck";
            this.ts3NotificationCheck.Size = new System.Drawing.Size(102, 17);
            this.ts3NotificationCheck.TabIndex = 41;
            this.ts3NotificationCheck.Text = "TS3 Notification";
            this.ts3NotificationCheck.UseVisualStyleBackColor = true;
            this.ts3NotificationCheck.CheckedChanged += new System.EventHandler(this.notificationCheck_CheckedChanged);
            // 
            // windowFlashCheck
            // 
            this.windowFlashCheck.AutoSize = true;
            this.windowFlashCheck.Location = new System.Drawing.Point(283, 14);
            this.windowFlashCheck.Name = "windowFlashCheck";
            this.windowFlashCheck.Size = new System.Drawing.Size(108, 17);
            this.windowFlashCheck.TabIndex = 40;
            this.windowFlashCheck.Text = "Flash the window";
            this.windowFlashCheck.UseVisualStyleBackColor = true;
            this.windowFlashCheck.CheckedChanged += new System.EventHandler(this.windowFlashCheck_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(158, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "(Seperate entries with a comma)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(270, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Notify me when these words or phrases are said in chat:";
            // 
            // keywordsTextBox
            // 
            this.keywordsTextBox.Location = new System.Drawing.Point(7, 71);
            this.keywordsTextBox.Multiline = true;
            this.keywordsTextBox.Name = "keywordsTextBox";
            this.keywordsTextBox.Size = new System.Drawing.Size(384, 75);
            this.keywordsTextBox.TabIndex = 37;
            this.keywordsTextBox.TextChanged += new System.EventHandler(this.keywordsTextBox_TextChanged);
            // 
            // notificationCooldownNumericUpDown
            // 
            this.notificationCooldownNumericUpDown.Location = new System.Drawing.Point(152, 19);
            this.notificationCooldownNumericUpDown.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.notificationCooldownNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.notificationCooldownNumericUpDown.Name = "notificationCooldownNumericUpDown";
            this.notificationCooldownNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.notificationCooldownNumericUpDown.TabIndex = 36;
            this.notificationCooldownNumericUpDown.ThousandsSeparator = true;
            this.notificationCooldownNumericUpDown.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.notificationCooldownNumericUpDown.ValueChanged += new System.EventHandler(this.notificationCooldownNumericUpDown_ValueChanged);
            // 
            // adminCooldownLabel
            // 
            this.adminCooldownLabel.AutoSize = true;
            this.adminCooldownLabel.Location = new System.Drawing.Point(4, 22);
            this.adminCooldownLabel.Name = "adminCooldownLabel";
            this.adminCooldownLabel.Size = new System.Drawing.Size(142, 13);
            this.adminCooldownLabel.TabIndex = 35;
            this.adminCooldownLabel.Text = "Admin Notification Cooldown";
            // 
            // banMessageTab
            // 
            this.banMessageTab.Controls.Add(this.groupBox8);
            this.banMessageTab.Location = new System.Drawing.Point(4, 22);
            this.banMessageTab.Name = "banMessageTab";
            this.banMessageTab.Padding = new System.Windows.Forms.Padding(3);
            this.banMessageTab.Size = new System.Drawing.Size(408, 158);
            this.banMessageTab.TabIndex = 4;
            this.banMessageTab.Text = "Ban Message";
            this.banMessageTab.UseVisualStyleBackColor = true;
            this.banMessageTab.Click += new System.EventHandler(this.banMessageTab_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Controls.Add(this.banTextBox);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox8.Location = new System.Drawing.Point(3, 3);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(397, 152);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Ban Reasons";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(158, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "(Seperate entries with a comma)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(318, 13);
            this.label5.TabIndex = 38;
            this.label5.Text = "Add custom Ban Message that will show on the Ban Players Form:";
            // 
            // banTextBox
            // 
            this.banTextBox.Location = new System.Drawing.Point(7, 71);
            this.banTextBox.Multiline = true;
            this.banTextBox.Name = "banTextBox";
            this.banTextBox.Size = new System.Drawing.Size(384, 75);
            this.banTextBox.TabIndex = 37;
            this.banTextBox.TextChanged += new System.EventHandler(this.banTextBox_TextChanged);
            // 
            // ts3Tab
            // 
            this.ts3Tab.Controls.Add(this.groupBox7);
            this.ts3Tab.Location = new System.Drawing.Point(4, 22);
            this.ts3Tab.Name = "ts3Tab";
            this.ts3Tab.Padding = new System.Windows.Forms.Padding(3);
            this.ts3Tab.Size = new System.Drawing.Size(408, 158);
            this.ts3Tab.TabIndex = 3;
            this.ts3Tab.Text = "TS3 Connection";
            this.ts3Tab.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.tsConnectionButton);
            this.groupBox7.Controls.Add(this.ts3ServerIDNumericUpDown);
            this.groupBox7.Controls.Add(this.ts3ServerIDLabel);
            this.groupBox7.Controls.Add(this.ts3PasswordText);
            this.groupBox7.Controls.Add(this.ts3PortTextBox);
            this.groupBox7.Controls.Add(this.ts3UsernameTextbox);
            this.groupBox7.Controls.Add(this.ts3PasswordLabel);
            this.groupBox7.Controls.Add(this.ts3UsernameLabel);
            this.groupBox7.Controls.Add(this.ts3PortLabel);
            this.groupBox7.Controls.Add(this.ts3AddressTextbox);
            this.groupBox7.Controls.Add(this.ts3ServerAddressLabel);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(3, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(402, 152);
            this.groupBox7.TabIndex = 29;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "TS3 Database Connection";
            // 
            // tsConnectionButton
            // 
            this.tsConnectionButton.Location = new System.Drawing.Point(225, 116);
            this.tsConnectionButton.Name = "tsConnectionButton";
            this.tsConnectionButton.Size = new System.Drawing.Size(108, 23);
            this.tsConnectionButton.TabIndex = 39;
            this.tsConnectionButton.Text = "Test Connection";
            this.tsConnectionButton.UseVisualStyleBackColor = true;
            this.tsConnectionButton.Click += new System.EventHandler(this.tsConnectionButton_Click);
            // 
            // ts3ServerIDNumericUpDown
            // 
            this.ts3ServerIDNumericUpDown.Location = new System.Drawing.Point(111, 119);
            this.ts3ServerIDNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.ts3ServerIDNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ts3ServerIDNumericUpDown.Name = "ts3ServerIDNumericUpDown";
            this.ts3ServerIDNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.ts3ServerIDNumericUpDown.TabIndex = 38;
            this.ts3ServerIDNumericUpDown.ThousandsSeparator = true;
            this.ts3ServerIDNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ts3ServerIDNumericUpDown.ValueChanged += new System.EventHandler(this.ts3ServerIDNumericUpDown_ValueChanged);
            // 
            // ts3ServerIDLabel
            // 
            this.ts3ServerIDLabel.AutoSize = true;
            this.ts3ServerIDLabel.Location = new System.Drawing.Point(52, 121);
            this.ts3ServerIDLabel.Name = "ts3ServerIDLabel";
            this.ts3ServerIDLabel.Size = new System.Drawing.Size(52, 13);
            this.ts3ServerIDLabel.TabIndex = 37;
            this.ts3ServerIDLabel.Text = "Server ID";
            // 
            // ts3PasswordText
            // 
            this.ts3PasswordText.Location = new System.Drawing.Point(111, 82);
            this.ts3PasswordText.Name = "ts3PasswordText";
            this.ts3PasswordText.PasswordChar = '*';
            this.ts3PasswordText.Size = new System.Drawing.Size(222, 20);
            this.ts3PasswordText.TabIndex = 31;
            this.ts3PasswordText.TextChanged += new System.EventHandler(this.ts3PasswordText_TextChanged);
            // 
            // ts3PortTextBox
            // 
            this.ts3PortTextBox.Location = new System.Drawing.Point(283, 30);
            this.ts3PortTextBox.Name = "ts3PortTextBox";
            this.ts3PortTextBox.Size = new System.Drawing.Size(50, 20);
            this.ts3PortTextBox.TabIndex = 29;
            this.ts3PortTextBox.TextChanged += new System.EventHandler(this.ts3PortTextBox_TextChanged);
            // 
            // ts3UsernameTextbox
            // 
            this.ts3UsernameTextbox.Location = new System.Drawing.Point(111, 56);
            this.ts3UsernameTextbox.Name = "ts3UsernameTextbox";
            this.ts3UsernameTextbox.Size = new System.Drawing.Size(222, 20);
            this.ts3UsernameTextbox.TabIndex = 30;
            this.ts3UsernameTextbox.TextChanged += new System.EventHandler(this.ts3UsernameTextbox_TextChanged);
            // 
            // ts3PasswordLabel
            // 
            this.ts3PasswordLabel.AutoSize = true;
            this.ts3PasswordLabel.Location = new System.Drawing.Point(52, 85);
            this.ts3PasswordLabel.Name = "ts3PasswordLabel";
            this.ts3PasswordLabel.Size = new System.Drawing.Size(53, 13);
            this.ts3PasswordLabel.TabIndex = 36;
            this.ts3PasswordLabel.Text = "Password";
            // 
            // ts3UsernameLabel
            // 
            this.ts3UsernameLabel.AutoSize = true;
            this.ts3UsernameLabel.Location = new System.Drawing.Point(50, 59);
            this.ts3UsernameLabel.Name = "ts3UsernameLabel";
            this.ts3UsernameLabel.Size = new System.Drawing.Size(55, 13);
            this.ts3UsernameLabel.TabIndex = 35;
            this.ts3UsernameLabel.Text = "Username";
            // 
            // ts3PortLabel
            // 
            this.ts3PortLabel.AutoSize = true;
            this.ts3PortLabel.Location = new System.Drawing.Point(251, 33);
            this.ts3PortLabel.Name = "ts3PortLabel";
            this.ts3PortLabel.Size = new System.Drawing.Size(26, 13);
            this.ts3PortLabel.TabIndex = 34;
            this.ts3PortLabel.Text = "Port";
            // 
            // ts3AddressTextbox
            // 
            this.ts3AddressTextbox.Location = new System.Drawing.Point(111, 30);
            this.ts3AddressTextbox.Name = "ts3AddressTextbox";
            this.ts3AddressTextbox.Size = new System.Drawing.Size(132, 20);
            this.ts3AddressTextbox.TabIndex = 28;
            this.ts3AddressTextbox.TextChanged += new System.EventHandler(this.ts3AddressTextbox_TextChanged);
            // 
            // ts3ServerAddressLabel
            // 
            this.ts3ServerAddressLabel.AutoSize = true;
            this.ts3ServerAddressLabel.Location = new System.Drawing.Point(2, 33);
            this.ts3ServerAddressLabel.Name = "ts3ServerAddressLabel";
            this.ts3ServerAddressLabel.Size = new System.Drawing.Size(102, 13);
            this.ts3ServerAddressLabel.TabIndex = 33;
            this.ts3ServerAddressLabel.Text = "TS3 Server Address";
            // 
            // ts3AdminsTab
            // 
            this.ts3AdminsTab.Controls.Add(this.groupBox9);
            this.ts3AdminsTab.Location = new System.Drawing.Point(4, 22);
            this.ts3AdminsTab.Name = "ts3AdminsTab";
            this.ts3AdminsTab.Padding = new System.Windows.Forms.Padding(3);
            this.ts3AdminsTab.Size = new System.Drawing.Size(408, 158);
            this.ts3AdminsTab.TabIndex = 5;
            this.ts3AdminsTab.Text = "TS3 Admins";
            this.ts3AdminsTab.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label6);
            this.groupBox9.Controls.Add(this.label7);
            this.groupBox9.Controls.Add(this.ts3AdminTextBox);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox9.Location = new System.Drawing.Point(3, 3);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(397, 152);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "TS3 Admin List";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 13);
            this.label6.TabIndex = 39;
            this.label6.Text = "(Seperate entries with a colon)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(259, 13);
            this.label7.TabIndex = 38;
            this.label7.Text = "Add your TS3 Unique ID followed by your Nickname :";
            // 
            // ts3AdminTextBox
            // 
            this.ts3AdminTextBox.Location = new System.Drawing.Point(7, 50);
            this.ts3AdminTextBox.Multiline = true;
            this.ts3AdminTextBox.Name = "ts3AdminTextBox";
            this.ts3AdminTextBox.Size = new System.Drawing.Size(384, 96);
            this.ts3AdminTextBox.TabIndex = 37;
            this.ts3AdminTextBox.TextChanged += new System.EventHandler(this.ts3AdminTextBox_TextChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(337, 187);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(85, 187);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 8;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(4, 187);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 217);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.optionsTabControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.applyButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(432, 256);
            this.MinimumSize = new System.Drawing.Size(432, 256);
            this.Name = "OptionsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "More Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formClosing);
            this.optionsTabControl.ResumeLayout(false);
            this.generalTab.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.databaseTab.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.notificationsTab.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notificationCooldownNumericUpDown)).EndInit();
            this.banMessageTab.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ts3Tab.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ts3ServerIDNumericUpDown)).EndInit();
            this.ts3AdminsTab.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl optionsTabControl;
        private System.Windows.Forms.TabPage generalTab;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox autoSaveLogsCheck;
        private System.Windows.Forms.CheckBox saveAllCheck;
        private System.Windows.Forms.CheckBox saveLogCheck;
        private System.Windows.Forms.CheckBox saveChatCheck;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox saveTimestampsCheck;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox savePathTextbox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox sendGlobalCheck;
        private System.Windows.Forms.CheckBox sendLocalCheck;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton globalRadioButton;
        private System.Windows.Forms.RadioButton localRadioButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TabPage databaseTab;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox databaseNameTextbox;
        private System.Windows.Forms.TextBox passwordTextbox;
        private System.Windows.Forms.TextBox portTextbox;
        private System.Windows.Forms.TextBox usernameTextbox;
        private System.Windows.Forms.Label databaseNameLabel;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.TextBox serverAddressTextbox;
        private System.Windows.Forms.Label serverAddressLabel;
        private System.Windows.Forms.RadioButton privateRadioButton;
        private System.Windows.Forms.CheckBox sendPrivateCheck;
        private System.Windows.Forms.TabPage notificationsTab;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label adminCooldownLabel;
        private System.Windows.Forms.TabPage ts3Tab;
        private System.Windows.Forms.NumericUpDown notificationCooldownNumericUpDown;
        private System.Windows.Forms.TextBox keywordsTextBox;
        private System.Windows.Forms.CheckBox windowFlashCheck;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox ts3PasswordText;
        private System.Windows.Forms.TextBox ts3PortTextBox;
        private System.Windows.Forms.TextBox ts3UsernameTextbox;
        private System.Windows.Forms.Label ts3PasswordLabel;
        private System.Windows.Forms.Label ts3UsernameLabel;
        private System.Windows.Forms.Label ts3PortLabel;
        private System.Windows.Forms.TextBox ts3AddressTextbox;
        private System.Windows.Forms.Label ts3ServerAddressLabel;
        private System.Windows.Forms.TabPage banMessageTab;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox banTextBox;
        private System.Windows.Forms.NumericUpDown ts3ServerIDNumericUpDown;
        private System.Windows.Forms.Label ts3ServerIDLabel;
        private System.Windows.Forms.TabPage ts3AdminsTab;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox ts3AdminTextBox;
        private System.Windows.Forms.CheckBox soundCheck;
        private System.Windows.Forms.CheckBox ts3NotificationCheck;
        private System.Windows.Forms.Button tsConnectionButton;
        private System.Windows.Forms.Button dbConnectionButton;
    }
}
