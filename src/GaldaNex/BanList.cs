/*
 * Parses a text reply listing bans into Ban records. The constructor skips the reply's first three
 * non-empty lines and cuts everything up to the GUID ban table. It gives up if the text lists
 * players instead, then splits each remaining line on whitespace into ID, GUID or IP, time left
 * and reason. Lines that throw while parsing, or whose time left is neither "perm", "-" nor an
 * integer, are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace GaldaNex
{
    class BanList
    {
        public List<Ban> Bans { get; private set; }
        /// <summary>
        /// Starts false and becomes true only once a ban passes Validate; a players listing returns
        /// before any ban is read, leaving it false.
        /// </summary>
        public bool Valid { get; private set; }
        Regex banSplitter = new Regex(@"\n");
        Regex lineSplitter = new Regex(@"\s");

        public BanList(string raw)
        {
            Bans = new List<Ban>();

            // Only the text after the first three non-empty lines is parsed as ban list content; a
            // reply with no more lines than that holds no bans, and the list stays invalid.
            string[] split = raw.Split(new char[] { '\n' }, 4, StringSplitOptions.RemoveEmptyEntries);
            if (split.Length < 4)
                return;
            List<string> bansplit = banSplitter.Split(split[3]).Where(s => !String.IsNullOrEmpty(s)).ToList();

            for (int index = 0; index < bansplit.Count; index++)
            {
                // Drops every line up to the "GUID Bans:" heading plus the two lines after it, then
                // looks at what is left from its first line, which may be none.
                if (bansplit[index].Contains("GUID Bans:"))
                {
                    bansplit.RemoveRange(0, index + 3);
                    index = -1;
                    continue;
                }

                if (bansplit[index].Contains("Players on server:") || bansplit[index].Contains("Players in total"))
                {
                    Console.WriteLine("bansplit contains players on server || players in total");
                    Valid = false;
                    return;
                }
            }

            for (int index = 0; index < bansplit.Count; index++)
            {
                try
                {
                    // A line "3 abc123 perm cheating hard" yields ID 3, GUID abc123, time left
                    // perm and reason "cheating hard". A non-numeric first token or fewer than
                    // three tokens throws, and the catch skips that line.
                    List<string> ban = lineSplitter.Split(bansplit[index]).Where(s => !String.IsNullOrEmpty(s)).ToList();
                    // index += 2 plus the loop increment skips the "IP" heading and the two lines
                    // after it.
                    if (ban[0] == "IP") { index += 2; continue; }
                    Ban finalBan = new Ban();
                    finalBan.ID = int.Parse(ban[0]);
                    finalBan.GUIDIP = ban[1];
                    finalBan.TimeLeft = ban[2];
                    if (3 < ban.Count)
                        finalBan.Reason = ban[3];
                    for (int i = 4; i < ban.Count; i++)
                        finalBan.Reason += (" " + ban[i]);
                    // Reason is still null only when the line had exactly three tokens.
                    if (finalBan.Reason == null)
                        finalBan.Reason = "No Reason Specified";
                    if (Validate(finalBan))
                    {
                        Bans.Add(finalBan);
                        Valid = true;
                    }
                }
                catch (Exception e) { Console.WriteLine(e); }
            }

        }

        bool Validate(Ban ban)
        {
            try
            {
                // "30" passes, but "30m" makes int.Parse throw, so the ban is rejected.
                if (ban.TimeLeft != "perm" && ban.TimeLeft != "-")
                    int.Parse(ban.TimeLeft);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return false;
            }
        }
    }

    class Ban
    {
        public int ID { get; set; }
        public string GUIDIP { get; set; }
        public string TimeLeft { get; set; }
        public string Reason { get; set; }
    }


}
