using System.Collections.Generic;
using System.Net;
using System.Xml.Linq;
using BattleNET;
using Xunit;

namespace GaldaNex.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void StartsConnectedOnlyWithAddressPortAndPassword()
        {
            // A password may hold '=' signs.
            int port = StandIn.FreePort();
            using (StandIn server = new StandIn("battleye_server.py", port.ToString(), "se=cret="))
            {
                string ip = "-ip=127.0.0.1", portArg = "-port=" + port;
                // The first set has no password. The second has every piece right plus -verbose
                // and must still stay unconnected. The third has a port that is not a number.
                foreach (string[] args in new[] {
                    new[] { ip, portArg },
                    new[] { "-verbose", ip, portArg, "-password=se=cret=" },
                    new[] { ip, "-port=x", "-password=se=cret=" } })
                {
                    using (MainWindow window = Program.CreateWindow(args))
                    {
                        Assert.False(window.Connected);
                    }
                }
                // A reload of the file, which the first start begins, may not land between the
                // -admin name and its save.
                MainWindow connected;
                // The lock is taken on the FileSystemWatcher in Settings' private static field
                // watcher, read through Reflect.Get, and is held only around the start that sets
                // the admin name.
                lock (Reflect.Get<System.IO.FileSystemWatcher>(typeof(Settings), "watcher"))
                {
                    connected = Program.CreateWindow(new[] { ip, portArg, "-password=se=cret=", "-admin=Zed" });
                }
                using (MainWindow window = connected)
                {
                    Assert.True(window.Connected);
                    // The file is read straight from disk, so this passes only if the start has
                    // already written AdminName and LastConnection's Port.
                    XElement saved = XDocument.Load(Settings.FilePath).Root;
                    Assert.Equal("Zed", saved.Element("AdminName").Value);
                    Assert.Equal(port.ToString(), saved.Element("LastConnection").Attribute("Port").Value);
                    Assert.True(server.WaitFor("command: players"));
                    window.Close();
                }
            }
        }

        [Fact]
        public void ClientLogsInJoinsLongAnswersAndAcknowledgesMessages()
        {
            int port;
            using (StandIn server = StandIn.BattlEye(out port, System.IO.Path.Combine(StandIn.Stubs, "players.txt"), "100"))
            {
                BattlEyeClient client = new BattlEyeClient(new BattlEyeLoginCredentials(IPAddress.Loopback, port, "secret"));
                List<string> messages = new List<string>();
                // The list is locked here and in the wait below because the event may be raised
                // off the test thread.
                client.BattlEyeMessageReceived += args => { lock (messages) messages.Add(args.Message); };
                Assert.True(client.Connect());

                client.SendCommand("players");
                server.Type("(Global) Bob: hello");
                // Waits for both the whole players answer and the typed chat line; if the wait
                // fails, every received message is shown, joined by '|'.
                Assert.True(Ui.WaitUntil(() => { lock (messages) return messages.Exists(m => m.EndsWith("(5 players in total)")) && messages.Contains("(Global) Bob: hello"); }), string.Join("|", messages));
                Assert.StartsWith("Players on server:", messages.Find(m => m.EndsWith("(5 players in total)")));
                Assert.True(server.WaitFor("ack 1"));

                BattlEyeDisconnectionType? reason = null;
                client.BattlEyeDisconnected += args => reason = args.DisconnectionType;
                client.Disconnect();
                // The reason is checked with no wait, so Disconnect must raise the event before it
                // returns.
                Assert.Equal(BattlEyeDisconnectionType.Manual, reason);
            }
        }

        [Fact]
        public void WrongPasswordAndLostServerAreReported()
        {
            int port;
            using (StandIn server = StandIn.BattlEye(out port))
            {
                BattlEyeClient wrong = new BattlEyeClient(new BattlEyeLoginCredentials(IPAddress.Loopback, port, "guess"));
                string message = null;
                wrong.BattlEyeDisconnected += args => message = args.Message;
                // Connect must return false and must already have raised BattlEyeDisconnected with
                // the login message.
                Assert.False(wrong.Connect());
                Assert.Equal("Login failed! Check the password.", message);

                BattlEyeClient client = new BattlEyeClient(new BattlEyeLoginCredentials(IPAddress.Loopback, port, "secret"));
                BattlEyeDisconnectionType? reason = null;
                client.BattlEyeDisconnected += args => reason = args.DisconnectionType;
                Assert.True(client.Connect());
                // Stops the server while the client is still connected.
                server.Dispose();
                // SendCommand must come to return a negative value once the server is gone, and
                // the disconnection event must have fired by then.
                Assert.True(Ui.WaitUntil(() => client.SendCommand("players") < 0 && reason != null));
                Assert.Equal(BattlEyeDisconnectionType.ConnectionLost, reason);
            }
        }
    }
}
