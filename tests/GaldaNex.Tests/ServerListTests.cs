/*
 * Checks the parsers for the server's answers and the window's Players, Bans and Admins lists,
 * against a BattlEye StandIn on a local port. Ask logs in with the BattleNET client and sends ban
 * commands, waiting for the StandIn to echo each. It then sends queries one at a time and collects
 * the answers, which PlayerList, BanList and AdminList turn into records. The other tests let
 * MainWindow fill its lists and send kicks and bans, both directly and through BanForm and
 * AddBanForm, then check the command text the StandIn prints.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using BattleNET;
using Xunit;

namespace GaldaNex.Tests
{
    public class ServerListTests
    {
        /// <summary>
        /// Sends the bans through the RCon client, then the commands, and returns their answers.
        /// </summary>
        private static List<string> Ask(StandIn server, int port, string[] bans, params string[] commands)
        {
            BattlEyeClient client = new BattlEyeClient(new BattlEyeLoginCredentials(IPAddress.Loopback, port, "secret"));
            List<string> answers = new List<string>();
            // Only messages with a non-negative Id are kept; the lock guards the list between the
            // client's event and the polling below.
            client.BattlEyeMessageReceived += args => { if (args.Id >= 0) lock (answers) answers.Add(args.Message); };
            Assert.True(client.Connect());
            foreach (string ban in bans)
            {
                client.SendCommand(ban);
                // Bans are confirmed through the StandIn's printed echo, not through an answer.
                Assert.True(server.WaitFor("command: " + ban));
            }
            foreach (string command in commands)
            {
                // The count is taken before sending, so the wait sees only the new reply.
                int count = answers.Count;
                client.SendCommand(command);
                Assert.True(Ui.WaitUntil(() => { lock (answers) return answers.Count > count; }));
            }
            client.Disconnect();
            return answers;
        }

        [Fact]
        public void ParsesThePlayersBansAndAdminsTheServerAnswers()
        {
            // Each line gives address:port, GUID and name for the StandIn to report. The rows with
            // an over-long name and with a GUID that is not 32 hex digits are expected to be
            // absent from the parsed list.
            string players = Path.GetTempFileName();
            File.WriteAllLines(players, new[] {
                "127.0.0.1:2304 0123456789abcdef0123456789abcdef Bob",
                "127.0.0.9:2304 11111111111111111111111111111111 A name far longer than allowed",
                "127.0.0.2:2304 fedcba9876543210fedcba9876543210 Alice  (Lobby)",
                "127.0.0.3:2304 badguid Mallory" });
            int port;
            using (StandIn server = StandIn.BattlEye(out port, players, "60"))
            {
                string[] bans = { "addBan 0123456789abcdef0123456789abcdef 0 wall hack", "addBan fedcba9876543210fedcba9876543210 30 Spam", "addBan 10.0.0.5 0 Abuse" };
                List<string> answers = Ask(server, port, bans, "players", "bans", "admins");

                PlayerList playerList = new PlayerList(answers[0]);
                // The double space before (Lobby) comes back as one.
                Assert.Equal(new[] { "Bob", "Alice (Lobby)" }, playerList.Players.Select(p => p.Name));
                Player alice = playerList.Players[1];
                // Number is 2 although the player sits at index 1, so it is taken from the row,
                // not from the position.
                Assert.Equal(new object[] { 2, "127.0.0.2", 2304, 33, "fedcba9876543210fedcba9876543210" }, new object[] { alice.Number, alice.IP, alice.Port, alice.Ping, alice.GUID });

                BanList banList = new BanList(answers[1]);
                Assert.True(banList.Valid);
                // Each ban is ID, GUID or IP, minutes left, and reason; a 0 duration sent in
                // addBan reads back as perm.
                Assert.Equal(new[] { "0|0123456789abcdef0123456789abcdef|perm|wall hack", "1|fedcba9876543210fedcba9876543210|30|Spam", "2|10.0.0.5|perm|Abuse" },
                    banList.Bans.Select(b => string.Join("|", b.ID, b.GUIDIP, b.TimeLeft, b.Reason)));

                AdminList adminList = new AdminList(answers[2]);
                Assert.Equal("127.0.0.1", adminList.Admins.Single().IP);
                // An answer that is a player list is not a valid ban list.
                Assert.False(new BanList("Players on server:\n[#]\n---\nPlayers on server:\n").Valid);

                // No bans: a reply of its header alone, or a heading with only its two header lines.
                Assert.Empty(new BanList("GUID Bans:\n[#] [GUID] [Minutes left] [Reason]\n----\n").Bans);
                // The same empty heading after other console text is invalid, so a valid reply
                // must open with its header.
                Assert.False(new BanList("RCon:\n\nbans\n---\nGUID Bans:\n[#] [GUID] [Minutes left] [Reason]\n----\n").Valid);
                // A player row that can't be read is skipped, and the rows after it are still read.
                Assert.Equal(new[] { "Alice" }, new PlayerList("Players on server:\n[#]\n----\n0   127.0.0.1:2304    31   0123456789abcdef0123456789abcdef(OK)\n" +
                    "1   127.0.0.2:2304    47   fedcba9876543210fedcba9876543210(OK) Alice\n(2 players in total)\n").Players.Select(p => p.Name));
            }
        }

        [Fact]
        public void ListsFillAndShowLocations()
        {
            // The local database keeps the lobby player Alice as "Alice", with a comment.
            LocalDatabase.Send(new PlayerList("Players on server:\n[#] [IP Address]:[Port] [Ping] [GUID] [Name]\n------\n1   127.0.0.2:2304    47   fedcba9876543210fedcba9876543210(OK) Alice (Lobby)\n(1 players in total)\n"));
            // The note is stored under the name without the (Lobby) suffix, as the local database
            // keeps it.
            LocalDatabase.AddNote("plays fair", "Alice", "fedcba9876543210fedcba9876543210", "127.0.0.2");
            int port;
            using (StandIn.BattlEye(out port))
            using (MainWindow window = new MainWindow("127.0.0.1", port, "secret", "Zed"))
            {
                ListView players = Reflect.Get<ListView>(window, "playersView");
                ListView admins = Reflect.Get<ListView>(window, "adminsView");
                // Column 6 fills after the rows appear, so the wait also requires every row to
                // have a non-empty code there.
                Assert.True(Ui.WaitUntil(() => players.Items.Count == 5 && admins.Items.Count == 1 && players.Items.Cast<ListViewItem>().All(item => item.SubItems[6].Text != "")));
                Assert.Equal(new[] { "DE", "GB", "GB", "US", "NL" }, players.Items.Cast<ListViewItem>().Select(item => item.SubItems[6].Text));
                Assert.Equal("Dora the Explorer", players.Items[3].SubItems[5].Text);
                // The note column (7) fills last; column 5's text is the failure message.
                Assert.True(Ui.WaitUntil(() => players.Items[1].SubItems[7].Text == "plays fair"), players.Items[1].SubItems[5].Text);
                window.Close();
            }
        }

        [Fact]
        public void KicksAndBansChangeTheServer()
        {
            int port;
            using (StandIn server = StandIn.BattlEye(out port))
            using (MainWindow window = new MainWindow("127.0.0.1", port, "secret", "Zed"))
            {
                ListView players = Reflect.Get<ListView>(window, "playersView");
                ListView bans = Reflect.Get<ListView>(window, "bansView");
                Assert.True(Ui.WaitUntil(() => players.Items.Count == 5));
                Player[] online = players.Items.Cast<ListViewItem>().Select(item => (Player)item.Tag).ToArray();
                // With AutoWriteBans on, a ban also writes the ban list, which the StandIn echoes
                // as writeBans.
                Ui.ChangeSettings(() => Settings.AutoWriteBans = true);

                window.KickPlayer(online[0], "afk too long");
                Assert.True(server.WaitFor("kick 0 afk too long"));

                // The Ban dialog: one hour by GUID, then permanently by GUID and IP; no type sends nothing.
                BanForm banForm = new BanForm();
                Reflect.Get<RadioButton>(banForm, "tempRadio").Checked = true;
                // With the form's default count, unit index 3 comes out as the 60 the ban command
                // carries.
                Reflect.Get<ComboBox>(banForm, "comboTempUnit").SelectedIndex = 3;
                Reflect.Get<CheckBox>(banForm, "ipCheck").Checked = false;
                Reflect.Get<ComboBox>(banForm, "reasonBox").Text = "Spam";
                // The click handler fills duration, type and reason, which are then passed to
                // BanPlayer as the window would.
                Reflect.Click(banForm, "banButton_Click");
                window.BanPlayer(online[1], banForm.duration, banForm.type, banForm.reason);
                Assert.True(server.WaitFor("ban fedcba9876543210fedcba9876543210 60 Spam"));
                Assert.True(server.WaitFor("writeBans: 1 bans"));

                // Type Both sends two bans, one by GUID and one by address; duration 0 prints as
                // perm.
                window.BanPlayer(online[2], 0, "Both", "Cheating");
                Assert.True(server.WaitFor("ban 00112233445566778899aabbccddeeff perm Cheating"));
                Assert.True(server.WaitFor("ban 127.0.0.3 perm Cheating"));

                BanForm noType = new BanForm();
                Reflect.Get<CheckBox>(noType, "guidCheck").Checked = false;
                Reflect.Get<CheckBox>(noType, "ipCheck").Checked = false;
                // With neither box checked, the handler shows one dialog and leaves type null.
                Assert.Equal(1, Ui.AnswerDialogs(() => Reflect.Click(noType, "banButton_Click"), DialogResult.OK));
                Assert.Null(noType.type);
                // A null type sends nothing; the fourth player's GUID is later checked as never
                // printed.
                window.BanPlayer(online[3], noType.duration, noType.type, noType.reason);

                // The Add Ban dialog: a GUID and an IP for two days; neither given sends nothing.
                AddBanForm addBan = new AddBanForm(window);
                Reflect.Get<TextBox>(addBan, "guidBox").Text = "abcdefabcdefabcdefabcdefabcdefab";
                Reflect.Get<TextBox>(addBan, "ipBox").Text = "10.1.2.3";
                Reflect.Get<TextBox>(addBan, "reasonBox").Text = "Ban evasion";
                Reflect.Get<RadioButton>(addBan, "tempRadio").Checked = true;
                Reflect.Get<NumericUpDown>(addBan, "numericTempTime").Value = 2;
                // Count 2 with unit index 2 gives 2 × 1440 = 2880 minutes.
                Reflect.Get<ComboBox>(addBan, "comboTempUnit").SelectedIndex = 2;
                Reflect.Click(addBan, "banButton_Click");
                Assert.True(server.WaitFor("ban abcdefabcdefabcdefabcdefabcdefab 2880 Ban evasion"));
                Assert.True(server.WaitFor("ban 10.1.2.3 2880 Ban evasion"));
                AddBanForm empty = new AddBanForm(window);
                Assert.Equal(1, Ui.AnswerDialogs(() => Reflect.Click(empty, "banButton_Click"), DialogResult.OK));

                // Five bans: one GUID ban, two from type Both and two from Add Ban. Two players
                // remain of five after one kick and two bans.
                Assert.True(Ui.WaitUntil(() => bans.Items.Count == 5 && players.Items.Count == 2));
                Assert.False(server.Printed("ffeeddccbbaa99887766554433221100 "));
                // The last ban is the Add Ban dialog's address, shown in the GUID/IP column.
                Assert.Equal("10.1.2.3", bans.Items[4].SubItems[1].Text);
                Ui.ChangeSettings(() => Settings.AutoWriteBans = false);
                window.Close();
            }
        }
    }
}
