/*
 * Holds one admin entry as parsed by AdminList: its number, its IP address and its port.
 */
namespace GaldaNex
{
    public class Admin
    {
        public int Number { get; set; }
        public string IP { get; set; }
        public int Port { get; set; }
        public Admin(int number, string ip, int port)
        {
            this.Number = number;
            this.IP = ip;
            this.Port = port;
        }

        public Admin() { }
    }
}
