/*
 * Parses a text listing of server players into Player objects, then looks up each player's country
 * code over HTTP. The constructor drops the first three lines, skips the header up to the "Players
 * on server:" marker and splits each remaining row on whitespace into number, address:port, ping,
 * GUID and name. Rows that fail to parse or fail IsValid are skipped. Each kept player's address
 * is then sent to ip-api.com, and the completion handler stores the reply in Player.Location,
 * whose setter raises LocationChanged as each result arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Net;

namespace GaldaNex
{
    public class PlayerList
    {
        public List<Player> Players { get; private set; }

        Regex lineSplitter = new Regex(@"\s");
        Regex playerSplitter = new Regex(@"\n");

        public PlayerList(string raw)
        {
            try
            {
                Players = new List<Player>();

                // The limit of 4 keeps everything after the third non-empty line in array[3]; with
                // fewer lines, indexing throws and the outer catch leaves Players empty.
                string[] array = raw.Split(new char[] { '\n' }, 4, StringSplitOptions.RemoveEmptyEntries);
                List<string> _playerline = playerSplitter.Split(array[3]).Where(s => !string.IsNullOrEmpty(s)).ToList();
                // SORT OUT IP THAT CAN BE EASILY MISTAKEN FOR PLAYERS
                _playerline.RemoveAt(_playerline.Count - 1);
                // Once the marker is found at index i, the marker, the i lines before it and the
                // two lines after it are removed; with the marker at index 1, indexes 0 to 3 go.
                for (int i = 0; i < _playerline.Count; i++)
                {
                    if (_playerline[i].Contains("Players on server:"))
                    {
                        _playerline.RemoveRange(0, i + 3);
                    }
                }

                for (int i = 0; i < _playerline.Count; i++)
                {
                    try
                    {
                        // Expected fields: [0] number, [1] address:port, [2] ping, [3] GUID with
                        // an optional status suffix, [4] onward the name words.
                        List<string> playerarray = lineSplitter.Split(_playerline[i]).Where(s => !string.IsNullOrEmpty(s)).ToList();

                        // GET GUID
                        string tempGUID;
                        // Strips the status suffix by its length: 4 characters for "(OK)", 12 for
                        // "(unverified)", 3 for "(?)".
                        if (playerarray[3].EndsWith("(OK)"))                         // m8921619
                            tempGUID = playerarray[3].Remove(playerarray[3].Length - 4, 4);
                        else if (playerarray[3].EndsWith("(unverified)"))           // m8921619(unverified)
                            tempGUID = playerarray[3].Remove(playerarray[3].Length - 12, 12);
                        else if (playerarray[3].EndsWith("(?)"))                    // m8921619(?)
                            tempGUID = playerarray[3].Remove(playerarray[3].Length - 3, 3);
                        else
                            tempGUID = playerarray[3];

                        // GET NAME
                        string tempName = playerarray[4];
                        // Rejoins the name words with single spaces, so repeated spaces inside a
                        // name become one.
                        for (int x = 5; x < playerarray.Count; x++)
                        {
                            tempName += " " + playerarray[x];
                        }

                        // MAKE PLAYERLIST.ADD ARG'S VALID TYPE  
                        string tempIP = playerarray[1].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[0];
                        // A non-numeric number, port or ping throws here or below, and the inner
                        // catch skips the row.
                        int tempNum = int.Parse(playerarray[0]);

                        Player tempPlayer = new Player(
                            tempNum,
                            tempIP,
                            int.Parse(playerarray[1].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[1]),
                            int.Parse(playerarray[2]),
                            tempGUID,
                            tempName
                            );

                        if (IsValid(tempPlayer))
                        {
                            Players.Add(tempPlayer);
                        }
                    }
                    catch
                    {
                        // DISREGARD FALSE ERROR OUTPUT: a row that can't be read is skipped, and the
                        // rows after it are still read.
                        continue;
                    }
                }
            }
            catch
            {

            }

            // Runs once parsing stops, including after a caught failure, over whatever players
            // were added.
            Parallel.ForEach(Players, p =>
            {
                GetLocationCode(p);
            });
        }
        /// <summary>
        /// Passes the player as the user state, so the static handler knows which player to update;
        /// the download finishes later, so the constructor can return before any Location is set.
        /// </summary>
        private void GetLocationCode(Player player)
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadStringCompleted +=
                    new DownloadStringCompletedEventHandler(client_DownloadStringCompleted);
                client.DownloadStringAsync(new Uri(string.Format("http://ip-api.com/line/{0}?fields=countryCode", player.IP)), player);
            }
        }

        /// <summary>
        /// Reading e.Result throws when the download failed, which sets Location to "??" instead.
        /// </summary>
        private static void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            try
            {
                ((Player)e.UserState).Location = e.Result;
            }
            catch
            {
                ((Player)e.UserState).Location = "??";
            }
        }
        /// <summary>
        /// IsValid accepts a player only if the IP parses as an address, the GUID left after suffix
        /// stripping is exactly 32 characters and the name is at most 24 characters; a parse
        /// exception returns false.
        /// </summary>
        private bool IsValid(Player player)
        {
            try
            {
                IPAddress.Parse(player.IP);
                if (player.GUID.Length != 32)
                {
                    return false;
                }
                if (player.Name.Length > 24)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
    public delegate void PlayerLocationChangedEventHandler(Player player, string location);

    /// <summary>
    /// Holds one row of the listing plus a Location filled in later by the lookup.
    /// </summary>
    public class Player
    {
        private string location;
        public int Number { get; set; }
        public string IP { get; set; }
        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
                // Raises LocationChanged only when there is a subscriber, passing the player and
                // the new value.
                if (LocationChanged != null)
                {
                    LocationChanged(this, value);
                }
            }
        }
        public int Port { get; set; }
        public int Ping { get; set; }
        public string GUID { get; set; }
        public string Name { get; set; }

        public event PlayerLocationChangedEventHandler LocationChanged;

        public Player(int number, string ip, int port, int ping, string guid, string name)
        {
            this.Number = number;
            this.IP = ip;
            this.Port = port;
            this.Ping = ping;
            this.GUID = guid;
            this.Name = name;
        }
        public Player()
        {
        }
    }
}
