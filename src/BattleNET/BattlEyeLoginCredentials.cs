/*
 * Groups a login's host address, port and password. The constructor chains to this() so the
 * struct's auto-properties can be assigned in its body.
 */
using System.Net;

namespace BattleNET
{
    public struct BattlEyeLoginCredentials
    {
        public BattlEyeLoginCredentials(IPAddress host, int port, string password) : this()
        {
            this.Host = host;
            this.Port = port;
            this.Password = password;
        }

        public IPAddress Host { get; set; }
        public int Port { get; set; }
        public string Password { get; set; }
    }
}
