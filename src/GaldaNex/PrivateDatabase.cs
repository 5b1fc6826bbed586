/*
 * Keeps a Players table of names, GUIDs, IPs, comments and last-seen times in a MySQL database
 * configured through Settings. The static constructor builds the connection string once and
 * creates the table if it is missing, so Settings must be loaded before this class is first
 * touched; Upgrade then migrates an older schema, guided by a version stored in the settings XML.
 * Send records the current players, GetNote and AddNote read and write the Comment column by GUID,
 * and Search and Load return whole result sets as DataTables without the ID column. Nearly every
 * database error is swallowed, and reads fall back to an empty note, to Load, or to null.
 */
using MySql.Data.MySqlClient;
using System;
using System.Linq;
using System.Xml.Linq;
using System.Data;
using System.Windows.Forms;

namespace GaldaNex
{
    public static class PrivateDatabase
    {
        /// <summary>
        /// Built once at class initialisation; later changes to the database settings take effect
        /// only if this public field is reassigned.
        /// </summary>
        public static string connectionString;

        static PrivateDatabase()
        {
            connectionString = "server=" + Settings.Database.PrivateAddress + ";port=" + Settings.Database.PrivatePort + ";database=" + Settings.Database.PrivateDatabase + ";Uid=" + Settings.Database.PrivateUser + ";Pwd=" + Settings.Database.PrivatePassword + ";Charset=utf8;pooling=true;max pool size=1";
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                try
                {
                    // The unique (GUID, IP) key is what makes Send's insert fail for a pair
                    // already stored, leaving Send's update to refresh LastSeen. Any failure here,
                    // such as an unreachable server, is swallowed and the class still initialises.
                    MySqlCommand cmd = new MySqlCommand("CREATE TABLE IF NOT EXISTS Players(ID int NOT NULL AUTO_INCREMENT NOT NULL PRIMARY KEY, Name VARCHAR (128), GUID VARCHAR (128), IP VARCHAR (128), Comment VARCHAR(128), LastSeen VARCHAR(128), CONSTRAINT UniquePlayerEntry unique (GUID,IP)) Charset=utf8", conn);
                    conn.Open();
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Upgrade Schema is not handled when posting to the database. This method will upgrade the Private Database Schema if out of date.
        /// </summary>
        public static void Upgrade()
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                try
                {
                    // The version is read straight from the settings file on disk with LINQ to
                    // XML, and the same document is saved back after the upgrade.
                    XDocument doc = XDocument.Load(Settings.FilePath);
                    var databaseElements = from b in doc.Elements("Settings").Elements("Database")
                                           select b;

                    // If the settings file has no Settings/Database/PrivateDBVersion element, this
                    // throws and the whole upgrade is skipped; a schema already at 1.1 is left
                    // alone.
                    var privateDbVersion = databaseElements.ElementAt(0).Element("PrivateDBVersion").Value;
                    if (privateDbVersion == "1.1")
                    {
                        return;
                    }
                    // The static constructor runs before this method, so a missing table has
                    // already been created with the new schema, and the ALTERs below then fail
                    // harmlessly.
                    conn.Open();
                    try
                    {
                        // Renames an older Notes column to Comment; with no Notes column the
                        // statement throws, the catch only logs, and the upgrade carries on.
                        using (MySqlCommand cmd = new MySqlCommand("ALTER TABLE Players CHANGE Notes Comment VARCHAR(128)", conn))
                        {
                            // The message box is modal, so the ALTER waits until the user
                            // dismisses it.
                            MessageBox.Show("Private database is upgrading! This process may take some time. During this time the Private database will not be useable, and you may experience higher than normal CPU Usage, however the rest of the application should function normally.");
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch
                    {
                        Console.WriteLine("Erro");
                    }
                    try
                    {
                        // Adds LastSeen to older tables; if the column already exists the error is
                        // ignored.
                        using (MySqlCommand cmd = new MySqlCommand("ALTER TABLE Players ADD COLUMN LastSeen VARCHAR(128)", conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch
                    {

                    }

                    try
                    {
                        // The version is stamped 1.1 whether or not the ALTERs succeeded, so once
                        // the file is saved the upgrade is not attempted again.
                        databaseElements.ElementAt(0).Element("PrivateDBVersion").Value = "1.1";
                    }
                    catch
                    {
                        Console.WriteLine("Shit got real");
                    }
                    try
                    {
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
        /// Gets a note from the database.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="guid"></param>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static string GetNote(string name, string guid, string ip)
        {
            // Returned unchanged when the connection or the query fails.
            string note = "";

            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    using (MySqlCommand cmd = new MySqlCommand("Select Comment from Players where GUID = @GUID", conn))
                    {
                        cmd.Parameters.AddRange(new[]
                            {
                                new MySqlParameter("@GUID", guid)
                            });

                        cmd.Prepare();

                        try
                        {
                            // ExecuteScalar gives the Comment of the first row returned for this
                            // GUID. With no matching row it returns null, which the cast passes
                            // through, while a NULL Comment comes back as DBNull, fails the cast,
                            // and leaves the empty string.
                            note = (string)cmd.ExecuteScalar();
                        }
                        catch
                        {

                        }

                    }
                }
                catch
                {

                }
                finally
                {
                    conn.Close();
                }

            }

            return note;
        }


        /// <summary>
        /// Updates a player note on the private database.
        /// </summary>
        /// <param name="note"></param>
        /// <param name="Name"></param>
        /// <param name="GUID"></param>
        /// <param name="IP"></param>
        public static void AddNote(string note, string Name, string GUID, string IP)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    // Every row with this GUID is updated, across all its IPs; if none exists
                    // nothing is inserted, so a note can only be attached to a player Send has
                    // already recorded.
                    using (MySqlCommand cmd = new MySqlCommand("UPDATE Players SET Comment = @note  WHERE GUID = @GUID", conn))
                    {
                        cmd.Parameters.AddRange(new[]
                            {
                                new MySqlParameter("@note", note),
                                new MySqlParameter("@GUID", GUID)
                            });

                        cmd.Prepare();

                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {

                }
                finally
                {
                    conn.Close();
                }

            }
        }

        /// <summary>
        /// Sends the player list to the database.
        /// </summary>
        /// <param name="playerList"></param>
        public static void Send(PlayerList playerList)
        {
            // All players share this one connection; a failure outside the per-row try blocks,
            // such as in opening, ends the whole loop through the outer catch.
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                try
                {
                    conn.Open();

                    foreach (Player player in playerList.Players)
                    {
                        string name;

                        //Strips the lobby suffix from the name
                        if (player.Name.EndsWith("(Lobby)"))
                        {
                            // Removing eight characters drops " (Lobby)" with its leading space,
                            // e.g. "Bob (Lobby)" becomes "Bob".
                            name = player.Name.Remove(player.Name.Length - 8);
                        }
                        else
                        {
                            name = player.Name;
                        }

                        //Ignore players without guid/ip
                        if (player.GUID == "-" || player.IP == "-")
                            continue;

                        // For a (GUID, IP) pair already stored this insert breaks the unique key
                        // and its error is dropped; a new pair gets its first row here.
                        using (MySqlCommand cmd = new MySqlCommand("INSERT INTO `Players` (Name,GUID,IP,LastSeen) values(@Name,@GUID,@IP,@LastSeen)", conn))
                        {
                            cmd.Parameters.AddRange(new[]
                            {
                                new MySqlParameter("@Name",     name),
                                new MySqlParameter("@GUID",     player.GUID),
                                new MySqlParameter("@IP",       player.IP),
                                new MySqlParameter("@LastSeen", DateTime.Now)
                            });
                            cmd.Prepare();

                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch
                            {

                            }
                        }

                        // The row is found by its (GUID, IP) pair, as the unique key does, so a
                        // known pair seen under a new name keeps its old name but gets its LastSeen.
                        using (MySqlCommand cmd = new MySqlCommand("UPDATE Players SET LastSeen = @LastSeen WHERE GUID = @GUID AND IP = @IP ", conn))
                        {
                            cmd.Parameters.AddRange(new[]
                            {
                                new MySqlParameter("@GUID",     player.GUID),
                                new MySqlParameter("@IP",       player.IP),
                                new MySqlParameter("@LastSeen", DateTime.Now)
                            });

                            cmd.Prepare();

                            try
                            {
                                // A failed update is dropped too, so one bad row does not stop the
                                // rest of the list.
                                cmd.ExecuteNonQuery();
                            }
                            catch
                            {

                            }
                        }

                    }

                }
                catch
                {

                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Searches the private database.
        /// </summary>
        /// <param name="column"></param>
        /// <param name="text"></param>
        /// <param name="exact"></param>
        /// <returns></returns>
        public static DataTable Search(string column, string text, bool exact)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                try
                {
                    // Only an exact empty search returns everything here. A non-exact empty search
                    // becomes LIKE '%%', which matches every row whose column is not NULL. Load
                    // opens its own connection, which the pool of one has only while this one is
                    // not open.
                    if (exact && text == "")
                    {
                        return Load();
                    }
                    conn.Open();

                    // A column other than Name, GUID or IP leaves cmd null, so adding the
                    // parameter throws and the catch returns the full table from Load.
                    MySqlCommand cmd = null;
                    if (exact)
                    {
                        switch (column)
                        {
                            case "Name":
                                cmd = new MySqlCommand("SELECT * FROM `Players` WHERE `Name` = @Text", conn);
                                break;
                            case "GUID":
                                cmd = new MySqlCommand("SELECT * FROM `Players` WHERE `GUID` = @Text", conn);
                                break;
                            case "IP":
                                cmd = new MySqlCommand("SELECT * FROM `Players` WHERE `IP` = @Text", conn);
                                break;
                        }
                        // Exact search compares the whole value, so "Bob" does not match "Bobby".
                        cmd.Parameters.AddWithValue("@Text", text);
                    }
                    else
                    {
                        switch (column)
                        {
                            case "Name":
                                cmd = new MySqlCommand("SELECT * FROM `Players` WHERE `Name` LIKE @Text", conn);
                                break;
                            case "GUID":
                                cmd = new MySqlCommand("SELECT * FROM `Players` WHERE `GUID` LIKE @Text", conn);
                                break;
                            case "IP":
                                cmd = new MySqlCommand("SELECT * FROM `Players` WHERE `IP` LIKE @Text", conn);
                                break;
                        }
                        // The text is wrapped in % wildcards, so "abc" becomes "%abc%" and matches
                        // any value containing it.
                        cmd.Parameters.AddWithValue("@Text", string.Format("%{0}%", text));
                    }
                    cmd.Prepare();

                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    DataTable playerData = new DataTable();
                    da.Fill(playerData);
                    da.Dispose();
                    cmd.Dispose();
                    // Only ID is dropped; Comment and LastSeen stay in the result.
                    playerData.Columns.Remove("ID");

                    return playerData;

                }
                catch
                {
                    // On any failure the whole table from Load is returned instead, or null if
                    // that fails as well.
                    return Load();
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Loads every entry in the players database.
        /// </summary>
        /// <returns></returns>
        public static DataTable Load()
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    // No paging here: every row is loaded into memory at once.
                    MySqlCommand cmd = new MySqlCommand("SELECT * FROM `Players`", conn);
                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    DataTable playerData = new DataTable();
                    da.Fill(playerData);
                    da.Dispose();
                    cmd.Dispose();
                    playerData.Columns.Remove("ID");
                    return playerData;
                }
                catch
                {
                    // Null on failure, e.g. an unreachable server, so callers of both Load and
                    // Search must allow for it.
                    return null;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
    }
}
