/*
 * Reads and writes a Players table on a fixed MySQL server named in the connection string. Send
 * inserts a row for each player in a list, while Search and Load return pages of 100 rows as
 * DataTables with the ID and Added columns dropped. Search hands empty text and any error to Load,
 * and Load answers any error with null, so callers must allow for a null table. Each call opens
 * and closes its own connection.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace GaldaNex
{
    public static class GlobalDatabase
    {
        private static string connectionString;
        static GlobalDatabase()
        {
            // Pooling is on with at most one pooled connection, so only one connection built from
            // this string is meant to be open at a time.
            connectionString = "server=globaldb.example;database=rcon;userid=rcon;password=PASSWORD_PLACEHOLDER;Charset=utf8;pooling=true;max pool size=1;Convert Zero Datetime=true;";
        }

        /// <summary>
        /// Sends the list of players
        /// </summary>
        /// <param name="playerList"></param>
        public static void Send(PlayerList playerList)
        {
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
                            // "(Lobby)" is seven characters, so removing eight also drops the
                            // space before it: "Bob (Lobby)" (11 characters) gives Remove(3),
                            // which leaves "Bob". A name of exactly "(Lobby)" gives Remove(-1),
                            // which throws into the outer catch and stops the loop for the
                            // remaining players.
                            name = player.Name.Remove(player.Name.Length - 8);
                        }
                        else
                        {
                            name = player.Name;
                        }

                        //Ignore players without guid/ip
                        if (player.GUID == "-" || player.IP == "-")
                            continue;

                        using (MySqlCommand cmd = new MySqlCommand("INSERT INTO `Players` (Name,GUID,IP) values(@Name,@GUID,@IP)", conn))
                        {
                            cmd.Parameters.AddRange(new[]
                                {
                                    new MySqlParameter("@Name", name),
                                    new MySqlParameter("@GUID", player.GUID),
                                    new MySqlParameter("@IP",   player.IP)
                                });
                            cmd.Prepare();

                            try
                            {
                                // A failed insert is dropped so the rest of the list is still
                                // sent.
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception) { }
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

        public static DataTable Search(string column, string text, bool exact, int page)
        {
            int min, quantity;
            // Pages start at 1: page 1 gives offset 0 and page 3 gives offset 200, so LIMIT
            // 200,100 returns rows 201 to 300.
            min = (page * 100) - 100;
            quantity = 100;
            if (text == "")
            {
                // Empty text means no filter, so the plain page is returned before any connection
                // is opened.
                return Load(page);
            }
            using (var conn = new MySqlConnection(connectionString))
            {
                try
                {
                    string query = null;
                    // A column other than Name, GUID or IP leaves query null; the command then
                    // fails and the catch returns the unfiltered page.
                    if (exact)
                    {
                        switch (column)
                        {
                            case "Name":
                                query = "SELECT * FROM `Players` WHERE `Name` = @Text LIMIT @min,@quantity";
                                break;
                            case "GUID":
                                query = "SELECT * FROM `Players` WHERE `GUID` = @Text LIMIT @min,@quantity";
                                break;
                            case "IP":
                                query = "SELECT * FROM `Players` WHERE `IP` = @Text LIMIT @min,@quantity";
                                break;
                        }

                    }
                    else
                    {
                        switch (column)
                        {
                            case "Name":
                                query = "SELECT * FROM `Players` WHERE `Name` LIKE @Text LIMIT @min,@quantity";
                                break;
                            case "GUID":
                                query = "SELECT * FROM `Players` WHERE `GUID` LIKE @Text LIMIT @min,@quantity";
                                break;
                            case "IP":
                                query = "SELECT * FROM `Players` WHERE `IP` LIKE @Text LIMIT @min,@quantity";
                                break;
                        }

                    }
                    conn.Open();
                    using (var cmd = new MySqlCommand(query, conn))
                    {
                        cmd.Parameters.AddWithValue("@min", min);
                        cmd.Parameters.AddWithValue("@quantity", quantity);
                        if (exact)
                        {
                            cmd.Parameters.AddWithValue("@Text", text);
                        }
                        else
                        {
                            // Non-exact search wraps the text in % wildcards, so "ob" becomes
                            // "%ob%" and matches "Bob"; a % or _ typed by the user also acts as a
                            // wildcard.
                            cmd.Parameters.AddWithValue("@Text", string.Format("%{0}%", text));
                        }
                        cmd.Prepare();
                        using (var da = new MySqlDataAdapter(cmd))
                        {
                            DataTable playerData = new DataTable();
                            da.Fill(playerData);
                            // ID and Added are dropped from the result; if either column is
                            // absent, Remove throws and the catch returns the unfiltered page
                            // instead.
                            playerData.Columns.Remove("ID");
                            playerData.Columns.Remove("Added");

                            return playerData;

                        }
                    }
                }
                catch
                {
                    return Load(page);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Same paging as Search without a filter, e.g. page 2 gives LIMIT 100,100 for rows 101 to
        /// 200.
        /// </summary>
        public static DataTable Load(int page)
        {
            int min, quantity;
            min = (page * 100) - 100;
            quantity = 100;
            using (var conn = new MySqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    using (var cmd = new MySqlCommand("SELECT * FROM `Players` LIMIT @min,@quantity", conn))
                    {
                        cmd.Parameters.AddWithValue("@min", min);
                        cmd.Parameters.AddWithValue("@quantity", quantity);
                        cmd.Prepare();
                        using (var da = new MySqlDataAdapter(cmd))
                        {
                            var playerData = new DataTable();
                            da.Fill(playerData);
                            playerData.Columns.Remove("ID");
                            playerData.Columns.Remove("Added");
                            return playerData;
                        }
                    }
                }
                catch
                {
                    // Any failure, such as an unreachable server, yields null rather than an empty
                    // table.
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
