using System.ComponentModel;

namespace BattleNET
{
    /// <summary>
    /// Why a connection ended; the description is the message shown to the user.
    /// </summary>
    public enum BattlEyeDisconnectionType
    {
        [Description("Disconnected.")]
        Manual,

        [Description("Login failed! Check the password.")]
        LoginFailed,

        [Description("The connection to the server was lost or could not be made.")]
        ConnectionLost
    }
}
