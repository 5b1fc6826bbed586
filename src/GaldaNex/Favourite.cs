/*
 * Holds one saved server entry with a name, IP address, port and password, all public and
 * changeable after construction.
 */
using System.Net;

namespace GaldaNex
{
    public class Favourite
    {
        public string Name
        {
            get;
            set;
        }

        public IPAddress Host
        {
            get;
            set;
        }

        public int Port
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        /// <summary>
        /// Copies each argument as given; no null or port range check is made.
        /// </summary>
        public Favourite(string name, IPAddress host, int port, string password)
        {
            Name = name;
            Host = host;
            Port = port;
            Password = password;
        }
    }
}
