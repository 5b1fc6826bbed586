/*
 * Bundles a socket, a fixed 2048-byte buffer, a text builder and a packet count as shared public
 * fields.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace BattleNET
{
    public class StateObject
    {
        public Socket WorkSocket = null;
        public const int BufferSize = 2048;
        public byte[] Buffer = new byte[BufferSize];
        public StringBuilder Message = new StringBuilder();
        public int PacketsTodo;
    }
}
