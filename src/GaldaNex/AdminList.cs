/*
 * Parses a block of text into Admin entries. The first three non-empty lines are skipped, and each
 * later non-empty line is read as a number followed by an ip:port token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace GaldaNex
{
    public class AdminList
    {
        public List<Admin> Admins { get; private set; }

        Regex lineSplitter = new Regex(@"\s");
        Regex adminSplitter = new Regex(@"\n");

        //Constructor
        public AdminList(string Raw)
        {
            try
            {
                Admins = new List<Admin>();
                // A null Raw, or fewer than four non-empty parts, throws here; the outer catch
                // swallows it and Admins stays empty.
                string[] split = Raw.Split(new char[] { '\n' }, 4, StringSplitOptions.RemoveEmptyEntries);
                List<string> admins = adminSplitter.Split(split[3]).Where(s => !String.IsNullOrEmpty(s)).ToList();

                for (int i = 0; i < admins.Count; i++)
                {
                    try
                    {
                        List<string> adminSplit = lineSplitter.Split(admins[i]).Where(s => !String.IsNullOrEmpty(s)).ToList();
                        // A line "2 host:2302" gives Number 2, IP "host" and Port 2302. The first
                        // bad line stops parsing, and the admins read before it are kept.
                        int number = int.Parse(adminSplit[0]);
                        string ip = adminSplit[1].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[0];
                        int port = int.Parse(adminSplit[1].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[1]);
                        Admin admin = new Admin(number, ip, port);
                        this.Admins.Add(admin);
                    }
                    catch
                    {
                        return;
                    }
                }
            }
            catch { }
        }
    }
}
