namespace GaldaNex
{
    partial class MainWindow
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.connectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favouritesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.favouriteNameBox = new System.Windows.Forms.ToolStripTextBox();
            this.addFavouriteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favouritesSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.optionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.moreOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoWriteBansMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizeToTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.updateProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.consoleTab = new System.Windows.Forms.TabPage();
            this.consoleBox = new System.Windows.Forms.RichTextBox();
            this.consolePanel = new System.Windows.Forms.Panel();
            this.chatInput = new System.Windows.Forms.TextBox();
            this.sendChatButton = new System.Windows.Forms.Button();
            this.commandInput = new System.Windows.Forms.TextBox();
            this.sendCommandButton = new System.Windows.Forms.Button();
            this.playersTab = new System.Windows.Forms.TabPage();
            this.playersView = new System.Windows.Forms.ListView();
            this.playersPanel = new System.Windows.Forms.Panel();
            this.refreshPlayersButton = new System.Windows.Forms.Button();
            this.kickReasonBox = new System.Windows.Forms.TextBox();
            this.kickButton = new System.Windows.Forms.Button();
            this.banButton = new System.Windows.Forms.Button();
            this.addBanButton = new System.Windows.Forms.Button();
            this.bansTab = new System.Windows.Forms.TabPage();
            this.bansView = new System.Windows.Forms.ListView();
            this.bansPanel = new System.Windows.Forms.Panel();
            this.refreshBansButton = new System.Windows.Forms.Button();
            this.adminsTab = new System.Windows.Forms.TabPage();
            this.adminsView = new System.Windows.Forms.ListView();
            this.adminsPanel = new System.Windows.Forms.Panel();
            this.refreshAdminsButton = new System.Windows.Forms.Button();
            this.databaseTab = new System.Windows.Forms.TabPage();
            this.databaseGrid = new System.Windows.Forms.DataGridView();
            this.searchPanel = new System.Windows.Forms.Panel();
            this.searchColumnBox = new System.Windows.Forms.ComboBox();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.exactCheck = new System.Windows.Forms.CheckBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.loadButton = new System.Windows.Forms.Button();
            this.pageLabel = new System.Windows.Forms.Label();
            this.pageNumeric = new System.Windows.Forms.NumericUpDown();
            this.notePanel = new System.Windows.Forms.Panel();
            this.noteTextBox = new System.Windows.Forms.TextBox();
            this.saveNoteButton = new System.Windows.Forms.Button();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.playersNumberColumn = new System.Windows.Forms.ColumnHeader();
            this.playersIPColumn = new System.Windows.Forms.ColumnHeader();
            this.playersPortColumn = new System.Windows.Forms.ColumnHeader();
            this.playersPingColumn = new System.Windows.Forms.ColumnHeader();
            this.playersGUIDColumn = new System.Windows.Forms.ColumnHeader();
            this.playersNameColumn = new System.Windows.Forms.ColumnHeader();
            this.playersLocationColumn = new System.Windows.Forms.ColumnHeader();
            this.playersCommentColumn = new System.Windows.Forms.ColumnHeader();
            this.bansNumberColumn = new System.Windows.Forms.ColumnHeader();
            this.bansGUIDIPColumn = new System.Windows.Forms.ColumnHeader();
            this.bansTimeLeftColumn = new System.Windows.Forms.ColumnHeader();
            this.bansReasonColumn = new System.Windows.Forms.ColumnHeader();
            this.adminsNumberColumn = new System.Windows.Forms.ColumnHeader();
            this.adminsIPColumn = new System.Windows.Forms.ColumnHeader();
            this.adminsPortColumn = new System.Windows.Forms.ColumnHeader();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.consoleTab.SuspendLayout();
            this.consolePanel.SuspendLayout();
            this.playersTab.SuspendLayout();
            this.playersPanel.SuspendLayout();
            this.bansTab.SuspendLayout();
            this.bansPanel.SuspendLayout();
            this.adminsTab.SuspendLayout();
            this.adminsPanel.SuspendLayout();
            this.databaseTab.SuspendLayout();
            this.searchPanel.SuspendLayout();
            this.notePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.databaseGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.favouritesMenu,
            this.optionsMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(884, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectMenuItem,
            this.disconnectMenuItem,
            this.fileSeparator1,
            this.exportMenuItem,
            this.importMenuItem,
            this.fileSeparator2,
            this.exitMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "File";
            // 
            // connectMenuItem
            // 
            this.connectMenuItem.Name = "connectMenuItem";
            this.connectMenuItem.Text = "Connect...";
            this.connectMenuItem.Click += new System.EventHandler(this.connectMenuItem_Click);
            // 
            // disconnectMenuItem
            // 
            this.disconnectMenuItem.Name = "disconnectMenuItem";
            this.disconnectMenuItem.Text = "Disconnect";
            this.disconnectMenuItem.Click += new System.EventHandler(this.disconnectMenuItem_Click);
            // 
            // fileSeparator1
            // 
            this.fileSeparator1.Name = "fileSeparator1";
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Text = "Export local database...";
            this.exportMenuItem.Click += new System.EventHandler(this.exportMenuItem_Click);
            // 
            // importMenuItem
            // 
            this.importMenuItem.Name = "importMenuItem";
            this.importMenuItem.Text = "Import local database...";
            this.importMenuItem.Click += new System.EventHandler(this.importMenuItem_Click);
            // 
            // fileSeparator2
            // 
            this.fileSeparator2.Name = "fileSeparator2";
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "Exit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // favouritesMenu
            // 
            this.favouritesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.favouriteNameBox,
            this.addFavouriteMenuItem,
            this.favouritesSeparator});
            this.favouritesMenu.Name = "favouritesMenu";
            this.favouritesMenu.Text = "Favourites";
            // 
            // favouriteNameBox
            // 
            this.favouriteNameBox.Name = "favouriteNameBox";
            this.favouriteNameBox.Size = new System.Drawing.Size(160, 23);
            this.favouriteNameBox.ToolTipText = "Name of the favourite";
            // 
            // addFavouriteMenuItem
            // 
            this.addFavouriteMenuItem.Name = "addFavouriteMenuItem";
            this.addFavouriteMenuItem.Text = "Add current server";
            this.addFavouriteMenuItem.Click += new System.EventHandler(this.addFavouriteMenuItem_Click);
            // 
            // favouritesSeparator
            // 
            this.favouritesSeparator.Name = "favouritesSeparator";
            // 
            // optionsMenu
            // 
            this.optionsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moreOptionsMenuItem,
            this.autoWriteBansMenuItem,
            this.minimizeToTrayMenuItem});
            this.optionsMenu.Name = "optionsMenu";
            this.optionsMenu.Text = "Options";
            // 
            // moreOptionsMenuItem
            // 
            this.moreOptionsMenuItem.Name = "moreOptionsMenuItem";
            this.moreOptionsMenuItem.Text = "More Options...";
            this.moreOptionsMenuItem.Click += new System.EventHandler(this.moreOptionsMenuItem_Click);
            // 
            // autoWriteBansMenuItem
            // 
            this.autoWriteBansMenuItem.Name = "autoWriteBansMenuItem";
            this.autoWriteBansMenuItem.Text = "Auto write bans";
            this.autoWriteBansMenuItem.CheckOnClick = true;
            this.autoWriteBansMenuItem.Click += new System.EventHandler(this.autoWriteBansMenuItem_Click);
            // 
            // minimizeToTrayMenuItem
            // 
            this.minimizeToTrayMenuItem.Name = "minimizeToTrayMenuItem";
            this.minimizeToTrayMenuItem.Text = "Minimize to tray";
            this.minimizeToTrayMenuItem.CheckOnClick = true;
            this.minimizeToTrayMenuItem.Click += new System.EventHandler(this.minimizeToTrayMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.updateProgressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 539);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(884, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "Not connected";
            // 
            // updateProgressBar
            // 
            this.updateProgressBar.Name = "updateProgressBar";
            this.updateProgressBar.Size = new System.Drawing.Size(150, 16);
            this.updateProgressBar.Visible = false;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.consoleTab);
            this.tabControl.Controls.Add(this.playersTab);
            this.tabControl.Controls.Add(this.bansTab);
            this.tabControl.Controls.Add(this.adminsTab);
            this.tabControl.Controls.Add(this.databaseTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 24);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(884, 515);
            this.tabControl.TabIndex = 1;
            // 
            // consoleTab
            // 
            this.consoleTab.Controls.Add(this.consoleBox);
            this.consoleTab.Controls.Add(this.consolePanel);
            this.consoleTab.Location = new System.Drawing.Point(4, 22);
            this.consoleTab.Name = "consoleTab";
            this.consoleTab.Padding = new System.Windows.Forms.Padding(3);
            this.consoleTab.Size = new System.Drawing.Size(876, 489);
            this.consoleTab.TabIndex = 0;
            this.consoleTab.Text = "Console";
            this.consoleTab.UseVisualStyleBackColor = true;
            // 
            // consoleBox
            // 
            this.consoleBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.consoleBox.Name = "consoleBox";
            this.consoleBox.ReadOnly = true;
            this.consoleBox.TabIndex = 1;
            this.consoleBox.Text = "";
            // 
            // consolePanel
            // 
            this.consolePanel.Controls.Add(this.chatInput);
            this.consolePanel.Controls.Add(this.sendChatButton);
            this.consolePanel.Controls.Add(this.commandInput);
            this.consolePanel.Controls.Add(this.sendCommandButton);
            this.consolePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.consolePanel.Name = "consolePanel";
            this.consolePanel.Size = new System.Drawing.Size(870, 30);
            this.consolePanel.TabIndex = 0;
            // 
            // chatInput
            // 
            this.chatInput.Location = new System.Drawing.Point(3, 5);
            this.chatInput.Name = "chatInput";
            this.chatInput.Size = new System.Drawing.Size(320, 20);
            this.chatInput.TabIndex = 0;
            this.chatInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chatInput_KeyDown);
            // 
            // sendChatButton
            // 
            this.sendChatButton.Location = new System.Drawing.Point(329, 3);
            this.sendChatButton.Name = "sendChatButton";
            this.sendChatButton.Size = new System.Drawing.Size(75, 23);
            this.sendChatButton.TabIndex = 1;
            this.sendChatButton.Text = "Say";
            this.sendChatButton.UseVisualStyleBackColor = true;
            this.sendChatButton.Click += new System.EventHandler(this.sendChatButton_Click);
            // 
            // commandInput
            // 
            this.commandInput.Location = new System.Drawing.Point(420, 5);
            this.commandInput.Name = "commandInput";
            this.commandInput.Size = new System.Drawing.Size(360, 20);
            this.commandInput.TabIndex = 2;
            this.commandInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.commandInput_KeyDown);
            // 
            // sendCommandButton
            // 
            this.sendCommandButton.Location = new System.Drawing.Point(786, 3);
            this.sendCommandButton.Name = "sendCommandButton";
            this.sendCommandButton.Size = new System.Drawing.Size(75, 23);
            this.sendCommandButton.TabIndex = 3;
            this.sendCommandButton.Text = "Send";
            this.sendCommandButton.UseVisualStyleBackColor = true;
            this.sendCommandButton.Click += new System.EventHandler(this.sendCommandButton_Click);
            // 
            // playersTab
            // 
            this.playersTab.Controls.Add(this.playersView);
            this.playersTab.Controls.Add(this.playersPanel);
            this.playersTab.Location = new System.Drawing.Point(4, 22);
            this.playersTab.Name = "playersTab";
            this.playersTab.Padding = new System.Windows.Forms.Padding(3);
            this.playersTab.Size = new System.Drawing.Size(876, 489);
            this.playersTab.TabIndex = 1;
            this.playersTab.Text = "Players";
            this.playersTab.UseVisualStyleBackColor = true;
            // 
            // playersView
            // 
            this.playersView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.playersNumberColumn,
            this.playersIPColumn,
            this.playersPortColumn,
            this.playersPingColumn,
            this.playersGUIDColumn,
            this.playersNameColumn,
            this.playersLocationColumn,
            this.playersCommentColumn});
            this.playersView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playersView.FullRowSelect = true;
            this.playersView.HideSelection = false;
            this.playersView.MultiSelect = false;
            this.playersView.Name = "playersView";
            this.playersView.TabIndex = 1;
            this.playersView.UseCompatibleStateImageBehavior = false;
            this.playersView.View = System.Windows.Forms.View.Details;
            // 
            // playersNumberColumn
            // 
            this.playersNumberColumn.Text = "#";
            this.playersNumberColumn.Width = 35;
            // 
            // playersIPColumn
            // 
            this.playersIPColumn.Text = "IP";
            this.playersIPColumn.Width = 100;
            // 
            // playersPortColumn
            // 
            this.playersPortColumn.Text = "Port";
            this.playersPortColumn.Width = 50;
            // 
            // playersPingColumn
            // 
            this.playersPingColumn.Text = "Ping";
            this.playersPingColumn.Width = 45;
            // 
            // playersGUIDColumn
            // 
            this.playersGUIDColumn.Text = "GUID";
            this.playersGUIDColumn.Width = 220;
            // 
            // playersNameColumn
            // 
            this.playersNameColumn.Text = "Name";
            this.playersNameColumn.Width = 140;
            // 
            // playersLocationColumn
            // 
            this.playersLocationColumn.Text = "Location";
            this.playersLocationColumn.Width = 60;
            // 
            // playersCommentColumn
            // 
            this.playersCommentColumn.Text = "Comment";
            this.playersCommentColumn.Width = 150;
            // 
            // playersPanel
            // 
            this.playersPanel.Controls.Add(this.refreshPlayersButton);
            this.playersPanel.Controls.Add(this.kickReasonBox);
            this.playersPanel.Controls.Add(this.kickButton);
            this.playersPanel.Controls.Add(this.banButton);
            this.playersPanel.Controls.Add(this.addBanButton);
            this.playersPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.playersPanel.Name = "playersPanel";
            this.playersPanel.Size = new System.Drawing.Size(870, 30);
            this.playersPanel.TabIndex = 0;
            // 
            // refreshPlayersButton
            // 
            this.refreshPlayersButton.Location = new System.Drawing.Point(3, 3);
            this.refreshPlayersButton.Name = "refreshPlayersButton";
            this.refreshPlayersButton.Size = new System.Drawing.Size(75, 23);
            this.refreshPlayersButton.TabIndex = 0;
            this.refreshPlayersButton.Text = "Refresh";
            this.refreshPlayersButton.UseVisualStyleBackColor = true;
            this.refreshPlayersButton.Click += new System.EventHandler(this.refreshPlayersButton_Click);
            // 
            // kickReasonBox
            // 
            this.kickReasonBox.Location = new System.Drawing.Point(90, 5);
            this.kickReasonBox.Name = "kickReasonBox";
            this.kickReasonBox.Size = new System.Drawing.Size(250, 20);
            this.kickReasonBox.TabIndex = 1;
            // 
            // kickButton
            // 
            this.kickButton.Location = new System.Drawing.Point(346, 3);
            this.kickButton.Name = "kickButton";
            this.kickButton.Size = new System.Drawing.Size(75, 23);
            this.kickButton.TabIndex = 2;
            this.kickButton.Text = "Kick";
            this.kickButton.UseVisualStyleBackColor = true;
            this.kickButton.Click += new System.EventHandler(this.kickButton_Click);
            // 
            // banButton
            // 
            this.banButton.Location = new System.Drawing.Point(427, 3);
            this.banButton.Name = "banButton";
            this.banButton.Size = new System.Drawing.Size(75, 23);
            this.banButton.TabIndex = 3;
            this.banButton.Text = "Ban...";
            this.banButton.UseVisualStyleBackColor = true;
            this.banButton.Click += new System.EventHandler(this.banButton_Click);
            // 
            // addBanButton
            // 
            this.addBanButton.Location = new System.Drawing.Point(508, 3);
            this.addBanButton.Name = "addBanButton";
            this.addBanButton.Size = new System.Drawing.Size(75, 23);
            this.addBanButton.TabIndex = 4;
            this.addBanButton.Text = "Add Ban...";
            this.addBanButton.UseVisualStyleBackColor = true;
            this.addBanButton.Click += new System.EventHandler(this.addBanButton_Click);
            // 
            // bansTab
            // 
            this.bansTab.Controls.Add(this.bansView);
            this.bansTab.Controls.Add(this.bansPanel);
            this.bansTab.Location = new System.Drawing.Point(4, 22);
            this.bansTab.Name = "bansTab";
            this.bansTab.Padding = new System.Windows.Forms.Padding(3);
            this.bansTab.Size = new System.Drawing.Size(876, 489);
            this.bansTab.TabIndex = 2;
            this.bansTab.Text = "Bans";
            this.bansTab.UseVisualStyleBackColor = true;
            // 
            // bansView
            // 
            this.bansView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.bansNumberColumn,
            this.bansGUIDIPColumn,
            this.bansTimeLeftColumn,
            this.bansReasonColumn});
            this.bansView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bansView.FullRowSelect = true;
            this.bansView.HideSelection = false;
            this.bansView.MultiSelect = false;
            this.bansView.Name = "bansView";
            this.bansView.TabIndex = 1;
            this.bansView.UseCompatibleStateImageBehavior = false;
            this.bansView.View = System.Windows.Forms.View.Details;
            // 
            // bansNumberColumn
            // 
            this.bansNumberColumn.Text = "#";
            this.bansNumberColumn.Width = 35;
            // 
            // bansGUIDIPColumn
            // 
            this.bansGUIDIPColumn.Text = "GUID / IP";
            this.bansGUIDIPColumn.Width = 240;
            // 
            // bansTimeLeftColumn
            // 
            this.bansTimeLeftColumn.Text = "Time left";
            this.bansTimeLeftColumn.Width = 80;
            // 
            // bansReasonColumn
            // 
            this.bansReasonColumn.Text = "Reason";
            this.bansReasonColumn.Width = 300;
            // 
            // bansPanel
            // 
            this.bansPanel.Controls.Add(this.refreshBansButton);
            this.bansPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bansPanel.Name = "bansPanel";
            this.bansPanel.Size = new System.Drawing.Size(870, 30);
            this.bansPanel.TabIndex = 0;
            // 
            // refreshBansButton
            // 
            this.refreshBansButton.Location = new System.Drawing.Point(3, 3);
            this.refreshBansButton.Name = "refreshBansButton";
            this.refreshBansButton.Size = new System.Drawing.Size(75, 23);
            this.refreshBansButton.TabIndex = 0;
            this.refreshBansButton.Text = "Refresh";
            this.refreshBansButton.UseVisualStyleBackColor = true;
            this.refreshBansButton.Click += new System.EventHandler(this.refreshBansButton_Click);
            // 
            // adminsTab
            // 
            this.adminsTab.Controls.Add(this.adminsView);
            this.adminsTab.Controls.Add(this.adminsPanel);
            this.adminsTab.Location = new System.Drawing.Point(4, 22);
            this.adminsTab.Name = "adminsTab";
            this.adminsTab.Padding = new System.Windows.Forms.Padding(3);
            this.adminsTab.Size = new System.Drawing.Size(876, 489);
            this.adminsTab.TabIndex = 3;
            this.adminsTab.Text = "Admins";
            this.adminsTab.UseVisualStyleBackColor = true;
            // 
            // adminsView
            // 
            this.adminsView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.adminsNumberColumn,
            this.adminsIPColumn,
            this.adminsPortColumn});
            this.adminsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adminsView.FullRowSelect = true;
            this.adminsView.HideSelection = false;
            this.adminsView.MultiSelect = false;
            this.adminsView.Name = "adminsView";
            this.adminsView.TabIndex = 1;
            this.adminsView.UseCompatibleStateImageBehavior = false;
            this.adminsView.View = System.Windows.Forms.View.Details;
            // 
            // adminsNumberColumn
            // 
            this.adminsNumberColumn.Text = "#";
            this.adminsNumberColumn.Width = 35;
            // 
            // adminsIPColumn
            // 
            this.adminsIPColumn.Text = "IP";
            this.adminsIPColumn.Width = 120;
            // 
            // adminsPortColumn
            // 
            this.adminsPortColumn.Text = "Port";
            this.adminsPortColumn.Width = 60;
            // 
            // adminsPanel
            // 
            this.adminsPanel.Controls.Add(this.refreshAdminsButton);
            this.adminsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.adminsPanel.Name = "adminsPanel";
            this.adminsPanel.Size = new System.Drawing.Size(870, 30);
            this.adminsPanel.TabIndex = 0;
            // 
            // refreshAdminsButton
            // 
            this.refreshAdminsButton.Location = new System.Drawing.Point(3, 3);
            this.refreshAdminsButton.Name = "refreshAdminsButton";
            this.refreshAdminsButton.Size = new System.Drawing.Size(75, 23);
            this.refreshAdminsButton.TabIndex = 0;
            this.refreshAdminsButton.Text = "Refresh";
            this.refreshAdminsButton.UseVisualStyleBackColor = true;
            this.refreshAdminsButton.Click += new System.EventHandler(this.refreshAdminsButton_Click);
            // 
            // databaseTab
            // 
            this.databaseTab.Controls.Add(this.databaseGrid);
            this.databaseTab.Controls.Add(this.searchPanel);
            this.databaseTab.Controls.Add(this.notePanel);
            this.databaseTab.Location = new System.Drawing.Point(4, 22);
            this.databaseTab.Name = "databaseTab";
            this.databaseTab.Padding = new System.Windows.Forms.Padding(3);
            this.databaseTab.Size = new System.Drawing.Size(876, 489);
            this.databaseTab.TabIndex = 4;
            this.databaseTab.Text = "Database";
            this.databaseTab.UseVisualStyleBackColor = true;
            // 
            // databaseGrid
            // 
            this.databaseGrid.AllowUserToAddRows = false;
            this.databaseGrid.AllowUserToDeleteRows = false;
            this.databaseGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.databaseGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.databaseGrid.Name = "databaseGrid";
            this.databaseGrid.ReadOnly = true;
            this.databaseGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.databaseGrid.TabIndex = 0;
            this.databaseGrid.SelectionChanged += new System.EventHandler(this.databaseGrid_SelectionChanged);
            // 
            // searchPanel
            // 
            this.searchPanel.Controls.Add(this.searchColumnBox);
            this.searchPanel.Controls.Add(this.searchTextBox);
            this.searchPanel.Controls.Add(this.exactCheck);
            this.searchPanel.Controls.Add(this.searchButton);
            this.searchPanel.Controls.Add(this.loadButton);
            this.searchPanel.Controls.Add(this.pageLabel);
            this.searchPanel.Controls.Add(this.pageNumeric);
            this.searchPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new System.Drawing.Size(870, 30);
            this.searchPanel.TabIndex = 1;
            // 
            // searchColumnBox
            // 
            this.searchColumnBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchColumnBox.Items.AddRange(new object[] {
            "Name",
            "GUID",
            "IP"});
            this.searchColumnBox.Location = new System.Drawing.Point(3, 4);
            this.searchColumnBox.Name = "searchColumnBox";
            this.searchColumnBox.Size = new System.Drawing.Size(80, 21);
            this.searchColumnBox.TabIndex = 0;
            // 
            // searchTextBox
            // 
            this.searchTextBox.Location = new System.Drawing.Point(89, 5);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(250, 20);
            this.searchTextBox.TabIndex = 1;
            // 
            // exactCheck
            // 
            this.exactCheck.AutoSize = true;
            this.exactCheck.Location = new System.Drawing.Point(345, 7);
            this.exactCheck.Name = "exactCheck";
            this.exactCheck.Size = new System.Drawing.Size(53, 17);
            this.exactCheck.TabIndex = 2;
            this.exactCheck.Text = "Exact";
            this.exactCheck.UseVisualStyleBackColor = true;
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(404, 3);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(75, 23);
            this.searchButton.TabIndex = 3;
            this.searchButton.Text = "Search";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(485, 3);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(75, 23);
            this.loadButton.TabIndex = 4;
            this.loadButton.Text = "Load";
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // pageLabel
            // 
            this.pageLabel.AutoSize = true;
            this.pageLabel.Location = new System.Drawing.Point(580, 8);
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Size = new System.Drawing.Size(35, 13);
            this.pageLabel.TabIndex = 5;
            this.pageLabel.Text = "Page:";
            // 
            // pageNumeric
            // 
            this.pageNumeric.Location = new System.Drawing.Point(618, 5);
            this.pageNumeric.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.pageNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.pageNumeric.Name = "pageNumeric";
            this.pageNumeric.Size = new System.Drawing.Size(70, 20);
            this.pageNumeric.TabIndex = 6;
            this.pageNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // notePanel
            // 
            this.notePanel.Controls.Add(this.noteTextBox);
            this.notePanel.Controls.Add(this.saveNoteButton);
            this.notePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.notePanel.Name = "notePanel";
            this.notePanel.Size = new System.Drawing.Size(870, 30);
            this.notePanel.TabIndex = 2;
            // 
            // noteTextBox
            // 
            this.noteTextBox.Location = new System.Drawing.Point(3, 5);
            this.noteTextBox.Name = "noteTextBox";
            this.noteTextBox.Size = new System.Drawing.Size(560, 20);
            this.noteTextBox.TabIndex = 0;
            this.noteTextBox.MaxLength = 128;
            // 
            // saveNoteButton
            // 
            this.saveNoteButton.Location = new System.Drawing.Point(569, 3);
            this.saveNoteButton.Name = "saveNoteButton";
            this.saveNoteButton.Size = new System.Drawing.Size(75, 23);
            this.saveNoteButton.TabIndex = 1;
            this.saveNoteButton.Text = "Save note";
            this.saveNoteButton.UseVisualStyleBackColor = true;
            this.saveNoteButton.Click += new System.EventHandler(this.saveNoteButton_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "GaldaNex";
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "MainWindow";
            this.Text = "GaldaNex";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindow_FormClosed);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.Resize += new System.EventHandler(this.MainWindow_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.consoleTab.ResumeLayout(false);
            this.consolePanel.ResumeLayout(false);
            this.consolePanel.PerformLayout();
            this.playersTab.ResumeLayout(false);
            this.playersPanel.ResumeLayout(false);
            this.playersPanel.PerformLayout();
            this.bansTab.ResumeLayout(false);
            this.bansPanel.ResumeLayout(false);
            this.adminsTab.ResumeLayout(false);
            this.adminsPanel.ResumeLayout(false);
            this.databaseTab.ResumeLayout(false);
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.notePanel.ResumeLayout(false);
            this.notePanel.PerformLayout();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.databaseGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem connectMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem favouritesMenu;
        private System.Windows.Forms.ToolStripTextBox favouriteNameBox;
        private System.Windows.Forms.ToolStripMenuItem addFavouriteMenuItem;
        private System.Windows.Forms.ToolStripSeparator favouritesSeparator;
        private System.Windows.Forms.ToolStripMenuItem optionsMenu;
        private System.Windows.Forms.ToolStripMenuItem moreOptionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoWriteBansMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimizeToTrayMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripProgressBar updateProgressBar;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage consoleTab;
        private System.Windows.Forms.RichTextBox consoleBox;
        private System.Windows.Forms.Panel consolePanel;
        private System.Windows.Forms.TextBox chatInput;
        private System.Windows.Forms.Button sendChatButton;
        private System.Windows.Forms.TextBox commandInput;
        private System.Windows.Forms.Button sendCommandButton;
        private System.Windows.Forms.TabPage playersTab;
        private System.Windows.Forms.ListView playersView;
        private System.Windows.Forms.Panel playersPanel;
        private System.Windows.Forms.Button refreshPlayersButton;
        private System.Windows.Forms.TextBox kickReasonBox;
        private System.Windows.Forms.Button kickButton;
        private System.Windows.Forms.Button banButton;
        private System.Windows.Forms.Button addBanButton;
        private System.Windows.Forms.TabPage bansTab;
        private System.Windows.Forms.ListView bansView;
        private System.Windows.Forms.Panel bansPanel;
        private System.Windows.Forms.Button refreshBansButton;
        private System.Windows.Forms.TabPage adminsTab;
        private System.Windows.Forms.ListView adminsView;
        private System.Windows.Forms.Panel adminsPanel;
        private System.Windows.Forms.Button refreshAdminsButton;
        private System.Windows.Forms.TabPage databaseTab;
        private System.Windows.Forms.DataGridView databaseGrid;
        private System.Windows.Forms.Panel searchPanel;
        private System.Windows.Forms.ComboBox searchColumnBox;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.CheckBox exactCheck;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.Label pageLabel;
        private System.Windows.Forms.NumericUpDown pageNumeric;
        private System.Windows.Forms.Panel notePanel;
        private System.Windows.Forms.TextBox noteTextBox;
        private System.Windows.Forms.Button saveNoteButton;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ColumnHeader playersNumberColumn;
        private System.Windows.Forms.ColumnHeader playersIPColumn;
        private System.Windows.Forms.ColumnHeader playersPortColumn;
        private System.Windows.Forms.ColumnHeader playersPingColumn;
        private System.Windows.Forms.ColumnHeader playersGUIDColumn;
        private System.Windows.Forms.ColumnHeader playersNameColumn;
        private System.Windows.Forms.ColumnHeader playersLocationColumn;
        private System.Windows.Forms.ColumnHeader playersCommentColumn;
        private System.Windows.Forms.ColumnHeader bansNumberColumn;
        private System.Windows.Forms.ColumnHeader bansGUIDIPColumn;
        private System.Windows.Forms.ColumnHeader bansTimeLeftColumn;
        private System.Windows.Forms.ColumnHeader bansReasonColumn;
        private System.Windows.Forms.ColumnHeader adminsNumberColumn;
        private System.Windows.Forms.ColumnHeader adminsIPColumn;
        private System.Windows.Forms.ColumnHeader adminsPortColumn;
    }
}
