/*
 * Keeps a local SQL Server Compact table of players, one row per distinct combination of name,
 * GUID and IP, and lets the program add to it, search it, attach notes to rows and back the file
 * up. The static constructor creates the database file and the Players table the first time the
 * class is used when no file exists, and Upgrade brings a table from an older layout to the same
 * shape and records the version in the settings XML. Each query method opens its own connection
 * from the shared connection string and closes it before returning. Most failures are swallowed
 * and give an empty, null or unchanged result instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Xml.Linq;
using System.Windows.Forms;

namespace GaldaNex
{
    public static class LocalDatabase
    {
        /// <summary>
        /// The database lives in the settings folder under the user's roaming application data
        /// folder, not beside the program.
        /// </summary>
        private static string filePath = Path.Combine(Path.GetDirectoryName(Settings.FilePath), "Database.sdf");
        /// <summary>
        /// The engine that creates the file and every connection use this same string, so all of
        /// them point at the one file.
        /// </summary>
        private static string connectionString = string.Format("data source={0}", filePath);

        /// <summary>
        /// Runs once, before the first use of any member, and only when the file is absent; any
        /// error during creation is swallowed, so it never stops the class from loading.
        /// </summary>
        static LocalDatabase() 
        {
            if (!File.Exists(filePath))
            {
                using (SqlCeConnection connection = new SqlCeConnection(connectionString))
                {
                    try
                    {

                            // The engine must create the empty file first, because opening a
                            // connection to a file that does not exist fails.
                            using (SqlCeEngine engine = new SqlCeEngine(connectionString))
                            {
                                engine.CreateDatabase();
                            }

                            connection.Open();

                            // The unique constraint on Name, GUID and IP is what lets Send insert
                            // blindly, since a repeat of an existing combination is rejected
                            // instead of stored twice.
                            using (SqlCeCommand cmd = new SqlCeCommand("CREATE TABLE Players(ID int IDENTITY NOT NULL PRIMARY KEY, Name NVARCHAR (24), GUID NVARCHAR (32), IP NVARCHAR (128), Comment NVARCHAR (128), CONSTRAINT UniquePlayerEntry UNIQUE (Name,GUID,IP))", connection))
                            {
                                cmd.ExecuteNonQuery();
                            }                        
                    }
                    catch
                    {
                    }
                    finally
                    {
                        connection.Close();
                    }
                }                
            }
        }

        /// <summary>
        /// The steps run in order: duplicates are deleted first, because adding the unique
        /// constraint fails while duplicate rows remain, and then the Comment column is added and
        /// the version is written.
        /// </summary>
        public static void Upgrade()
        {
            using (SqlCeConnection connection = new SqlCeConnection(connectionString))
            {
                try
                {
                    XDocument doc = XDocument.Load(Settings.FilePath);

                    // Reads the Database element of the settings file. It must exist, since
                    // ElementAt(0) throws otherwise and the outer catch skips the whole upgrade. A
                    // missing Version attribute gives null; it is added below.
                    IEnumerable<XElement> databaseElements = from b in doc.Elements("Settings").Elements("Database")
                                                             select b;

                    string version = (string)databaseElements.ElementAt<XElement>(0).Attribute("Version");

                    connection.Open();

                    // Keeps only the row with the lowest ID in each group; for rows with IDs 3, 7
                    // and 9 that share a name, GUID and IP, row 3 stays and rows 7 and 9 are
                    // deleted.
                    using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM Players WHERE ID NOT IN (SELECT min(ID) FROM Players GROUP BY Name, GUID, IP)", connection))
                    {
                        // The message box is modal, so the delete does not start until the user
                        // closes it.
                        MessageBox.Show("Local database upgrading! This process may take upto an hour. During this time the local player database will not be useable, and you may experience higher than normal CPU Usage, however the rest of the application should function normally.");
                        cmd.ExecuteNonQuery();
                    }

                    try
                    {
                        // This fails when the constraint already exists, as on a table made by the
                        // static constructor, and the catch lets the upgrade carry on.
                        using (SqlCeCommand cmd = new SqlCeCommand("ALTER TABLE Players ADD CONSTRAINT UniquePlayerEntry UNIQUE (Name,GUID,IP)", connection))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch { }

                    try
                    {
                        // The catch covers tables that already have the Comment column. SQL Server
                        // Compact takes ADD with no COLUMN keyword.
                        using (SqlCeCommand cmd = new SqlCeCommand("ALTER TABLE Players ADD Comment NVARCHAR (128)", connection))
                        {
                            cmd.ExecuteNonQuery();
                        }                        
                    }
                    catch { }

                    try // editing the attribute
                    {
                        // Attribute returns null when there is no Version attribute, so setting
                        // Value throws and control passes to the catch.
                        databaseElements.ElementAt<XElement>(0).Attribute("Version").Value = "1.2";
                    }
                    catch // otherwise creating it the first time
                    {
                        databaseElements.ElementAt<XElement>(0).Add(new XAttribute("Version", "1.2"));
                    }
                    try
                    {
                        // If saving fails, the new version is not written to the file on disk, and
                        // no error is reported.
                        doc.Save(Settings.FilePath);
                    }
                    catch
                    {
                    }                    
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Writes one row for each player in the list; combinations already stored are rejected by
        /// the unique constraint, so the table grows only when a new name, GUID or IP combination
        /// appears.
        /// </summary>
        public static void Send(PlayerList playerList)
        {
            using (SqlCeConnection connection = new SqlCeConnection(connectionString))
            {
                try
                {
                    connection.Open();

                    foreach (Player p in playerList.Players)
                    {
                        string name;
                        if (p.Name.EndsWith("(Lobby)"))
                        {
                            // Removes the last 8 characters, the 7 of the suffix and the one
                            // before it; "Bob (Lobby)" has 11 characters, so Remove(3) leaves
                            // "Bob".
                            name = p.Name.Remove(p.Name.Length - 8);
                        }
                        else
                        {
                            name = p.Name;
                        }

                        // A player whose GUID or IP is "-" is skipped, so every stored row has
                        // both values.
                        if (p.GUID != "-" && p.IP != "-")
                        {
                            using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO Players(Name,GUID,IP) VALUES(@Name,@GUID,@IP)", connection))
                            {
                                cmd.Parameters.AddRange(
                                    new SqlCeParameter[] { new SqlCeParameter("@Name", name), new SqlCeParameter("@GUID", p.GUID), new SqlCeParameter("@IP", p.IP) }
                                );
                                cmd.Prepare();
                                try
                                {                                    
                                    cmd.ExecuteNonQuery();
                                }
                                catch { }//ignore exceptions, likely duplicate items
                            }
                        }
                    }
                }
                catch { }//pls swallow
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Empty text returns the whole table. Any error, including a column other than Name, GUID
        /// or IP, which leaves Query null so the command cannot run, falls back to Load.
        /// </summary>
        public static DataTable Search(string column, string text, bool exact)
        {
            if (text == "")
            {
                return Load();
            }
            else
            {
                using (SqlCeConnection connection = new SqlCeConnection(connectionString))
                {
                    try
                    {
                        string Query = null;
                        if (!exact)
                        {
                            // A column name cannot be passed as a parameter, so it is matched
                            // against fixed query strings and only the user's text goes in through
                            // @Text.
                            switch (column)
                            {
                                case "Name":
                                    Query = "SELECT * FROM Players WHERE Name LIKE @Text"; break;
                                case "GUID":
                                    Query = "SELECT * FROM Players WHERE GUID LIKE @Text"; break;
                                case "IP":
                                    Query = "SELECT * FROM Players WHERE IP LIKE @Text"; break;
                            }
                        }
                        else
                        {
                            switch (column)
                            {
                                case "Name":
                                    Query = "SELECT * FROM Players WHERE Name = @Text"; break;
                                case "GUID":
                                    Query = "SELECT * FROM Players WHERE GUID = @Text"; break;
                                case "IP":
                                    Query = "SELECT * FROM Players WHERE IP = @Text"; break;
                            }
                        }

                        connection.Open();

                        using (SqlCeCommand cmd = new SqlCeCommand(Query, connection))
                        {
                            if (!exact)
                            {
                                // Wrapping in % gives a substring match: "12" becomes "%12%" and
                                // matches any value containing 12. Any % or _ in the text also
                                // acts as a wildcard.
                                cmd.Parameters.AddWithValue("@Text", string.Format("%{0}%", text));
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@Text", text);
                            }
                            cmd.Prepare();

                            using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd))
                            {
                                DataTable table = new DataTable();
                                adapter.Fill(table);
                                // The identity column is dropped so that callers see only the
                                // player data and comment.
                                table.Columns.Remove("ID");

                                return table;
                            }
                        }
                    }
                    catch
                    {
                        // The caller gets the full table instead of a search result, or null if
                        // Load fails as well.
                        return Load();
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Returns null when the query fails, for example when the file or table cannot be opened.
        /// </summary>
        public static DataTable Load()
        {            
            using (SqlCeConnection connection = new SqlCeConnection(connectionString))
            {
                try
                {
                    string Query = "SELECT * FROM Players";

                    connection.Open();

                    using (SqlCeCommand cmd = new SqlCeCommand(Query, connection))
                    {
                        using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd))
                        {
                            DataTable table = new DataTable();
                            adapter.Fill(table);
                            table.Columns.Remove("ID");

                            return table;
                        }
                    }
                }
                catch
                {
                    return null;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Returns null when no row matches, since ExecuteScalar then gives null. When a row
        /// matches but Comment is NULL, casting DBNull to string throws, the inner catch swallows
        /// it, and "" is returned.
        /// </summary>
        public static string GetNote(string name, string guid, string ip)
        {
            string note = "";
            using (SqlCeConnection connection = new SqlCeConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    using (SqlCeCommand cmd = new SqlCeCommand("Select Comment from Players where Name = @Name and GUID = @GUID and IP = @IP", connection))
                    {
                        cmd.Parameters.AddRange(
                            new SqlCeParameter[] { new SqlCeParameter("@Name", name), new SqlCeParameter("@GUID", guid), new SqlCeParameter("@IP", ip) }
                        );
                        cmd.Prepare();
                        try
                        {
                            note = (string)cmd.ExecuteScalar();
                        }
                        catch { }
                    }
                }
                catch { }//pls swallow
                finally
                {
                    connection.Close();
                }


                return note;
            }

        }
        /// <summary>
        /// Only updates an existing row and replaces any earlier comment; when no row has this
        /// name, GUID and IP, nothing changes and no row is created.
        /// </summary>
        public static void AddNote(string note, string Name, string GUID, string IP)
        {
            using (SqlCeConnection connection = new SqlCeConnection(connectionString))
            {
                try
                {
                    connection.Open();

                    using (SqlCeCommand cmd = new SqlCeCommand("UPDATE Players SET Comment = @note  WHERE Name = @Name AND GUID = @GUID AND IP = @IP", connection))
                    {
                        cmd.Parameters.AddRange(
                            new SqlCeParameter[] { new SqlCeParameter("@note", note), new SqlCeParameter("@Name", Name), new SqlCeParameter("@GUID", GUID), new SqlCeParameter("@IP", IP) }
                        );
                        cmd.Prepare();
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch { }
                    }
                }
                catch { }//pls swallow
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Copies the database file as it is on disk to a place the user chooses; a failure, such
        /// as the file being in use, is silently ignored.
        /// </summary>
        public static void Export()
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();

                // The time is written with hyphens instead of colons because Windows file names
                // cannot contain colons.
                sfd.FileName = string.Format("Database Backup - {0}", DateTime.Now.ToString("dd-MM-yyyy HH-mm-ss"));
                sfd.Filter = "Database | *.sdf";
                sfd.AddExtension = true;
                sfd.DefaultExt = ".sdf";
                sfd.AutoUpgradeEnabled = true;
                sfd.InitialDirectory = Application.StartupPath;
                sfd.OverwritePrompt = true;

                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    // Overwriting is allowed because the dialog has already asked the user to
                    // confirm replacing an existing file.
                    File.Copy(filePath, sfd.FileName, true);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces the live database with a file the user picks. The static constructor only
        /// creates a file when none exists, so the imported file is used as it is.
        /// </summary>
        public static void Import()
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();

                ofd.Filter = "Database | *.sdf";                
                ofd.AutoUpgradeEnabled = true;
                ofd.InitialDirectory = Application.StartupPath;

                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    if (File.Exists(filePath))
                    {
                        // The current database is kept as Database.sdf.old, in place of the one
                        // an earlier import kept, and stays live until the chosen file is copied
                        // over it.
                        File.Copy(filePath, string.Format("{0}.old", filePath), true);
                    }
                    
                    // If this copy fails, the error is swallowed, but the .old copy made above has
                    // already been written.
                    File.Copy(ofd.FileName, filePath, true);
                }
            }
            catch
            {
            }
        }
    }
}
