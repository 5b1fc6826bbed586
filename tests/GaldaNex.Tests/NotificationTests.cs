/*
 * Drives MainWindow against StandIn servers to check what the program does with incoming lines and
 * user actions. One StandIn speaks BattlEye on a returned port and the other speaks TeamSpeak. The
 * tests cover keyword notifications with a cooldown, TeamSpeak reports of kicks and bans, log
 * files per kind of line, minimizing to the tray, and favourites. Options are changed inside
 * Ui.ChangeSettings, and their effect is awaited with Ui.WaitUntil because it arrives only after
 * Settings reloads. Each test turns off what it turned on, because Settings is static and shared
 * by every test in the run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GaldaNex.Tests
{
    public class NotificationTests
    {
        [Fact]
        public void KeywordInChatNotifiesOncePerCooldown()
        {
            int port;
            using (StandIn teamSpeak = StandIn.TeamSpeak())
            using (StandIn server = StandIn.BattlEye(out port))
            using (MainWindow window = new MainWindow("127.0.0.1", port, "secret", "Zed"))
            {
                Ui.ChangeSettings(() =>
                {
                    Settings.Notifications.keywords = "admin";
                    Settings.Notifications.Cooldown = 60;
                    // Sound stays off: with no sound card here, playing one can block.
                    Settings.Notifications.Flash = Settings.Notifications.TS3 = true;
                });
                // Waits until the keyword list has been read into Notification before any line is
                // typed.
                Assert.True(Ui.WaitUntil(() => Settings.Notifications.Notification.Contains("admin")));
                RichTextBox console = Reflect.Get<RichTextBox>(window, "consoleBox");
                // Typed lines reach the window as server messages; the last, keyword-free line
                // marks when all have been handled.
                server.Type("Player #5 admin (127.0.0.9:2304) connected");
                server.Type("(Global) Bob: is an admin on?");
                server.Type("(Side) Eve: ADMIN please");
                server.Type("(Global) Eve: last line");
                Assert.True(Ui.WaitUntil(() => console.Text.Contains("last line")), console.Text);
                Assert.True(teamSpeak.WaitFor("message to Admin: Bob Needs an admin"), teamSpeak.Output);
                // playerName holds the author of the line that last notified.
                Assert.Equal("Bob", Settings.playerName);
                Assert.False(teamSpeak.Printed("Eve Needs"));
                Ui.ChangeSettings(() => Settings.Notifications.Flash = Settings.Notifications.TS3 = false);
                window.Close();
            }
        }

        [Fact]
        public void KeywordRemovedFromTheSettingsNoLongerNotifies()
        {
            using (MainWindow window = new MainWindow())
            {
                Ui.ChangeSettings(() => Settings.Notifications.keywords = "admin,hacker");
                Assert.True(Ui.WaitUntil(() => Settings.Notifications.Notification.Contains("hacker")));
                Ui.ChangeSettings(() => Settings.Notifications.keywords = "admin");
                Assert.True(Ui.WaitUntil(() => Settings.Notifications.customNotification == "admin"));
                // The reload that read it is over once its lock is free.
                lock (Reflect.Get<FileSystemWatcher>(typeof(Settings), "watcher"))
                {
                    // Cleared so the lines below show whether they notify: a notifying line sets
                    // it to its author.
                    Settings.playerName = null;
                }
                // HandleMessage is called directly, with no server; a keyword removed from the
                // settings leaves playerName null.
                window.HandleMessage("(Global) Bob: hacker here");
                Assert.Null(Settings.playerName);
                window.HandleMessage("(Global) Eve: admin please");
                Assert.Equal("Eve", Settings.playerName);
            }
        }

        [Fact]
        public void KicksAndBansAreReportedOnTeamSpeak()
        {
            int port;
            using (StandIn teamSpeak = StandIn.TeamSpeak())
            using (StandIn server = StandIn.BattlEye(out port))
            using (MainWindow window = new MainWindow("127.0.0.1", port, "secret", "Zed"))
            {
                Ui.ChangeSettings(() => Settings.Notifications.TS3 = true);
                ListView players = Reflect.Get<ListView>(window, "playersView");
                // Waits for all five players the BattlEye StandIn reports before acting on them.
                Assert.True(Ui.WaitUntil(() => players.Items.Count == 5));
                window.KickPlayer((Player)players.Items[0].Tag, "afk");
                window.BanPlayer((Player)players.Items[1].Tag, 60, "GUID", "Spam");
                // A ban with no GUID is reported under its address.
                window.addBan(null, "10.9.9.9", "Abuse", "IP", 0);
                Assert.True(teamSpeak.WaitFor("message to Admin: Bob was kicked from the server (afk)"), teamSpeak.Output);
                // A GUID ban of the lobby player keeps the (Lobby) suffix in the report.
                Assert.True(teamSpeak.WaitFor("message to Admin: Alice (Lobby) was banned from the server (Spam)"), teamSpeak.Output);
                Assert.True(teamSpeak.WaitFor("message to Admin: 10.9.9.9 was banned from the server (Abuse)"), teamSpeak.Output);
                Ui.ChangeSettings(() => Settings.Notifications.TS3 = false);
                window.Close();
            }
        }

        [Fact]
        public void ConsoleLinesGoToTheirLogFiles()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (MainWindow window = new MainWindow())
            {
                Ui.ChangeSettings(() =>
                {
                    // The chained assignment sets all five flags true in one statement.
                    Settings.Logs.AutoSave = Settings.Logs.SaveAll = Settings.Logs.SaveChat = Settings.Logs.SaveLog = Settings.Logs.SaveTimestamps = true;
                    Settings.Logs.SavePath = folder;
                });
                window.HandleMessage("(Global) Bob: hello");
                window.HandleMessage("Player #1 Eve (127.0.0.5:2304) connected");
                // With chat saving and timestamps now off, the last chat line reaches All.log
                // only.
                Ui.ChangeSettings(() => Settings.Logs.SaveTimestamps = Settings.Logs.SaveChat = false);
                window.HandleMessage("(Global) Eve: bye");
            }
            Ui.ChangeSettings(() => Settings.Logs.AutoSave = false);
            // Three lines in All.log, one per message whatever the flags were at the time.
            Assert.Equal(3, File.ReadAllLines(Path.Combine(folder, "All.log")).Length);
            string chat = File.ReadAllLines(Path.Combine(folder, "Chat.log")).Single();
            // The chat line opens with a bracketed timestamp starting with the current year.
            Assert.StartsWith("[" + DateTime.Now.Year, chat);
            Assert.EndsWith("] (Global) Bob: hello", chat);
            Assert.EndsWith("Eve (127.0.0.5:2304) connected", File.ReadAllLines(Path.Combine(folder, "Console.log")).Single());
        }

        [Fact]
        public void MinimizingHidesTheWindowInTheTray()
        {
            using (MainWindow window = new MainWindow())
            {
                ToolStripMenuItem option = Reflect.Get<ToolStripMenuItem>(window, "minimizeToTrayMenuItem");
                option.Checked = true;
                Ui.ChangeSettings(() => Reflect.Click(window, "minimizeToTrayMenuItem_Click"));
                Assert.True(Settings.FormControl.minimizeToTray);
                window.Show();
                window.WindowState = FormWindowState.Minimized;
                Assert.True(Ui.WaitUntil(() => !window.Visible));
                Assert.True(Reflect.Get<NotifyIcon>(window, "notifyIcon").Visible);

                // The icon's click handler is called with a built left-button event, since the
                // tray icon can't be clicked in a test.
                Reflect.Call(window, "notifyIcon_MouseClick", window, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(Ui.WaitUntil(() => window.Visible && window.WindowState == FormWindowState.Normal));
                option.Checked = false;
                Ui.ChangeSettings(() => Reflect.Click(window, "minimizeToTrayMenuItem_Click"));
                window.Close();
            }
        }

        [Fact]
        public void CurrentServerBecomesAFavouriteToConnectTo()
        {
            int port;
            using (StandIn server = StandIn.BattlEye(out port))
            using (MainWindow window = new MainWindow("127.0.0.1", port, "secret", "Zed"))
            {
                Reflect.Get<ToolStripTextBox>(window, "favouriteNameBox").Text = "Test server " + port;
                // PerformClick runs inside ChangeSettings because the click writes the settings.
                Ui.ChangeSettings(Reflect.Get<ToolStripMenuItem>(window, "addFavouriteMenuItem").PerformClick);
                Favourite favourite = Settings.Favourites.Last();
                Assert.Equal(new object[] { "Test server " + port, port, "secret" }, new object[] { favourite.Name, favourite.Port, favourite.Password });

                ToolStripMenuItem menu = Reflect.Get<ToolStripMenuItem>(window, "favouritesMenu");
                // Favourites persist, so an earlier run on the same port may have left an entry
                // with this text; the newest is taken.
                ToolStripItem item = menu.DropDownItems.Cast<ToolStripItem>().Last(i => i.Text == "Test server " + port);
                item.PerformClick();
                RichTextBox console = Reflect.Get<RichTextBox>(window, "consoleBox");
                // The new login's console line shows the second connection is up.
                Assert.True(Ui.WaitUntil(() => console.Text.Contains("RCon admin #1")));
                Assert.True(window.Connected);
                // Connected again while connected: the old connection's end is not reported.
                Assert.Equal("Connected to 127.0.0.1:" + port, Reflect.Get<ToolStripStatusLabel>(window, "statusLabel").Text);
                window.Close();
            }
        }
    }
}
