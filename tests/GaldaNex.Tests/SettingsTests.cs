/*
 * Checks how Settings reads, upgrades, writes and reloads Settings.xml, and how OptionsForm shows
 * and saves it. WithFile is the shared harness: it stops the static watcher and holds its lock so
 * no reload runs, then writes the given content and runs the action. Afterwards it always deletes
 * the file and has Settings create and read a new default one before watching resumes.
 * ReadAsAtStart uses it to set the file version and run the upgrade and read steps in place.
 * StartWith instead runs a whole start in a fresh application domain, whose Settings statics are
 * separate, and passes one value back through domain data.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using BattleNET;
using Xunit;

namespace GaldaNex.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Puts a file in place of Settings.xml and reads it as a start would, with the watcher
        /// off and no reload running; afterwards a new default file is read.
        /// </summary>
        private static int ReadAsAtStart(string content, string version, Action check)
        {
            int dialogs = 0;
            WithFile(content, () =>
            {
                // fileVersion is set through reflection as if read from the file; VersionUpgrade
                // runs only when it differs from Settings.Version, as at start.
                typeof(Settings).GetField("fileVersion", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, version);
                if (version != Settings.Version)
                {
                    Reflect.Call(typeof(Settings), "VersionUpgrade");
                }
                // Read's dialogs are answered OK and counted; that count is what the caller
                // receives.
                dialogs = Ui.AnswerDialogs(() => Reflect.Call(typeof(Settings), "Read"), DialogResult.OK);
                check();
            });
            return dialogs;
        }

        /// <summary>
        /// Starts Settings on the given file as the program does, in an application domain of its
        /// own whose Settings have not been read yet, and returns what the start there leaves in
        /// its "result"; afterwards a new default file is read here. The domain stays until the
        /// run ends (under Mono, unloading one that showed a dialog takes 15 s), but stops
        /// following the file.
        /// </summary>
        private static object StartWith(string content, CrossAppDomainDelegate start)
        {
            object result = null;
            WithFile(content, () =>
            {
                // The new domain shares this domain's setup, so it loads the same assemblies, but
                // its static fields start unset.
                AppDomain domain = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
                try
                {
                    // The delegates passed here capture nothing, so they cross into the domain;
                    // the value comes back through SetData and GetData and must be serializable.
                    domain.DoCallBack(start);
                    result = domain.GetData("result");
                }
                finally
                {
                    // Done in finally, so even a failed start leaves that domain's watcher off
                    // before this domain rewrites the file.
                    domain.DoCallBack(() => Reflect.Get<FileSystemWatcher>(typeof(Settings), "watcher").EnableRaisingEvents = false);
                }
            });
            return result;
        }

        private static void WithFile(string content, Action action)
        {
            FileSystemWatcher watcher = Reflect.Get<FileSystemWatcher>(typeof(Settings), "watcher");
            // Events are turned off before the lock is taken, so no new reload begins while a
            // running one finishes.
            watcher.EnableRaisingEvents = false;
            lock (watcher)
            {
                try
                {
                    File.WriteAllText(Settings.FilePath, content);
                    action();
                }
                finally
                {
                    // This always runs, so a failing check still leaves a watched default file for
                    // the next test; NewFile comes before Read because Read needs the file.
                    File.Delete(Settings.FilePath);
                    Reflect.Call(typeof(Settings), "NewFile");
                    Reflect.Call(typeof(Settings), "Read");
                    watcher.EnableRaisingEvents = true;
                }
            }
        }

        [Fact]
        public void WrittenSettingsAreReadAgainWhenTheFileChanges()
        {
            // ChangeSettings writes the file, and the password must not appear there as plain
            // text.
            Ui.ChangeSettings(() => Settings.LastLoginCredentials = new BattlEyeLoginCredentials(IPAddress.Loopback, 2302, "p4ss word"));
            Assert.DoesNotContain("p4ss word", File.ReadAllText(Settings.FilePath));

            bool reloaded = false;
            // Reloaded is raised when an outside change has been read; the flag and the new
            // BanReason are both awaited.
            FileSystemEventHandler handler = (sender, e) => reloaded = true;
            Settings.Reloaded += handler;
            XDocument file = XDocument.Load(Settings.FilePath);
            file.Root.Element("BanReason").Value = "Cheating,Spam";
            file.Root.Element("LastConnection").Attribute("Port").Value = "2400";
            file.Save(Settings.FilePath);
            Assert.True(Ui.WaitUntil(() => reloaded && Settings.BanReason == "Cheating,Spam"));
            Settings.Reloaded -= handler;
            Assert.Equal(2400, Settings.LastLoginCredentials.Port);
            // After the reload, Port comes from the edited attribute and the password from its
            // stored form.
            Assert.Equal("p4ss word", Settings.LastLoginCredentials.Password);
        }

        [Fact]
        public void OldFileIsUpgradedAndMalformedFileSetAside()
        {
            string old = "<Settings Version=\"1.1\"><LastConnection Host=\"\" Port=\"2302\" Password=\"\" /><Favourites /><AutoWriteBans>True</AutoWriteBans>" +
                "<Database><Display>Global</Display><SendGlobal>False</SendGlobal><SendLocal>True</SendLocal></Database>" +
                "<Logs><AutoSave>False</AutoSave><SaveAll>False</SaveAll><SaveChat>False</SaveChat><SaveLog>False</SaveLog><SavePath>/tmp</SavePath><SaveTimestamps>False</SaveTimestamps></Logs></Settings>";
            // Upgrading from 1.1 keeps the old values with no dialog; a later Write produces
            // version 1.4 with the newer elements.
            Assert.Equal(0, ReadAsAtStart(old, "1.1", () =>
            {
                Assert.True(Settings.AutoWriteBans);
                Assert.Equal(DatabaseType.Global, Settings.Database.Display);
                Assert.False(Settings.Database.SendPrivate);
                Settings.FormControl.minimizeToTray = true;
                Settings.Database.PrivateDatabase = "players";
                Settings.Write();
                XElement upgraded = XDocument.Load(Settings.FilePath).Root;
                Assert.Equal("1.4", upgraded.Attribute("Version").Value);
                Assert.Equal("True", upgraded.Element("MinimizeToTray").Value);
                Assert.Equal("players", upgraded.Element("Private").Attribute("Database").Value);
            }));

            // A 1.0 file has no Database, Notifications or TS3 elements, so their defaults are
            // expected: Local, 15 and 10011.
            Assert.Equal(0, ReadAsAtStart("<Settings Version=\"1.0\"><LastConnection Host=\"127.0.0.1\" Port=\"2310\" Password=\"\" /><Favourites /></Settings>", "1.0", () =>
            {
                Assert.Equal(2310, Settings.LastLoginCredentials.Port);
                Assert.Equal(DatabaseType.Local, Settings.Database.Display);
                Assert.Equal(15, Settings.Notifications.Cooldown);
                Assert.Equal(10011, Settings.TS3Connection.Port);
            }));

            // A Settings.old from an earlier malformed file is replaced.
            string aside = Path.Combine(Path.GetDirectoryName(Settings.FilePath), "Settings.old");
            File.WriteAllText(aside, "an earlier file");
            // A file cut short is malformed: one dialog, its text copied over Settings.old, and a
            // new 1.4 file written in its place.
            Assert.Equal(1, ReadAsAtStart("<Settings Version=\"1.4\"><Database>", "1.4", () =>
            {
                Assert.Equal("<Settings Version=\"1.4\"><Database>", File.ReadAllText(aside));
                Assert.Equal("1.4", XDocument.Load(Settings.FilePath).Root.Attribute("Version").Value);
            }));
        }

        [Fact]
        public void StartSetsAFileCutShortAside()
        {
            string aside = Path.Combine(Path.GetDirectoryName(Settings.FilePath), "Settings.old");
            // Deleted first, so the check below sees only what the start wrote.
            File.Delete(aside);
            object dialogs = StartWith("<Settings Version=\"1.4\"><LastConnection", () =>
                AppDomain.CurrentDomain.SetData("result", Ui.AnswerDialogs(() => Assert.NotNull(Settings.FilePath), DialogResult.OK)));
            Assert.Equal(1, dialogs);
            Assert.Equal("<Settings Version=\"1.4\"><LastConnection", File.ReadAllText(aside));
        }

        [Fact]
        public void PrivateConnectionIsBuiltFromTheSettingsReadAtStart()
        {
            XDocument file = XDocument.Load(Settings.FilePath);
            XElement privateDatabase = file.Root.Element("Private");
            privateDatabase.SetAttributeValue("User", "private");
            // A wrong password: the private upgrade at start finds no server to ask about.
            privateDatabase.SetAttributeValue("Password", Crypto.EncryptToString("not the password"));
            privateDatabase.SetAttributeValue("Database", "private");
            // PrivateDBVersion 1.0 is what makes the start begin the private upgrade.
            file.Root.Element("Database").SetElementValue("PrivateDBVersion", "1.0");
            object connection = StartWith(file.ToString(), () =>
            {
                Assert.NotNull(Settings.FilePath);
                // The private upgrade that the start began builds the connection on its thread.
                System.Threading.Thread.Sleep(1000);
                AppDomain.CurrentDomain.SetData("result", PrivateDatabase.connectionString);
            });
            // Only the part built from the settings is checked.
            Assert.Contains("database=private;Uid=private;Pwd=not the password;", (string)connection);
        }

        [Fact]
        public void OptionsShowTheSavedSettingsAndSaveChanges()
        {
            // Saved before the form opens, so the form must show 1 and start with Apply disabled.
            Ui.ChangeSettings(() => Settings.Notifications.Cooldown = 1);
            using (OptionsForm options = new OptionsForm())
            {
                Assert.Equal(1, Reflect.Get<NumericUpDown>(options, "notificationCooldownNumericUpDown").Value);
                Assert.False(Reflect.Get<Button>(options, "applyButton").Enabled);
                Reflect.Get<TextBox>(options, "banTextBox").Text = "Cheating,Abuse";
                Reflect.Get<CheckBox>(options, "autoSaveLogsCheck").Checked = true;
                // OK saves the edits; the AutoSave change brings one dialog, answered Yes, and
                // sets AutoSaveChanged.
                Assert.Equal(1, Ui.AnswerDialogs(() => Reflect.Click(options, "okButton_Click"), DialogResult.Yes));
                Assert.True(options.AutoSaveChanged);
            }
            XElement saved = XDocument.Load(Settings.FilePath).Root;
            Assert.Equal("Cheating,Abuse", saved.Element("BanReason").Value);
            Assert.Equal("1", saved.Element("Notifications").Element("Cooldown").Value);
            Assert.Equal("True", saved.Element("Logs").Element("AutoSave").Value);
            Ui.ChangeSettings(() => Settings.Logs.AutoSave = false);
        }

        [Fact]
        public void ConnectionTestButtonsReachTheServers()
        {
            using (StandIn teamSpeak = StandIn.TeamSpeak())
            using (OptionsForm options = new OptionsForm())
            {
                // The TeamSpeak tab's button, clicked as the user does; the dialog stays open.
                options.Show();
                Reflect.Get<TabControl>(options, "optionsTabControl").SelectedTab = Reflect.Get<TabPage>(options, "ts3Tab");
                Button tsConnectionButton = Reflect.Get<Button>(options, "tsConnectionButton");
                Assert.Equal(1, Ui.AnswerDialogs(tsConnectionButton.PerformClick, DialogResult.OK));
                Assert.True(teamSpeak.WaitFor("message to Admin: You have successfully connected to teamspeak"));
                // DialogResult stays None, so the button leaves the form open.
                Assert.Equal(DialogResult.None, options.DialogResult);

                Reflect.Get<TextBox>(options, "ts3PasswordText").Text = "guess";
                Assert.Equal(1, Ui.AnswerDialogs(tsConnectionButton.PerformClick, DialogResult.OK));
                Assert.Equal("guess", Reflect.Get<TextBox>(options, "ts3PasswordText").Text);
                // The typed password is only tried; the saved one is unchanged.
                Assert.Equal("ts3 secret", Settings.TS3Connection.Password);

                // The Database tab's button: a connection that opens, and one that fails.
                Reflect.Get<TabControl>(options, "optionsTabControl").SelectedTab = Reflect.Get<TabPage>(options, "databaseTab");
                Button dbConnectionButton = Reflect.Get<Button>(options, "dbConnectionButton");
                string saved = PrivateDatabase.connectionString;
                // The static connection string is swapped for one that opens and one that fails,
                // then restored.
                PrivateDatabase.connectionString = "server=127.0.0.1;port=3306;database=private;Uid=private;Pwd=private";
                Assert.Equal(1, Ui.AnswerDialogs(dbConnectionButton.PerformClick, DialogResult.OK));
                PrivateDatabase.connectionString = "server=127.0.0.1;port=3306;database=private;Uid=private;Pwd=guess";
                Assert.Equal(1, Ui.AnswerDialogs(dbConnectionButton.PerformClick, DialogResult.OK));
                PrivateDatabase.connectionString = saved;
            }
        }
    }
}
