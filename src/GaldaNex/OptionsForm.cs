/*
 * Loads the static Settings into the option controls and writes the edited values back. The Apply
 * button's Enabled state doubles as the unsaved-changes flag: the constructor fills the controls
 * and then turns it off, and every change handler turns it on. applyButton_Click copies the
 * controls into Settings, parses the addresses and ports, and calls Settings.Write. OK asks
 * whether to save while Apply is enabled, and a Cancel answer sets cancelClose, which formClosing
 * uses to keep the dialog open. Two buttons test a TeamSpeak query login and a MySQL connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Net;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace GaldaNex
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Set only by okButton_Click when the user answers Cancel; formClosing reads it, cancels
        /// that one close, and then clears it.
        /// </summary>
        bool cancelClose;

        /// <summary>
        /// Becomes true when an Apply changes Settings.Logs.AutoSave. It is never reset during the
        /// form's lifetime, so it stays true even if a later Apply restores the old value.
        /// </summary>
        public bool AutoSaveChanged { get; private set; }

        public OptionsForm()
        {
            InitializeComponent();
            AutoSaveChanged = false;

            // set proper values for the Log options
            autoSaveLogsCheck.Checked = Settings.Logs.AutoSave;
            // When AutoSave is true, the assignment above raises autoSaveLogsCheck_CheckedChanged,
            // which enables these sub-options and the path box. When it is false, no event fires
            // and the designer's Enabled = false stays in place.
            saveAllCheck.Checked = Settings.Logs.SaveAll;
            saveChatCheck.Checked = Settings.Logs.SaveChat;
            saveLogCheck.Checked = Settings.Logs.SaveLog;
            saveTimestampsCheck.Checked = Settings.Logs.SaveTimestamps;
            savePathTextbox.Text = Settings.Logs.SavePath;

            // A stored cooldown below 1 (none was read) leaves the designer default of 15 in place.
            // Any value assigned here must lie within the control's range of 1 to 3600, or
            // NumericUpDown throws.
            if (Settings.Notifications.Cooldown >= 1)
            {
                notificationCooldownNumericUpDown.Value = Settings.Notifications.Cooldown;
            }

            windowFlashCheck.Checked = Settings.Notifications.Flash;
            ts3NotificationCheck.Checked = Settings.Notifications.TS3;
            soundCheck.Checked = Settings.Notifications.Sound;
            keywordsTextBox.Text = Settings.Notifications.customNotification;
            banTextBox.Text = Settings.BanReason;

            // Shown as "uniqueID:NickName". applyButton_Click splits on ':' to read the two parts
            // back.
            ts3AdminTextBox.Text = string.Format("{0}:{1}", Settings.TS3Connection.uniqueID, Settings.TS3Connection.NickName);

            // If Display matches none of the three values, no radio button is checked, and
            // applyButton_Click then leaves Display unchanged.
            if (Settings.Database.Display == DatabaseType.Local)
            {
                localRadioButton.Checked = true;
            }
            else if (Settings.Database.Display == DatabaseType.Global)
            {
                globalRadioButton.Checked = true;
            }
            else if (Settings.Database.Display == DatabaseType.Private)
            {
                privateRadioButton.Checked = true;
            }

            sendLocalCheck.Checked = Settings.Database.SendLocal;
            sendGlobalCheck.Checked = Settings.Database.SendGlobal;
            sendPrivateCheck.Checked = Settings.Database.SendPrivate;

            // A null address leaves the box empty. An Apply with the box still empty fails
            // IPAddress.Parse and shows the invalid-address message.
            if (Settings.Database.PrivateAddress != null)
            {
                serverAddressTextbox.Text = Settings.Database.PrivateAddress.ToString();
            }

           
            // The Int32 port is shown as plain text, so an unset port of 0 appears as "0".
            portTextbox.Text = Settings.Database.PrivatePort.ToString();
            usernameTextbox.Text = Settings.Database.PrivateUser;
            passwordTextbox.Text = Settings.Database.PrivatePassword;
            databaseNameTextbox.Text = Settings.Database.PrivateDatabase;

            if (Settings.TS3Connection.Host != null)
            {
                ts3AddressTextbox.Text = Settings.TS3Connection.Host.ToString();
            }

            ts3PortTextBox.Text = Settings.TS3Connection.Port.ToString();
            ts3UsernameTextbox.Text = Settings.TS3Connection.Username;
            ts3PasswordText.Text = Settings.TS3Connection.Password;

            // A stored 0 keeps the designer value of 1. Any other value must lie between 1 and
            // 100000, or NumericUpDown throws.
            if (Settings.TS3Connection.serverID != 0)
            {
                ts3ServerIDNumericUpDown.Value = Settings.TS3Connection.serverID;
            }
            // Every assignment above raised a change handler that enabled Apply. Disabling it last
            // makes the freshly loaded form count as having no unsaved changes.
            applyButton.Enabled = false;
        }

        /// <summary>
        /// allows users to select a folder to save their logs to
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void savePathTextbox_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog browser = new FolderBrowserDialog();
            browser.Description = "Please select a folder to save RCon logs to.";
            browser.ShowNewFolderButton = true;

            // Apply is enabled only when a folder was chosen with OK; cancelling the dialog keeps
            // the old path and the old Apply state.
            if (browser.ShowDialog() == DialogResult.OK)
            {
                savePathTextbox.Text = browser.SelectedPath;
                applyButton.Enabled = true;
            }
            // Focus is taken off the path box whether or not a folder was picked.
            this.ActiveControl = null;
        }

        // enables other checkbox controls whenever the autosave chekbox is checked
        private void autoSaveLogsCheck_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
            if (autoSaveLogsCheck.Checked)
            {
                saveAllCheck.Enabled = true;
                saveChatCheck.Enabled = true;
                saveLogCheck.Enabled = true;
                saveTimestampsCheck.Enabled = true;
                savePathTextbox.Enabled = true;
            }
            else
            {
                saveAllCheck.Enabled = false;
                saveChatCheck.Enabled = false;
                saveLogCheck.Enabled = false;
                saveTimestampsCheck.Enabled = false;
                savePathTextbox.Enabled = false;
            }
        }

        #region Basic Event Handlers

        private void saveAllCheck_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void saveChatCheck_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void saveLogCheck_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void saveTimestampsCheck_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void localRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
            // Unchecking the other two buttons raises their own handlers. Their Checked is then
            // false, so the cascade stops after one level.
            if (localRadioButton.Checked)
            {
                globalRadioButton.Checked = false;
                privateRadioButton.Checked = false;
            }
        }

        private void globalRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
            if (globalRadioButton.Checked)
            {
                localRadioButton.Checked = false;
                privateRadioButton.Checked = false;
            }
        }

        private void privateRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
            if (privateRadioButton.Checked)
            {
                globalRadioButton.Checked = false;
                localRadioButton.Checked = false;
            }
        }

        private void sendLocalCheck_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void sendGlobalCheck_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }
        #endregion

        private void sendPrivateCheck_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // An enabled Apply means some control changed since the last load or Apply. With
            // nothing pending, the button's DialogResult.OK closes the form without a prompt.
            if (applyButton.Enabled)
            {
                DialogResult dialogResult = MessageBox.Show(this, "Do you want to save your changes?", "Unsaved Changes", MessageBoxButtons.YesNoCancel);
                if (dialogResult == DialogResult.Yes)
                {
                    // The form still closes after this call, even if a parse error inside Apply
                    // re-enabled the button, because cancelClose stays false. Answering No closes
                    // without saving.
                    applyButton_Click(this, e);
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    // The button's DialogResult still starts a close. formClosing sees this flag
                    // and cancels it, so the dialog stays open with the edits intact.
                    cancelClose = true;
                }
            }
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            applyButton.Enabled = false;

            // The comparison has to come before the assignment below, because afterwards the two
            // values are always equal.
            if(Settings.Logs.AutoSave != autoSaveLogsCheck.Checked)
            {
                AutoSaveChanged = true;
            }

            Settings.Logs.AutoSave = autoSaveLogsCheck.Checked;
            Settings.Logs.SaveAll = saveAllCheck.Checked;
            Settings.Logs.SaveChat = saveChatCheck.Checked;
            Settings.Logs.SaveLog = saveLogCheck.Checked;
            Settings.Logs.SaveTimestamps = saveTimestampsCheck.Checked;
            Settings.Logs.SavePath = savePathTextbox.Text;
            // NumericUpDown keeps the value within 1 to 3600, so the cast cannot overflow. A value
            // of 15 is stored as 15.
            Settings.Notifications.Cooldown = (Int32)notificationCooldownNumericUpDown.Value;
            Settings.BanReason = banTextBox.Text;

            // If no radio button is checked, none of these branches runs and Display keeps its
            // previous value.
            if (localRadioButton.Checked)
            {
                Settings.Database.Display = DatabaseType.Local;
            }
            else if (globalRadioButton.Checked)
            {
                Settings.Database.Display = DatabaseType.Global;
            }
            else if (privateRadioButton.Checked)
            {
                Settings.Database.Display = DatabaseType.Private;
            }

            Settings.Database.SendLocal = sendLocalCheck.Checked;
            Settings.Database.SendGlobal = sendGlobalCheck.Checked;
            Settings.Database.SendPrivate = sendPrivateCheck.Checked;

            // Address and port are parsed in one block. If the address fails to parse, the port is
            // not updated either, and both keep their previous values; the user is told, and Apply
            // stays enabled for the unsaved change.
            try
            {
                Settings.Database.PrivateAddress = IPAddress.Parse(serverAddressTextbox.Text);
                Settings.Database.PrivatePort = Int32.Parse(portTextbox.Text);
            }
            catch
            {
                applyButton.Enabled = true;
                MessageBox.Show(this, "The private database's address or port is not valid.");
            }

            Settings.Database.PrivateUser = usernameTextbox.Text;
            Settings.Database.PrivatePassword = passwordTextbox.Text;
            Settings.Database.PrivateDatabase = databaseNameTextbox.Text;

            Settings.Notifications.Flash = windowFlashCheck.Checked;
            Settings.Notifications.TS3 = ts3NotificationCheck.Checked;
            Settings.Notifications.Sound = soundCheck.Checked;

            try
            {
                // Host is assigned before the port is parsed. A valid host with a bad port such as
                // "abc" updates Host, leaves Port unchanged, and shows the message.
                Settings.TS3Connection.Host = IPAddress.Parse(ts3AddressTextbox.Text);
                Settings.TS3Connection.Port = Int32.Parse(ts3PortTextBox.Text);
            }
            catch
            {
                applyButton.Enabled = true;
                MessageBox.Show(this, "The TeamSpeak address or port is not valid.");
            }

            Settings.TS3Connection.Username = ts3UsernameTextbox.Text;
            Settings.TS3Connection.Password = ts3PasswordText.Text;
            Settings.TS3Connection.serverID = (Int32)ts3ServerIDNumericUpDown.Value;

            
            try
            {
                // RemoveEmptyEntries drops empty parts, and any parts after the second are
                // ignored. "id:nick" sets both fields. "id:" leaves only ["id"], so uniqueID is
                // set and admin[1] throws before NickName changes. Empty text throws at admin[0]
                // and changes neither field. The exception is swallowed, with no message and no
                // effect on Apply.
                string[] admin = ts3AdminTextBox.Text.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                Settings.TS3Connection.uniqueID = admin[0];
                Settings.TS3Connection.NickName = admin[1];
            }
            catch
            {

            }
            
            // The keyword text is stored exactly as typed. The comma-separated entries are not
            // split here.
            Settings.Notifications.keywords = keywordsTextBox.Text;

            // Write runs even after a parse error was shown, so every other field is saved while
            // the failed address or port keeps its old value.
            Settings.Write();
        }

        private void formClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by okButton_Click after a Cancel answer is blocked. The Cancel
            // button and the window's close box close without saving or prompting.
            if (cancelClose)
            {
                e.Cancel = true;
            }
            // Clearing the flag on every close attempt stops one Cancel answer from blocking the
            // next close.
            cancelClose = false;
        }

        private void serverAddressTextbox_TextChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void portTextbox_TextChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void usernameTextbox_TextChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void passwordTextbox_TextChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void databaseNameTextbox_TextChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void notificationCooldownNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void keywordsTextBox_TextChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void windowFlashCheck_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void ts3AddressTextbox_TextChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void ts3PortTextBox_TextChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void ts3UsernameTextbox_TextChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void ts3PasswordText_TextChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void banMessageTab_Click(object sender, EventArgs e)
        {

        }

        private void banTextBox_TextChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void ts3ServerIDNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void ts3AdminTextBox_TextChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void notificationCheck_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void tsConnectionButton_Click(object sender, EventArgs e)
        {
            // The guard checks the stored Settings values, not the textboxes. If any stored value
            // is missing, the click does nothing and shows no message.
            if (Settings.TS3Connection.Host != null && Settings.TS3Connection.Port != 0 && Settings.TS3Connection.Username != "" && Settings.TS3Connection.Password != "")
            {
                try
                {
                    string ip = ts3AddressTextbox.Text;
                    // ushort.Parse throws for empty text, non-numeric text, or values above 65535,
                    // such as "70000". The catch below shows that error.
                    ushort port = ushort.Parse(ts3PortTextBox.Text);
                    string username = ts3UsernameTextbox.Text;
                    string password = ts3PasswordText.Text;

                    // The query runner, and with it the TCP connection, is disposed when the block
                    // exits, whether or not the login succeeded.
                    using (var queryRunner = new TS3QueryLib.Core.Server.QueryRunner(new TS3QueryLib.Core.AsyncTcpDispatcher(ip, port)))
                    {
                        var loginResponse = queryRunner.Login(username, password);

                        if (loginResponse.IsErroneous)
                        {
                            // The server's error text and numeric error id are shown together,
                            // separated by a comma.
                            MessageBox.Show(string.Format("{0},{1}", loginResponse.ErrorMessage, loginResponse.ErrorId));
                        }
                        else
                        {
                            MessageBox.Show("Connection was succesfull");
                            // Teamspeak.ConnectionSuccessful is called only after a login that did
                            // not fail.
                            Teamspeak.ConnectionSuccessful();
                            // update these values in the Settings class
                            try
                            {
                                // A parse failure here is swallowed without a message and leaves
                                // Host and Port unchanged. None of these assignments calls
                                // Settings.Write or changes the Apply button.
                                Settings.TS3Connection.Host = IPAddress.Parse(ts3AddressTextbox.Text);
                                Settings.TS3Connection.Port = Int32.Parse(ts3PortTextBox.Text);
                            }
                            catch
                            {
                            }

                            Settings.TS3Connection.Username = ts3UsernameTextbox.Text;
                            Settings.TS3Connection.Password = ts3PasswordText.Text;
                            Settings.TS3Connection.serverID = (Int32)ts3ServerIDNumericUpDown.Value;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void dbConnectionButton_Click(object sender, EventArgs e)
        {
            // The test opens a connection from PrivateDatabase.connectionString and shows
            // "Connection Open" if the connection reaches the Open state, or the error if it fails.
            using (MySqlConnection conn = new MySqlConnection(PrivateDatabase.connectionString))
            {
                try
                {
                    // The connection string comes from PrivateDatabase.connectionString and the
                    // database textboxes are not read, so the test uses whatever settings that
                    // string holds when the button is clicked.
                    conn.Open();
                    if (conn.State == System.Data.ConnectionState.Open) { MessageBox.Show("Connection Open"); conn.Close(); }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
