/*
 * Exercises three player databases by feeding them PlayerList answers and checking what Search,
 * Load and the note calls return: a SQLite file beside the settings, a paged global store, and a
 * MySQL server reached through PrivateConnection. Players builds a two-row answer with fresh
 * GUIDs. Each test can therefore find its own rows by GUID even though the tables keep rows from
 * earlier tests and runs. Names reduces a result to its Name column for comparison. The local and
 * private tests first put an older Players layout in place and run Upgrade with its one dialog
 * answered. They then send the same list twice, and a GUID search still finds one row.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Mono.Data.Sqlite;
using MySql.Data.MySqlClient;
using Xunit;

namespace GaldaNex.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// MySQL connection for the private test; max pool size=1 lets the pool hold a single open
        /// connection.
        /// </summary>
        private const string PrivateConnection = "server=127.0.0.1;port=3306;database=private;Uid=private;Pwd=private;Charset=utf8;pooling=true;max pool size=1";

        /// <summary>
        /// A players answer with Bobby and, in the lobby, Alicia (not the stand-in's players, which
        /// other tests record); the GUIDs are new each time.
        /// </summary>
        private static PlayerList Players(out string bob, out string alice)
        {
            // Format "N" gives 32 hex digits with no hyphens, the shape a GUID has in the answer
            // text.
            bob = Guid.NewGuid().ToString("N");
            alice = Guid.NewGuid().ToString("N");
            // Header, column line and dashed rule, then one row per player: number, address:port,
            // ping, GUID with (OK), and name, with a total line at the end. The second name
            // carries the (Lobby) suffix.
            return new PlayerList(string.Format("Players on server:\n[#] [IP Address]:[Port] [Ping] [GUID] [Name]\n------\n0   127.0.9.1:2304    31   {0}(OK) Bobby\n1   127.0.9.2:2304    47   {1}(OK) Alicia (Lobby)\n(2 players in total)\n", bob, alice));
        }

        private static string[] Names(DataTable table)
        {
            // A null-free Name column is assumed, since a DBNull cell fails the string cast; an
            // empty table gives an empty array.
            return table.Rows.Cast<DataRow>().Select(row => (string)row["Name"]).ToArray();
        }

        /// <summary>
        /// One connection serves all statements, run in order, so later ones see tables that
        /// earlier ones created.
        /// </summary>
        private static void Execute(string connectionString, params string[] statements)
        {
            // The using block closes the connection even when a statement throws.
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
                // The two identical inserts give the upgrade a duplicate; the exact name search
                // after Upgrade expects that name once.
                new SqliteCommand("DROP TABLE IF EXISTS Players; CREATE TABLE Players(ID INTEGER PRIMARY KEY, Name NVARCHAR(24), GUID NVARCHAR(32), IP NVARCHAR(128)); " +
                    "INSERT INTO Players(Name,GUID,IP) VALUES('Old','00000000000000000000000000000000','10.0.0.1'); INSERT INTO Players(Name,GUID,IP) VALUES('Old','00000000000000000000000000000000','10.0.0.1');", old).ExecuteNonQuery();
            }
            // A settings file whose Database element has no Version yet: the first upgrade.
            lock (Reflect.Get<FileSystemWatcher>(typeof(Settings), "watcher"))
            {
                // Done under the Settings watcher's lock, so the rewrite cannot interleave with a
                // reload, which takes the same lock.
                XDocument settings = XDocument.Load(Settings.FilePath);
                // Attribute returns null when Version is already gone, and Remove then throws, so
                // the file must still carry it here.
                settings.Root.Element("Database").Attribute("Version").Remove();
                settings.Save(Settings.FilePath);
            }
            // AnswerDialogs returns how many dialogs it answered; the upgrade is expected to show
            // exactly one, answered OK.
            Assert.Equal(1, Ui.AnswerDialogs(LocalDatabase.Upgrade, DialogResult.OK));
            Assert.Equal("1.2", XDocument.Load(Settings.FilePath).Root.Element("Database").Attribute("Version").Value);
            Assert.Equal(new[] { "Old" }, Names(LocalDatabase.Search("Name", "Old", true)));

            string bob, alice;
            PlayerList players = Players(out bob, out alice);
            LocalDatabase.Send(players);
            // A repeated send must not add rows: the exact GUID search below still returns one
            // name.
            LocalDatabase.Send(players);
            Assert.Equal(new[] { "Bobby" }, Names(LocalDatabase.Search("GUID", bob, true)));
            // Load returns every row, and other tests fill the same table, so only membership is
            // checked.
            Assert.Contains("Alicia", Names(LocalDatabase.Load()));
            // Substring(4, 20) takes 20 of the 32 digits from the middle; with exact false, Search
            // matches part of a value.
            Assert.Equal(new[] { "Alicia" }, Names(LocalDatabase.Search("GUID", alice.Substring(4, 20), false)));
            Assert.Equal(new[] { "Bobby" }, Names(LocalDatabase.Search("IP", "127.0.9.1", true)));
            // Exact search matches whole values only, so a prefix of the first name finds nothing.
            Assert.Empty(Names(LocalDatabase.Search("Name", "Bo", true)));

            // A note is keyed by name, GUID and address together; a player with no note reads back
            // as an empty string.
            LocalDatabase.AddNote("gave away the base", "Bobby", bob, "127.0.9.1");
            Assert.Equal("gave away the base", LocalDatabase.GetNote("Bobby", bob, "127.0.9.1"));
            Assert.Equal("", LocalDatabase.GetNote("Alicia", alice, "127.0.9.2"));
        }

        [Fact]
        public void LocalDatabaseIsExportedAndImported()
        {
            string bob, alice;
            LocalDatabase.Send(Players(out bob, out alice));
            // A fresh file in the temp folder, given to the save dialog that Export opens.
            string backup = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sdf");
            Ui.AnswerFileDialog(LocalDatabase.Export, backup);
            Assert.True(File.Exists(backup));

            // Imported twice: the second import replaces the first one's kept copy.
            using (MainWindow window = new MainWindow())
            {
                // The import menu item is reached through its private field and clicked, running
                // its handler as a user would.
                ToolStripMenuItem import = Reflect.Get<ToolStripMenuItem>(window, "importMenuItem");
                for (int i = 0; i < 2; i++)
                {
                    // Each pass records new GUIDs after the backup was taken, then imports it. The
                    // new row is gone while names from the backup are present, so the import
                    // replaces the table's contents instead of merging.
                    LocalDatabase.Send(Players(out bob, out alice));
                    Assert.Equal(new[] { "Bobby" }, Names(LocalDatabase.Search("GUID", bob, true)));
                    Ui.AnswerFileDialog(import.PerformClick, backup);
                    Assert.Empty(Names(LocalDatabase.Search("GUID", bob, true)));
                    Assert.Contains("Alicia", Names(LocalDatabase.Load()));
                }
            }
        }

        /// <summary>
        /// The global store's Search and Load take a page number counted from 1.
        /// </summary>
        [Fact]
        public void GlobalDatabaseRecordsAndSearchesInPages()
        {
            string bob, alice;
            PlayerList players = Players(out bob, out alice);
            GlobalDatabase.Send(players);
            GlobalDatabase.Send(players);
            Assert.Equal(new[] { "Bobby" }, Names(GlobalDatabase.Search("GUID", bob, true, 1)));
            // Substring(8) keeps the last 24 digits: page 1 holds the one match and page 2 is
            // empty.
            Assert.Equal(new[] { "Alicia" }, Names(GlobalDatabase.Search("GUID", alice.Substring(8), false, 1)));
            Assert.Empty(Names(GlobalDatabase.Search("GUID", alice.Substring(8), false, 2)));
            // At least the two rows just sent; earlier runs may have left more.
            Assert.True(GlobalDatabase.Load(1).Rows.Count >= 2);
        }

        [Fact]
        public void PrivateDatabaseUpgradesRecordsAndKeepsNotes()
        {
            // Settings starts its own private upgrade at start-up; it must be over before the
            // connection string points at the server.
            Assert.True(File.Exists(Settings.FilePath));
            // One second is assumed to be enough for the start-up upgrade to finish.
            System.Threading.Thread.Sleep(1000);
            PrivateDatabase.connectionString = PrivateConnection;
            // Older layout: a Notes column, no LastSeen, a unique key over GUID and IP, and one
            // row with a note.
            Execute(PrivateConnection, "DROP TABLE IF EXISTS Players",
                "CREATE TABLE Players(ID int NOT NULL AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(128), GUID VARCHAR(128), IP VARCHAR(128), Notes VARCHAR(128), CONSTRAINT UniquePlayerEntry unique (GUID,IP))",
                "INSERT INTO Players(Name,GUID,IP,Notes) VALUES('Old','00000000000000000000000000000000','10.0.0.1','known')");
            // After the upgrade, the existing row's note must still read back by name, GUID and
            // address.
            Assert.Equal(1, Ui.AnswerDialogs(PrivateDatabase.Upgrade, DialogResult.OK));
            Assert.Equal("known", PrivateDatabase.GetNote("Old", "00000000000000000000000000000000", "10.0.0.1"));

            string bob, alice;
            PlayerList players = Players(out bob, out alice);
            PrivateDatabase.Send(players);
            PrivateDatabase.Send(players);
            Assert.Contains("Alicia", Names(PrivateDatabase.Load()));
            DataTable table = PrivateDatabase.Search("GUID", bob, true);
            Assert.Equal(new[] { "Bobby" }, Names(table));
            // The upgraded table has a LastSeen column, filled when a player is sent.
            Assert.NotEqual(DBNull.Value, table.Rows[0]["LastSeen"]);
            // With exact false, a name search matches a substring inside the name.
            Assert.Equal(new[] { "Alicia" }, Names(PrivateDatabase.Search("Name", "lici", false)));
            Assert.Equal(new[] { "Bobby" }, Names(PrivateDatabase.Search("IP", "127.0.9.1", true)));

            // Bobby under a new name is still seen.
            Execute(PrivateConnection, "UPDATE Players SET LastSeen = 'long ago' WHERE GUID = '" + bob + "'");
            // Same GUID and address as the first player but another name; LastSeen must change, so
            // the row is matched on GUID and address, not on name.
            PrivateDatabase.Send(new PlayerList(string.Format("Players on server:\n[#]\n------\n0   127.0.9.1:2304    31   {0}(OK) Robert\n(1 players in total)\n", bob)));
            Assert.NotEqual("long ago", PrivateDatabase.Search("GUID", bob, true).Rows[0]["LastSeen"]);

            PrivateDatabase.AddNote("friendly", "Alicia", alice, "127.0.9.2");
            Assert.Equal("friendly", PrivateDatabase.GetNote("Alicia", alice, "127.0.9.2"));

            // The Database tab's Load shows the whole table.
            using (MainWindow window = new MainWindow())
            {
                // Display is switched to Private so the tab loads from the server; it is set back
                // to Local before closing because Settings persist across tests.
                Ui.ChangeSettings(() => Settings.Database.Display = DatabaseType.Private);
                window.Show();
                Reflect.Get<TabControl>(window, "tabControl").SelectedTab = Reflect.Get<TabPage>(window, "databaseTab");
                Reflect.Get<Button>(window, "loadButton").PerformClick();
                DataGridView grid = Reflect.Get<DataGridView>(window, "databaseGrid");
                // The grid is filled after the click returns, so it is polled until its DataSource
                // is a table holding the lobby player.
                Assert.True(Ui.WaitUntil(() => grid.DataSource is DataTable shown && Names(shown).Contains("Alicia")));
                Ui.ChangeSettings(() => Settings.Database.Display = DatabaseType.Local);
                window.Close();
            }
        }
    }
}
