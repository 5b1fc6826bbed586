/*
 * Sends one-line TeamSpeak 3 text messages to a single user for an admin request, a successful
 * connection, a kick or a ban. Each public method checks the stored settings, opens a ServerQuery
 * connection, logs in, selects the virtual server, looks up the client ID for the stored unique
 * ID, and sends the text. TS3Connection supplies the current connection values. Every exception is
 * swallowed, so a failed notification leaves no trace.
 */
using System;
using System.Linq;

namespace GaldaNex
{
    public static class Teamspeak
    {
        public static class TS3Connection
        {
            /// <summary>
            /// These are read from Settings on every use, so a saved change to the connection
            /// settings takes effect with the next message.
            /// </summary>
            public static string Username { get { return Settings.TS3Connection.Username; } }
            public static string Password { get { return Settings.TS3Connection.Password; } }
            public static string Address { get { return Settings.TS3Connection.Host.ToString(); } }
            /// <summary>
            /// Port and server ID go through ToString and Parse, so a stored value outside the
            /// ushort or uint range throws when it is read, inside the callers' try blocks.
            /// </summary>
            public static ushort Port { get { return ushort.Parse(Settings.TS3Connection.Port.ToString()); } }
            public static uint ServerID { get { return uint.Parse(Settings.TS3Connection.serverID.ToString()); } }
            /// <summary>
            /// Each notification overwrites this with the raw text of its client-ID lookup, so it
            /// only ever holds the most recent response.
            /// </summary>
            public static string ClientIdsResponse;
        }

        /// <summary>
        /// Sends the stored player name followed by " Needs an admin" to the user whose unique ID
        /// is stored in Settings.
        /// </summary>
        public static void AdminNotification()
        {
            // The guard checks the same live Settings values that TS3Connection hands on.
            if (Settings.TS3Connection.Host != null && Settings.TS3Connection.Port != 0 && Settings.TS3Connection.Username != "" && Settings.TS3Connection.Password != "")
            {
                // A failure in connecting, login, server selection, the lookup or parsing goes to
                // the empty catch below, so the message is not sent and the caller carries on.
                try
                {
                    using (var queryRunner = new TS3QueryLib.Core.Server.QueryRunner(new TS3QueryLib.Core.SyncTcpDispatcher(TS3Connection.Address, TS3Connection.Port)))
                    {
                        // Login comes before server selection and the lookup, which need an
                        // authenticated session on a selected virtual server.
                        queryRunner.Login(TS3Connection.Username, TS3Connection.Password);
                        queryRunner.SelectVirtualServerById(TS3Connection.ServerID);
                        TS3Connection.ClientIdsResponse = queryRunner.GetClientIdsByUniqueId(Settings.TS3Connection.uniqueID).ResponseText;
                        // Splitting on both spaces and '=' turns key=value pairs into alternating
                        // keys and values, so the fourth token is the second pair's value;
                        // "cluid=abc clid=7 name=x" gives cluid, abc, clid, 7, and so on.
                        string[] parts = TS3Connection.ClientIdsResponse.Split(new[] { ' ', '=' }, StringSplitOptions.RemoveEmptyEntries);
                        // Fewer than four tokens throw IndexOutOfRangeException and a non-numeric
                        // token throws FormatException, and both end in the catch.
                        uint clientId = uint.Parse(parts[3]);
                        queryRunner.SendTextMessage(TS3QueryLib.Core.CommandHandling.MessageTarget.Client, clientId, Settings.playerName + " Needs an admin");
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Uses the same guard and sequence as AdminNotification, so a wrong setting shows up only
        /// as a missing message.
        /// </summary>
        public static void ConnectionSuccessful()
        {
            if (Settings.TS3Connection.Host != null && Settings.TS3Connection.Port != 0 && Settings.TS3Connection.Username != "" && Settings.TS3Connection.Password != "")
            {
                try
                {
                    using (var queryRunner = new TS3QueryLib.Core.Server.QueryRunner(new TS3QueryLib.Core.SyncTcpDispatcher(TS3Connection.Address, TS3Connection.Port)))
                    {
                        queryRunner.Login(TS3Connection.Username, TS3Connection.Password);
                        queryRunner.SelectVirtualServerById(TS3Connection.ServerID);
                        TS3Connection.ClientIdsResponse = queryRunner.GetClientIdsByUniqueId(Settings.TS3Connection.uniqueID).ResponseText;
                        string[] parts = TS3Connection.ClientIdsResponse.Split(new[] { ' ', '=' }, StringSplitOptions.RemoveEmptyEntries);
                        uint clientId = uint.Parse(parts[3]);
                        queryRunner.SendTextMessage(TS3QueryLib.Core.CommandHandling.MessageTarget.Client, clientId, "You have successfully connected to teamspeak");
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// The text is built by plain concatenation, so a null name or reason turns into empty
        /// text.
        /// </summary>
        public static void PlayerKicked(string name, string reason)
        {
            if (Settings.TS3Connection.Host != null && Settings.TS3Connection.Port != 0 && Settings.TS3Connection.Username != "" && Settings.TS3Connection.Password != "")
            {
                try
                {
                    using (var queryRunner = new TS3QueryLib.Core.Server.QueryRunner(new TS3QueryLib.Core.SyncTcpDispatcher(TS3Connection.Address, TS3Connection.Port)))
                    {
                        queryRunner.Login(TS3Connection.Username, TS3Connection.Password);
                        queryRunner.SelectVirtualServerById(TS3Connection.ServerID);
                        TS3Connection.ClientIdsResponse = queryRunner.GetClientIdsByUniqueId(Settings.TS3Connection.uniqueID).ResponseText;
                        string[] parts = TS3Connection.ClientIdsResponse.Split(new[] { ' ', '=' }, StringSplitOptions.RemoveEmptyEntries);
                        uint clientId = uint.Parse(parts[3]);
                        queryRunner.SendTextMessage(TS3QueryLib.Core.CommandHandling.MessageTarget.Client, clientId, name + " was kicked from the server (" + reason + ")");
                    }
                }
                catch
                {
                    
                }
            }
        }
        /// <summary>
        /// The duration argument is not part of the message.
        /// </summary>
        public static void PlayerBanned(string name, string duration, string reason)
        {
            // The guard checks only host, port, username and password, so a bad server ID or
            // unique ID fails inside the try.
            if (Settings.TS3Connection.Host != null && Settings.TS3Connection.Port != 0 && Settings.TS3Connection.Username != "" && Settings.TS3Connection.Password != "")
            {
                try
                {
                    using (var queryRunner = new TS3QueryLib.Core.Server.QueryRunner(new TS3QueryLib.Core.SyncTcpDispatcher(TS3Connection.Address, TS3Connection.Port)))
                    {
                        queryRunner.Login(TS3Connection.Username, TS3Connection.Password);
                        queryRunner.SelectVirtualServerById(TS3Connection.ServerID);
                        TS3Connection.ClientIdsResponse = queryRunner.GetClientIdsByUniqueId(Settings.TS3Connection.uniqueID).ResponseText;
                        string[] parts = TS3Connection.ClientIdsResponse.Split(new[] { ' ', '=' }, StringSplitOptions.RemoveEmptyEntries);
                        uint clientId = uint.Parse(parts[3]);
                        // Same shape as the kick notice, with "banned" in place of "kicked".
                        queryRunner.SendTextMessage(TS3QueryLib.Core.CommandHandling.MessageTarget.Client, clientId, name + " was banned from the server (" + reason + ")");
                    }
                }
                catch
                {

                }
            }
        }
    }
}
