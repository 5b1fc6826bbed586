using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using MySql.Data.MySqlClient;
using Xunit;

namespace GaldaNex.Tests
{
    public class DatabaseTests
    {
        private const string PrivateConnection = "server=127.0.0.1;port=3306;database=private;Uid=private;Pwd=private;Charset=utf8;pooling=true;max pool size=1";

        /// <summary>
        /// A players answer with Bob and, in the lobby, Alice; the GUIDs are new each time.
        /// </summary>
        private static PlayerList Players(out string bob, out string alice)
        {
            bob = Guid.NewGuid().ToString("N");
            alice = Guid.NewGuid().ToString("N");
            return new PlayerList(string.Format("Players on server:\n[#] [IP Address]:[Port] [Ping] [GUID] [Name]\n------\n0   127.0.0.1:2304    31   {0}(OK) Bob\n1   127.0.0.2:2304    47   {1}(OK) Alice (Lobby)\n(2 players in total)\n", bob, alice));
        }

        private static string[] Names(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(row => (string)row["Name"]).ToArray();
        }

        private static void Execute(string connectionString, params string[] statements)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                foreach (string statement in statements)
                {
                    new MySqlCommand(statement, connection).ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void LocalDatabaseRecordsSearchesKeepsNotesAndUpgrades()
        {
            // An old table: no Comment column, no unique constraint, a repeated row.
            string file = Path.Combine(Path.GetDirectoryName(Settings.FilePath), "Database.sdf");
            LocalDatabase.Load();
            using (SqliteConnection old = new SqliteConnection("data source=" + file))
            {
                old.Open();
                new SqliteCommand("DROP TABLE IF EXISTS Players; CREATE TABLE Players(ID INTEGER PRIMARY KEY, Name NVARCHAR(24), GUID NVARCHAR(32), IP NVARCHAR(128)); " +
                    "INSERT INTO Players(Name,GUID,IP) VALUES('Old','00000000000000000000000000000000','10.0.0.1'); INSERT INTO Players(Name,GUID,IP) VALUES('Old','00000000000000000000000000000000','10.0.0.1');", old).ExecuteNonQuery();
            }
            Assert.Equal(1, Ui.AnswerDialogs(LocalDatabase.Upgrade, DialogResult.OK));
            Assert.Equal(new[] { "Old" }, Names(LocalDatabase.Search("Name", "Old", true)));

            string bob, alice;
            PlayerList players = Players(out bob, out alice);
            LocalDatabase.Send(players);
            LocalDatabase.Send(players);
            Assert.Equal(new[] { "Bob" }, Names(LocalDatabase.Search("GUID", bob, true)));
            Assert.Contains("Alice", Names(LocalDatabase.Load()));
            Assert.Equal(new[] { "Alice" }, Names(LocalDatabase.Search("GUID", alice.Substring(4, 20), false)));
            Assert.Equal(new[] { "Bob" }, Names(LocalDatabase.Search("IP", "127.0.0.1", true)));
            Assert.Empty(Names(LocalDatabase.Search("Name", "Bo", true)));

            LocalDatabase.AddNote("gave away the base", "Bob", bob, "127.0.0.1");
            Assert.Equal("gave away the base", LocalDatabase.GetNote("Bob", bob, "127.0.0.1"));
            Assert.Equal("", LocalDatabase.GetNote("Alice", alice, "127.0.0.2"));
        }

        [Fact]
        public void GlobalDatabaseRecordsAndSearchesInPages()
        {
            string bob, alice;
            PlayerList players = Players(out bob, out alice);
            GlobalDatabase.Send(players);
            GlobalDatabase.Send(players);
            Assert.Equal(new[] { "Bob" }, Names(GlobalDatabase.Search("GUID", bob, true, 1)));
            Assert.Equal(new[] { "Alice" }, Names(GlobalDatabase.Search("GUID", alice.Substring(8), false, 1)));
            Assert.Empty(Names(GlobalDatabase.Search("GUID", alice.Substring(8), false, 2)));
            Assert.True(GlobalDatabase.Load(1).Rows.Count >= 2);
        }

        [Fact]
        public void PrivateDatabaseUpgradesRecordsAndKeepsNotes()
        {
            // Settings starts its own private upgrade at start-up; it must be over before the
            // connection string points at the server.
            Assert.True(File.Exists(Settings.FilePath));
            System.Threading.Thread.Sleep(1000);
            PrivateDatabase.connectionString = PrivateConnection;
            Execute(PrivateConnection, "DROP TABLE IF EXISTS Players",
                "CREATE TABLE Players(ID int NOT NULL AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(128), GUID VARCHAR(128), IP VARCHAR(128), Notes VARCHAR(128), CONSTRAINT UniquePlayerEntry unique (GUID,IP))",
                "INSERT INTO Players(Name,GUID,IP,Notes) VALUES('Old','00000000000000000000000000000000','10.0.0.1','known')");
            Assert.Equal(1, Ui.AnswerDialogs(PrivateDatabase.Upgrade, DialogResult.OK));
            Assert.Equal("known", PrivateDatabase.GetNote("Old", "00000000000000000000000000000000", "10.0.0.1"));

            string bob, alice;
            PlayerList players = Players(out bob, out alice);
            PrivateDatabase.Send(players);
            PrivateDatabase.Send(players);
            DataTable table = PrivateDatabase.Load();
            Assert.Equal(new[] { "Old", "Bob", "Alice" }, Names(table));
            Assert.NotEqual(DBNull.Value, table.Rows[1]["LastSeen"]);
            Assert.Equal(new[] { "Alice" }, Names(PrivateDatabase.Search("Name", "lic", false)));
            Assert.Equal(new[] { "Bob" }, Names(PrivateDatabase.Search("IP", "127.0.0.1", true)));

            PrivateDatabase.AddNote("friendly", "Alice", alice, "127.0.0.2");
            Assert.Equal("friendly", PrivateDatabase.GetNote("Alice", alice, "127.0.0.2"));
        }
    }
}
