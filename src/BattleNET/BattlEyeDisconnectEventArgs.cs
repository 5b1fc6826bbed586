/*
 * Builds the arguments for a disconnect event from the login details and an optional disconnection
 * kind. The message text is derived from that kind once, by Helpers.StringValueOf, when the
 * arguments are constructed.
 */
using System;

namespace BattleNET
{
    public class BattlEyeDisconnectEventArgs : EventArgs
    {
        public BattlEyeDisconnectEventArgs(BattlEyeLoginCredentials loginDetails, BattlEyeDisconnectionType? disconnectionType)
        {
            this.LoginDetails = loginDetails;
            this.DisconnectionType = disconnectionType;
            this.Message = Helpers.StringValueOf(disconnectionType);
        }

        public BattlEyeLoginCredentials LoginDetails { get; private set; }
        public BattlEyeDisconnectionType? DisconnectionType { get; private set; }
        public string Message { get; private set; }
    }
}
