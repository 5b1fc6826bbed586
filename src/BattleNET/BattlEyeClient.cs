/*
 * Keeps one RCon session over a connected UDP socket. Connect sends the password as a type 0x00
 * packet and blocks until the login answer arrives. After that, ReceiveCallback re-arms itself on
 * a single StateObject, and a timer calls KeepAlive every 30 seconds. Every outgoing packet goes
 * through Send, which frames it with a CRC32 and writes under sendLock, the same lock that guards
 * sequenceNumber. Disconnect atomically takes the socket, so whichever thread gets there first
 * closes it and raises BattlEyeDisconnected; later calls do nothing.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BattleNET
{
    /// <summary>
    /// RCon client over UDP: logs in, sends commands with a wrapping sequence number, joins
    /// multi-packet answers, acknowledges server messages and keeps the connection alive.
    /// Events are raised on socket or timer threads.
    /// </summary>
    public class BattlEyeClient
    {
        /// <summary>
        /// Interval in milliseconds for the timer that runs KeepAlive; the first call also waits
        /// this long.
        /// </summary>
        private const int KeepAliveInterval = 30000;
        /// <summary>
        /// KeepAlive drops the connection on the first tick that finds more than 65 s since the
        /// last datagram. If silence begins just after a tick, that is the third tick, at about 90
        /// s.
        /// </summary>
        private static readonly TimeSpan ConnectionTimeout = TimeSpan.FromSeconds(65);

        private readonly BattlEyeLoginCredentials loginCredentials;
        private readonly object sendLock = new object();
        private Socket socket;
        private Timer keepAliveTimer;
        /// <summary>
        /// Next command sequence byte, from 0 to 255. It is read and advanced only under sendLock,
        /// so two senders never take the same number.
        /// </summary>
        private int sequenceNumber;
        /// <summary>
        /// Set at login and on every datagram, including ones the parser ignores; read by
        /// KeepAlive.
        /// </summary>
        private DateTime lastReceived;

        public event BattlEyeMessageEventHandler BattlEyeMessageReceived;
        public event BattlEyeDisconnectEventHandler BattlEyeDisconnected;

        public bool Connected { get; private set; }

        public BattlEyeClient(BattlEyeLoginCredentials loginCredentials)
        {
            this.loginCredentials = loginCredentials;
        }

        /// <summary>
        /// Logs in and starts receiving. On failure BattlEyeDisconnected is raised and false returned.
        /// </summary>
        public bool Connect()
        {
            socket = new Socket(loginCredentials.Host.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
            // Bounds each login wait to 5 s; a timeout throws from Receive and ends in
            // ConnectionLost below.
            socket.ReceiveTimeout = 5000;
            try
            {
                socket.Connect(loginCredentials.Host, loginCredentials.Port);
                Send(0x00, Encoding.UTF8.GetBytes(loginCredentials.Password));
                byte[] answer = new byte[StateObject.BufferSize];
                int length;
                // Datagrams shorter than 9 bytes or not of type 0x00 are skipped; byte 8 of the
                // login answer is 0x01 on success.
                do
                {
                    length = socket.Receive(answer);
                }
                while (length < 9 || answer[7] != 0x00);
                if (answer[8] != 0x01)
                {
                    Disconnect(BattlEyeDisconnectionType.LoginFailed);
                    return false;
                }
            }
            catch (Exception)
            {
                Disconnect(BattlEyeDisconnectionType.ConnectionLost);
                return false;
            }

            Connected = true;
            lastReceived = DateTime.Now;
            // Zero removes the timeout, so the receive loop can wait indefinitely.
            socket.ReceiveTimeout = 0;
            StateObject state = new StateObject();
            state.WorkSocket = socket;
            BeginReceive(state);
            keepAliveTimer = new Timer(KeepAlive, null, KeepAliveInterval, KeepAliveInterval);
            return true;
        }

        /// <summary>
        /// Sends a command and returns its sequence number, or -1 when not connected.
        /// </summary>
        public int SendCommand(string command)
        {
            if (!Connected)
            {
                return -1;
            }
            byte[] text = Encoding.UTF8.GetBytes(command);
            // The payload is the sequence byte followed by the UTF-8 text; for example, "players"
            // gives 8 bytes with the sequence at index 0.
            byte[] payload = new byte[text.Length + 1];
            int sequence;
            lock (sendLock)
            {
                sequence = sequenceNumber;
                // Wraps 255 to 0, matching the single byte it is sent in.
                sequenceNumber = (sequenceNumber + 1) % 256;
            }
            payload[0] = (byte)sequence;
            Buffer.BlockCopy(text, 0, payload, 1, text.Length);
            try
            {
                Send(0x01, payload);
            }
            catch (Exception)
            {
                Disconnect(BattlEyeDisconnectionType.ConnectionLost);
                return -1;
            }
            return sequence;
        }

        public void Disconnect()
        {
            Disconnect(BattlEyeDisconnectionType.Manual);
        }

        private void Disconnect(BattlEyeDisconnectionType disconnectionType)
        {
            // Only the caller that swaps out a non-null socket goes on, so concurrent failures on
            // socket, timer and user threads report one disconnection.
            Socket closing = Interlocked.Exchange(ref socket, null);
            if (closing == null)
            {
                return;
            }
            Connected = false;
            if (keepAliveTimer != null)
            {
                keepAliveTimer.Dispose();
            }
            closing.Close();
            if (BattlEyeDisconnected != null)
            {
                BattlEyeDisconnected(new BattlEyeDisconnectEventArgs(loginCredentials, disconnectionType));
            }
        }

        /// <summary>
        /// Packet: 'B' 'E', the CRC32 of the rest (little-endian), 0xFF, the type, the payload.
        /// </summary>
        private void Send(byte type, byte[] payload)
        {
            byte[] packet = new byte[8 + payload.Length];
            packet[0] = (byte)'B';
            packet[1] = (byte)'E';
            packet[6] = 0xFF;
            packet[7] = type;
            Buffer.BlockCopy(payload, 0, packet, 8, payload.Length);
            // The CRC covers bytes from index 6 (the 0xFF marker, the type and the payload), e.g.
            // 5 bytes for a 3-byte payload.
            uint crc = Helpers.Crc32(packet, 6, packet.Length - 6);
            for (int i = 0; i < 4; i++)
            {
                // Writes the CRC low byte first into indexes 2 to 5.
                packet[2 + i] = (byte)(crc >> (8 * i));
            }
            lock (sendLock)
            {
                // A send that finds the socket already taken by Disconnect is dropped silently.
                Socket current = socket;
                if (current != null)
                {
                    current.Send(packet);
                }
            }
        }

        private void BeginReceive(StateObject state)
        {
            try
            {
                // If the socket is already closed, the receive loop ends quietly here.
                state.WorkSocket.BeginReceive(state.Buffer, 0, StateObject.BufferSize, SocketFlags.None, ReceiveCallback, state);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void ReceiveCallback(IAsyncResult result)
        {
            StateObject state = (StateObject)result.AsyncState;
            int length;
            try
            {
                length = state.WorkSocket.EndReceive(result);
            }
            catch (ObjectDisposedException)
            {
                // Disconnect closed the socket, so the loop stops without reporting again.
                return;
            }
            catch (SocketException)
            {
                Disconnect(BattlEyeDisconnectionType.ConnectionLost);
                return;
            }
            lastReceived = DateTime.Now;
            byte[] buffer = state.Buffer;

            if (length > 8 && buffer[7] == 0x02)
            {
                // A server message is acknowledged with its own sequence byte.
                try
                {
                    Send(0x02, new byte[] { buffer[8] });
                }
                catch (SocketException)
                {
                    Disconnect(BattlEyeDisconnectionType.ConnectionLost);
                    return;
                }
                OnMessage(Encoding.UTF8.GetString(buffer, 9, length - 9), -1);
            }
            else if (length > 11 && buffer[7] == 0x01 && buffer[9] == 0x00)
            {
                // One part of a long answer: 0x00, the packet count, this packet's index, the text.
                if (buffer[11] == 0)
                {
                    // Index 0 starts a new answer: the text is reset and the packet count loaded.
                    // With a count of 3, the event fires once three parts have been appended.
                    state.Message.Clear();
                    state.PacketsTodo = buffer[10];
                }
                state.Message.Append(Encoding.UTF8.GetString(buffer, 12, length - 12));
                state.PacketsTodo--;
                if (state.PacketsTodo == 0)
                {
                    // The joined text is reported with the command's sequence byte, then cleared
                    // so the next answer starts empty.
                    OnMessage(state.Message.ToString(), buffer[8]);
                    state.Message.Clear();
                }
            }
            else if (length > 9 && buffer[7] == 0x01)
            {
                // An answer of exactly 9 bytes carries no text and raises no event, because the
                // length must exceed 9.
                OnMessage(Encoding.UTF8.GetString(buffer, 9, length - 9), buffer[8]);
            }
            // Re-armed after every handled or unrecognized datagram; only the early returns end
            // the loop.
            BeginReceive(state);
        }

        private void OnMessage(string message, int id)
        {
            if (BattlEyeMessageReceived != null)
            {
                BattlEyeMessageReceived(new BattlEyeMessageEventArgs(message, id));
            }
        }

        private void KeepAlive(object state)
        {
            if (DateTime.Now - lastReceived > ConnectionTimeout)
            {
                Disconnect(BattlEyeDisconnectionType.ConnectionLost);
            }
            else
            {
                // The empty command still takes a sequence number like any other.
                SendCommand("");
            }
        }
    }
}
