/*
 * Runs a desktop RCon client for a BattlEye server. Commands go out through a BattlEyeClient, and
 * replies come back on socket threads; Post moves them onto the UI thread. There HandleMessage
 * sorts each reply by its heading into the player, ban or admin view, then writes it to the
 * console, the log files and the keyword notifications. Player lists are also stored in the chosen
 * databases on a pool thread, and each player's note is posted back into the list. The static
 * Settings and Updater are shared state: the window subscribes to their events in Load and
 * unsubscribes in FormClosed, where a downloaded update is started.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BattleNET;

namespace GaldaNex
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// The program's own version, YYYY.MM.DD.Build, which Updater compares with the server's.
        /// </summary>
        public static Version RConVersion
        {
            // Read from the running assembly's metadata on every call, so it always matches the
            // build that is running.
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        /// <summary>
        /// A player's chat line, for example "(Global) Bob: need an admin".
        /// </summary>
        private static readonly Regex chatLine = new Regex(@"^\(\w+\) (?<name>.+?): (?<text>.*)$", RegexOptions.Singleline);

        /// <summary>
        /// Replaced by each Connect and null until the first attempt; Connected,
        /// disconnectMenuItem_Click and FormClosed check it for null before use.
        /// </summary>
        private BattlEyeClient client;
        /// <summary>
        /// Holds whatever was last passed to Connect, whether or not the login worked;
        /// addFavouriteMenuItem_Click treats a null Host as no server tried yet.
        /// </summary>
        private BattlEyeLoginCredentials credentials;
        /// <summary>
        /// MinValue makes the first keyword match always clear the cooldown, because Now minus
        /// MinValue is far longer than any Cooldown in seconds.
        /// </summary>
        private DateTime lastNotification = DateTime.MinValue;

        public MainWindow()
        {
            InitializeComponent();
            // Answers arrive on socket threads and are handed over with BeginInvoke, which needs
            // the handle even before the window is shown.
            if (!IsHandleCreated)
            {
                CreateHandle();
            }
            // Grey placeholder texts that show only while each box is empty.
            CueProvider.SetCue(chatInput, "Chat to everyone");
            CueProvider.SetCue(commandInput, "RCon command");
            CueProvider.SetCue(kickReasonBox, "Kick reason");
            CueProvider.SetCue(searchTextBox, "Search");
            // Picks the first column so that searchColumnBox.Text is never empty when Load or
            // Search is pressed.
            searchColumnBox.SelectedIndex = 0;
            // Fills the check marks and the favourites from the saved settings before the window
            // is first shown.
            ShowOptions();
        }

        /// <summary>
        /// Only a window that is shown follows the settings file and looks for updates; Program may
        /// build one that it never shows.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            // These are static events, so they are dropped again in MainWindow_FormClosed; a
            // handler left attached would keep the closed window reachable.
            Settings.Reloaded += Settings_Reloaded;
            Updater.DownloadStarted += Updater_DownloadStarted;
            Updater.DownloadProgressChanged += Updater_DownloadProgressChanged;
            Updater.DownloadComplete += Updater_DownloadComplete;
            // The check runs off the UI thread so a slow update server cannot hold up startup; a
            // background thread also cannot keep the process alive after the window closes.
            Thread updateCheck = new Thread(() => Updater.IsUpdateAvailable());
            updateCheck.IsBackground = true;
            updateCheck.Start();
        }

        /// <summary>
        /// Connects at once, as Program does when it is started with a server's arguments.
        /// </summary>
        public MainWindow(string ip, int port, string password, string admin) : this()
        {
            // A null admin leaves the saved admin name as it is.
            if (admin != null)
            {
                // Saved at once: a reload of the file that an earlier save started would undo it.
                Settings.AdminName.adminName = admin;
                Settings.Write();
            }
            try
            {
                // Uses the first address the name resolves to. An unknown host, an empty address
                // list or a failing login call ends in the catch below, so the window still opens
                // and shows the error.
                Connect(new BattlEyeLoginCredentials(Dns.GetHostAddresses(ip)[0], port, password));
            }
            catch (Exception ex)
            {
                WriteConsole(ex.Message);
            }
        }

        public bool Connected
        {
            // False both before any connection and after the client drops.
            get { return client != null && client.Connected; }
        }

        #region Connection

        private void Connect(BattlEyeLoginCredentials loginCredentials)
        {
            if (client != null)
            {
                // The old client's disconnect would arrive after the new login.
                client.BattlEyeDisconnected -= client_Disconnected;
                client.Disconnect();
            }
            // Stored before the login is tried, so the favourites menu can save this server even
            // if the login fails.
            credentials = loginCredentials;
            client = new BattlEyeClient(loginCredentials);
            client.BattlEyeMessageReceived += client_MessageReceived;
            client.BattlEyeDisconnected += client_Disconnected;
            WriteConsole(string.Format("Connecting to {0}:{1}...", loginCredentials.Host, loginCredentials.Port));
            // Only a successful login is saved as the last credentials. It also asks for the three
            // lists that fill the tabs; their replies come back later through
            // client_MessageReceived.
            if (client.Connect())
            {
                Settings.LastLoginCredentials = loginCredentials;
                Settings.Write();
                statusLabel.Text = string.Format("Connected to {0}:{1}", loginCredentials.Host, loginCredentials.Port);
                WriteConsole("Logged in.");
                SendCommand("players");
                SendCommand("bans");
                SendCommand("admins");
            }
        }

        private void client_MessageReceived(BattlEyeMessageEventArgs args)
        {
            // The text is captured now and handled on the UI thread, because HandleMessage changes
            // list views and the console.
            Post(() => HandleMessage(args.Message));
        }

        private void client_Disconnected(BattlEyeDisconnectEventArgs args)
        {
            // Shows the client's own reason for the disconnect in the console.
            Post(() =>
            {
                statusLabel.Text = "Not connected";
                WriteConsole(args.Message);
            });
        }

        /// <summary>
        /// Runs an action on the UI thread; one that arrives after the window closed is dropped.
        /// </summary>
        private void Post(Action action)
        {
            // IsDisposed alone cannot close the gap: the window may be destroyed between the check
            // and BeginInvoke, which then throws InvalidOperationException, caught and ignored
            // here.
            try
            {
                if (!IsDisposed)
                {
                    BeginInvoke(action);
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void SendCommand(string command)
        {
            // Every command path goes through here, so without a live connection nothing is sent
            // and the console says so.
            if (!Connected)
            {
                WriteConsole("Not connected.");
                return;
            }
            // The server's answer arrives later as a separate message and is not returned here.
            client.SendCommand(command);
        }

        #endregion

        #region Console, logs and notifications

        /// <summary>
        /// Matches only the opening words of a reply. Each known heading is parsed into a list that
        /// replaces its view, and any other text is left untouched.
        /// </summary>
        internal void HandleMessage(string message)
        {
            try
            {
                if (message.StartsWith("Players on server:"))
                {
                    ShowPlayers(new PlayerList(message));
                }
                else if (message.StartsWith("GUID Bans:"))
                {
                    ShowBans(new BanList(message));
                }
                else if (message.StartsWith("Connected RCon admins:"))
                {
                    ShowAdmins(new AdminList(message));
                }
            }
            catch (Exception ex)
            {
                // BanList throws on a "GUID Bans:" heading without its two header lines after it.
                WriteConsole(ex.Message);
            }
            // Runs even when parsing failed, so the raw reply always reaches the console and the
            // logs, and chat replies still reach the notifications.
            WriteConsole(message);
            Notify(message);
        }

        private void WriteConsole(string line)
        {
            // The console shows only the time of day; the log files get their own full date stamp
            // in SaveLog.
            consoleBox.AppendText(string.Format("[{0:HH:mm:ss}] {1}{2}", DateTime.Now, line, Environment.NewLine));
            if (Settings.Logs.AutoSave)
            {
                SaveLog(line);
            }
        }

        /// <summary>
        /// Every line goes to All.log, chat lines to Chat.log and the others to Console.log, as the
        /// options say.
        /// </summary>
        private static void SaveLog(string line)
        {
            // Tested before the timestamp is added, because the pattern is anchored at the start
            // and would no longer match a line that begins with "[".
            bool chat = chatLine.IsMatch(line);
            if (Settings.Logs.SaveTimestamps)
            {
                line = string.Format("[{0:yyyy-MM-dd HH:mm:ss}] {1}", DateTime.Now, line);
            }
            line += Environment.NewLine;
            // Any exception from the writes is swallowed, so a missing folder or a locked file
            // never stops the console. A failure in an earlier write skips the later files for
            // that line.
            try
            {
                if (Settings.Logs.SaveAll)
                {
                    File.AppendAllText(Path.Combine(Settings.Logs.SavePath, "All.log"), line);
                }
                if (chat && Settings.Logs.SaveChat)
                {
                    File.AppendAllText(Path.Combine(Settings.Logs.SavePath, "Chat.log"), line);
                }
                if (!chat && Settings.Logs.SaveLog)
                {
                    File.AppendAllText(Path.Combine(Settings.Logs.SavePath, "Console.log"), line);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A chat line holding a saved keyword notifies the admin, at most once per cooldown.
        /// </summary>
        private void Notify(string message)
        {
            // Only lines shaped like "(Channel) Name: text" can notify; server replies and notices
            // return here.
            Match chat = chatLine.Match(message);
            if (!chat.Success)
            {
                return;
            }
            string text = chat.Groups["text"].Value;
            // Each keyword is a case-insensitive substring of the chat text: "admin" matches "need
            // an ADMIN" and also "administrator". With no keywords saved, nothing notifies.
            if (!Settings.Notifications.Notification.Any(keyword => text.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return;
            }
            // Example with Cooldown 30: a match 20 seconds after the last notification is dropped,
            // and one 31 seconds after passes. Dropped matches do not restart the timer, because
            // lastNotification is set only below.
            if (DateTime.Now - lastNotification < TimeSpan.FromSeconds(Settings.Notifications.Cooldown))
            {
                return;
            }
            lastNotification = DateTime.Now;
            // The sender's name is stored in the shared Settings before any of the notifications
            // below run.
            Settings.playerName = chat.Groups["name"].Value;
            if (Settings.Notifications.Flash)
            {
                // With bInvert true the title bar toggles its active look once.
                FlashWindow(Handle, true);
            }
            if (Settings.Notifications.Sound)
            {
                SystemSounds.Exclamation.Play();
            }
            if (Settings.Notifications.TS3)
            {
                // Queued on the thread pool so the TeamSpeak call does not block the UI thread
                // while chat keeps arriving.
                ThreadPool.QueueUserWorkItem(state => Teamspeak.AdminNotification());
            }
        }

        [DllImport("user32.dll")]
        private static extern bool FlashWindow(IntPtr hWnd, bool bInvert);

        private void sendChatButton_Click(object sender, EventArgs e)
        {
            if (chatInput.Text != "")
            {
                // "-1" addresses every player, and the saved admin name is put first: admin name
                // "Admin" and text "hi" send "say -1 Admin: hi".
                SendCommand(string.Format("say -1 {0}: {1}", Settings.AdminName.adminName, chatInput.Text));
                chatInput.Clear();
            }
        }

        private void sendCommandButton_Click(object sender, EventArgs e)
        {
            if (commandInput.Text != "")
            {
                // Echoes the typed command with "> " so it can be told apart from the server's
                // answer below it.
                WriteConsole("> " + commandInput.Text);
                SendCommand(commandInput.Text);
                commandInput.Clear();
            }
        }

        private void chatInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops the Enter key from reaching the text box, which would otherwise beep or
                // add a line.
                e.SuppressKeyPress = true;
                sendChatButton_Click(sender, e);
            }
        }

        private void commandInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                sendCommandButton_Click(sender, e);
            }
        }

        #endregion

        #region Players, bans and admins

        private void ShowPlayers(PlayerList playerList)
        {
            // BeginUpdate and EndUpdate keep the view from redrawing for each added row.
            playersView.BeginUpdate();
            playersView.Items.Clear();
            foreach (Player player in playerList.Players)
            {
                // The handler lets a later location lookup fill column 6 of this player's row.
                player.LocationChanged += player_LocationChanged;
                // The columns are number, IP, port, ping, GUID, name, location and note; the note
                // stays empty until RecordPlayers posts it.
                ListViewItem item = new ListViewItem(new[] { player.Number.ToString(), player.IP, player.Port.ToString(), player.Ping.ToString(), player.GUID, player.Name, (player.Location ?? "").Trim(), "" });
                // The Tag ties the row to its Player, which SetPlayerColumn and SelectedPlayer use
                // to find it again.
                item.Tag = player;
                playersView.Items.Add(item);
            }
            playersView.EndUpdate();
            // The database calls run on the thread pool, so a slow database does not freeze the
            // list.
            ThreadPool.QueueUserWorkItem(state => RecordPlayers(playerList));
        }

        private void player_LocationChanged(Player player, string location)
        {
            // Posted because the event may be raised off the UI thread.
            Post(() => SetPlayerColumn(player, 6, location.Trim()));
        }

        private void SetPlayerColumn(Player player, int column, string text)
        {
            foreach (ListViewItem item in playersView.Items)
            {
                // Matches the Player object itself, by reference. After a refresh the rows hold
                // new Player objects, so a late update for a replaced player finds no row and
                // changes nothing.
                if (item.Tag == player)
                {
                    item.SubItems[column].Text = text;
                }
            }
        }

        /// <summary>
        /// Stores the players in the databases the options name, then shows their comments.
        /// </summary>
        private void RecordPlayers(PlayerList playerList)
        {
            // Each database is sent the whole list independently, in this order, as each option
            // allows.
            if (Settings.Database.SendLocal)
            {
                LocalDatabase.Send(playerList);
            }
            if (Settings.Database.SendGlobal)
            {
                GlobalDatabase.Send(playerList);
            }
            if (Settings.Database.SendPrivate)
            {
                PrivateDatabase.Send(playerList);
            }
            foreach (Player player in playerList.Players)
            {
                // The databases store a lobby player's name without " (Lobby)".
                string name = player.Name.EndsWith("(Lobby)") ? player.Name.Remove(player.Name.Length - 8) : player.Name;
                // One note lookup per player, still on this pool thread; each result is then
                // posted to the UI thread.
                string note = GetNote(name, player.GUID, player.IP);
                Post(() => SetPlayerColumn(player, 7, note ?? ""));
            }
        }

        private static string GetNote(string name, string guid, string ip)
        {
            // The global database has no notes, so it and any other type give an empty string.
            switch (Settings.Database.Display)
            {
                case DatabaseType.Local:
                    return LocalDatabase.GetNote(name, guid, ip);
                case DatabaseType.Private:
                    return PrivateDatabase.GetNote(name, guid, ip);
                default:
                    return "";
            }
        }

        private void ShowBans(BanList banList)
        {
            bansView.BeginUpdate();
            bansView.Items.Clear();
            foreach (Ban ban in banList.Bans)
            {
                // The columns are ID, GUID or IP, time left and reason.
                bansView.Items.Add(new ListViewItem(new[] { ban.ID.ToString(), ban.GUIDIP, ban.TimeLeft, ban.Reason }));
            }
            bansView.EndUpdate();
        }

        private void ShowAdmins(AdminList adminList)
        {
            adminsView.BeginUpdate();
            adminsView.Items.Clear();
            foreach (Admin admin in adminList.Admins)
            {
                adminsView.Items.Add(new ListViewItem(new[] { admin.Number.ToString(), admin.IP, admin.Port.ToString() }));
            }
            adminsView.EndUpdate();
        }

        /// <summary>
        /// Uses only the first selected row. With no selection it warns and returns null, and the
        /// callers then do nothing.
        /// </summary>
        private Player SelectedPlayer()
        {
            if (playersView.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, "Select a player first.");
                return null;
            }
            return (Player)playersView.SelectedItems[0].Tag;
        }

        private void refreshPlayersButton_Click(object sender, EventArgs e)
        {
            SendCommand("players");
        }

        private void refreshBansButton_Click(object sender, EventArgs e)
        {
            SendCommand("bans");
        }

        private void refreshAdminsButton_Click(object sender, EventArgs e)
        {
            SendCommand("admins");
        }

        private void kickButton_Click(object sender, EventArgs e)
        {
            Player player = SelectedPlayer();
            if (player != null)
            {
                KickPlayer(player, kickReasonBox.Text);
            }
        }

        internal void KickPlayer(Player player, string reason)
        {
            // The player is kicked by their number in the current list, then the list is asked for
            // again so the view no longer shows them.
            SendCommand(string.Format("kick {0} {1}", player.Number, reason));
            if (Settings.Notifications.TS3)
            {
                ThreadPool.QueueUserWorkItem(state => Teamspeak.PlayerKicked(player.Name, reason));
            }
            SendCommand("players");
        }

        private void banButton_Click(object sender, EventArgs e)
        {
            Player player = SelectedPlayer();
            if (player == null)
            {
                return;
            }
            using (BanForm banForm = new BanForm())
            {
                if (banForm.ShowDialog(this) == DialogResult.OK)
                {
                    // The dialog's fields are read only after OK, and the using block disposes the
                    // dialog.
                    BanPlayer(player, banForm.duration, banForm.type, banForm.reason);
                }
            }
        }

        /// <summary>
        /// Bans a player on the server by GUID, IP or both, as BanForm's type says; with no type
        /// nothing is sent.
        /// </summary>
        internal void BanPlayer(Player player, int duration, string type, string reason)
        {
            // A GUID ban goes through "ban" with the player's number, and an IP ban through
            // "addBan" with the address. Type "Both" sends two commands: "ban 4 60 cheating" and
            // then "addBan <ip> 60 cheating" for player 4.
            if (type == "GUID" || type == "Both")
            {
                SendCommand(string.Format("ban {0} {1} {2}", player.Number, duration, reason));
            }
            if (type == "IP" || type == "Both")
            {
                SendCommand(string.Format("addBan {0} {1} {2}", player.IP, duration, reason));
            }
            // Only a chosen type leads to the notification and the refresh.
            if (type != null)
            {
                if (Settings.Notifications.TS3)
                {
                    ThreadPool.QueueUserWorkItem(state => Teamspeak.PlayerBanned(player.Name, duration.ToString(), reason));
                }
                BansChanged();
            }
        }

        private void addBanButton_Click(object sender, EventArgs e)
        {
            using (AddBanForm addBanForm = new AddBanForm(this))
            {
                addBanForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Called by AddBanForm: bans a GUID and/or IP that need not be on the server.
        /// </summary>
        public void addBan(string guid, string ip, string reason, string type, int duration)
        {
            if (type == "GUID" || type == "Both")
            {
                // GUID and IP are both banned with addBan here, since the player need not be on
                // the server to have a number.
                SendCommand(string.Format("addBan {0} {1} {2}", guid, duration, reason));
            }
            if (type == "IP" || type == "Both")
            {
                SendCommand(string.Format("addBan {0} {1} {2}", ip, duration, reason));
            }
            if (Settings.Notifications.TS3)
            {
                // The notification names the GUID when there is one and the IP otherwise.
                ThreadPool.QueueUserWorkItem(state => Teamspeak.PlayerBanned(guid ?? ip, duration.ToString(), reason));
            }
            BansChanged();
        }

        private void BansChanged()
        {
            // When AutoWriteBans is on, the server is told to write its bans. Players and bans are
            // then asked for again so both views show the change.
            if (Settings.AutoWriteBans)
            {
                SendCommand("writeBans");
            }
            SendCommand("players");
            SendCommand("bans");
        }

        #endregion

        #region Database

        private void loadButton_Click(object sender, EventArgs e)
        {
            // Loads with an empty search text and exact matching; which rows come back is up to
            // the database's Search.
            ShowDatabase(searchColumnBox.Text, "", true);
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            ShowDatabase(searchColumnBox.Text, searchTextBox.Text, exactCheck.Checked);
        }

        /// <summary>
        /// Fills the view from the database the options display, off the UI thread; no table (no
        /// connection) shows an empty view.
        /// </summary>
        private void ShowDatabase(string column, string text, bool exact)
        {
            // The display choice and the page are read here on the UI thread, because the worker
            // must not touch controls; later changes do not affect this search.
            DatabaseType display = Settings.Database.Display;
            int page = (int)pageNumeric.Value;
            ThreadPool.QueueUserWorkItem(state =>
            {
                DataTable table;
                switch (display)
                {
                    case DatabaseType.Global:
                        // Only the global search takes a page number.
                        table = GlobalDatabase.Search(column, text, exact, page);
                        break;
                    case DatabaseType.Private:
                        table = PrivateDatabase.Search(column, text, exact);
                        break;
                    default:
                        table = LocalDatabase.Search(column, text, exact);
                        break;
                }
                // A null table is swapped for an empty one, which clears the grid instead of
                // keeping old rows.
                Post(() => databaseGrid.DataSource = table ?? new DataTable());
            });
        }

        private string SelectedCell(string column)
        {
            DataGridViewRow row = databaseGrid.CurrentRow;
            // Rows and columns come from whichever table was loaded last, so a missing column
            // gives null rather than an exception.
            if (row == null || !databaseGrid.Columns.Contains(column))
            {
                return null;
            }
            return Convert.ToString(row.Cells[column].Value);
        }

        private void databaseGrid_SelectionChanged(object sender, EventArgs e)
        {
            string name = SelectedCell("Name");
            if (name != null)
            {
                // Unlike RecordPlayers, this note lookup runs on the UI thread each time the
                // selection moves.
                noteTextBox.Text = GetNote(name, SelectedCell("GUID"), SelectedCell("IP"));
            }
        }

        private void saveNoteButton_Click(object sender, EventArgs e)
        {
            string name = SelectedCell("Name");
            if (name == null)
            {
                return;
            }
            // The note goes to the same database the grid is showing.
            if (Settings.Database.Display == DatabaseType.Local)
            {
                LocalDatabase.AddNote(noteTextBox.Text, name, SelectedCell("GUID"), SelectedCell("IP"));
            }
            else if (Settings.Database.Display == DatabaseType.Private)
            {
                PrivateDatabase.AddNote(noteTextBox.Text, name, SelectedCell("GUID"), SelectedCell("IP"));
            }
            else
            {
                MessageBox.Show(this, "The global database keeps no notes.");
            }
        }

        private void exportMenuItem_Click(object sender, EventArgs e)
        {
            // Export and import work only on the local database, whatever the display option says.
            LocalDatabase.Export();
        }

        private void importMenuItem_Click(object sender, EventArgs e)
        {
            LocalDatabase.Import();
        }

        #endregion

        #region Menus, options, favourites and tray

        private void connectMenuItem_Click(object sender, EventArgs e)
        {
            using (ConnectForm connectForm = new ConnectForm())
            {
                // The dialog closes with OK even after its own field error, leaving no host.
                if (connectForm.ShowDialog(this) == DialogResult.OK && connectForm.LoginCredentials.Host != null)
                {
                    Connect(connectForm.LoginCredentials);
                }
            }
        }

        private void disconnectMenuItem_Click(object sender, EventArgs e)
        {
            if (client != null)
            {
                // Leaves the client object in place, so the favourites and Connected still see it.
                client.Disconnect();
            }
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void moreOptionsMenuItem_Click(object sender, EventArgs e)
        {
            using (OptionsForm optionsForm = new OptionsForm())
            {
                optionsForm.ShowDialog(this);
                // Reports only a change to AutoSave, reading the value the options dialog has just
                // saved.
                if (optionsForm.AutoSaveChanged)
                {
                    WriteConsole(Settings.Logs.AutoSave ? "Saving logs in " + Settings.Logs.SavePath : "Stopped saving logs.");
                }
            }
        }

        private void autoWriteBansMenuItem_Click(object sender, EventArgs e)
        {
            // Saved to the settings file at once, which can also trigger Settings.Reloaded.
            Settings.AutoWriteBans = autoWriteBansMenuItem.Checked;
            Settings.Write();
        }

        private void minimizeToTrayMenuItem_Click(object sender, EventArgs e)
        {
            Settings.FormControl.minimizeToTray = minimizeToTrayMenuItem.Checked;
            Settings.Write();
        }

        private void Settings_Reloaded(object sender, FileSystemEventArgs e)
        {
            // The event comes from a file watcher's thread, so the menus are rebuilt through Post.
            Post(ShowOptions);
        }

        private void ShowOptions()
        {
            autoWriteBansMenuItem.Checked = Settings.AutoWriteBans;
            minimizeToTrayMenuItem.Checked = Settings.FormControl.minimizeToTray;
            // The first three items are the name box, Add and the separator.
            while (favouritesMenu.DropDownItems.Count > 3)
            {
                favouritesMenu.DropDownItems.RemoveAt(3);
            }
            // The favourites are rebuilt in full each time, so removed or renamed ones vanish from
            // the menu.
            foreach (Favourite favourite in Settings.Favourites)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(favourite.Name);
                item.Tag = favourite;
                item.Click += favouriteItem_Click;
                favouritesMenu.DropDownItems.Add(item);
            }
        }

        private void favouriteItem_Click(object sender, EventArgs e)
        {
            // The Tag set in ShowOptions holds the Favourite whose server is connected.
            Favourite favourite = (Favourite)((ToolStripMenuItem)sender).Tag;
            Connect(new BattlEyeLoginCredentials(favourite.Host, favourite.Port, favourite.Password));
        }

        private void addFavouriteMenuItem_Click(object sender, EventArgs e)
        {
            if (credentials.Host == null)
            {
                MessageBox.Show(this, "Connect to a server first.");
                return;
            }
            // With no name typed, the favourite is named "host:port".
            string name = favouriteNameBox.Text != "" ? favouriteNameBox.Text : string.Format("{0}:{1}", credentials.Host, credentials.Port);
            Settings.Favourites.Add(new Favourite(name, credentials.Host, credentials.Port, credentials.Password));
            Settings.Write();
            favouriteNameBox.Clear();
            // Rebuilds the menu so the new favourite shows at once.
            ShowOptions();
        }

        /// <summary>
        /// Showing the window again can report it minimized once more; the tray icon tells that it
        /// is on its way back.
        /// </summary>
        private void MainWindow_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized && Settings.FormControl.minimizeToTray && !notifyIcon.Visible)
            {
                notifyIcon.Visible = true;
                // Hide also removes the window from the taskbar, which leaves the tray icon as the
                // way back.
                Hide();
            }
        }

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // The icon is hidden last, so the Resize raised while restoring still sees it visible
            // and does not hide the window again.
            Show();
            WindowState = FormWindowState.Normal;
            notifyIcon.Visible = false;
        }

        #endregion

        #region Updates

        private void Updater_DownloadStarted(object sender, EventArgs e)
        {
            Post(() =>
            {
                // Shows the version that is being downloaded.
                statusLabel.Text = string.Format("Downloading version {0}...", Updater.NewVersion);
                updateProgressBar.Visible = true;
            });
        }

        private void Updater_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // The bar takes the percentage the download reports.
            Post(() => updateProgressBar.Value = e.ProgressPercentage);
        }

        private void Updater_DownloadComplete(object sender, AsyncCompletedEventArgs e)
        {
            Post(() =>
            {
                updateProgressBar.Visible = false;
                if (e.Error != null)
                {
                    statusLabel.Text = string.Format("Version {0} could not be downloaded: {1}", Updater.NewVersion, e.Error.Message);
                    return;
                }
                statusLabel.Text = string.Format("Version {0} is ready to install.", Updater.NewVersion);
                DialogResult answer = MessageBox.Show(this, string.Format("Version {0} has been downloaded and is installed when you exit.\nRestart afterwards?", Updater.NewVersion), "Update", MessageBoxButtons.YesNo);
                // Kept until exit, when FormClosed passes it on to the update installer.
                Updater.Restart = answer == DialogResult.Yes;
            });
        }

        /// <summary>
        /// Leaves the server and the static events; a downloaded update is installed now.
        /// </summary>
        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Leaving the static events first stops them from reaching this closed window.
            Settings.Reloaded -= Settings_Reloaded;
            Updater.DownloadStarted -= Updater_DownloadStarted;
            Updater.DownloadProgressChanged -= Updater_DownloadProgressChanged;
            Updater.DownloadComplete -= Updater_DownloadComplete;
            if (client != null)
            {
                client.Disconnect();
            }
            notifyIcon.Visible = false;
            if (Updater.UpdateReady)
            {
                // The installer gets the downloaded file and the program's folder, each quoted so
                // paths with spaces stay one argument, and the Restart flag as True or False.
                ProcessStartInfo updater = new ProcessStartInfo(Updater.UpdaterFile, string.Format("\"{0}\" \"{1}\" {2}", Updater.DestinationFile, Application.StartupPath, Updater.Restart));
                // With UseShellExecute off, the installer file is started directly as a process.
                updater.UseShellExecute = false;
                Process.Start(updater);
            }
        }

        #endregion
    }
}
