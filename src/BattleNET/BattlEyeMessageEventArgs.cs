using System;

namespace BattleNET
{
    public delegate void BattlEyeMessageEventHandler(BattlEyeMessageEventArgs args);
    public delegate void BattlEyeDisconnectEventHandler(BattlEyeDisconnectEventArgs args);

    public class BattlEyeMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Id is the sequence number of the command this answers, or -1 for a server message.
        /// </summary>
        public BattlEyeMessageEventArgs(string message, int id)
        {
            this.Message = message;
            this.Id = id;
        }

        public string Message { get; private set; }
        public int Id { get; private set; }
    }
}
