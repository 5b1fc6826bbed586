// Stand-in for TS3QueryLib, a TeamSpeak 3 ServerQuery client that no package registry serves:
// only the members the program calls, speaking ServerQuery over TCP (one command a line, each
// answer closed by "error id=N msg=TEXT", values escaped).
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace TS3QueryLib.Core
{
    public class SyncTcpDispatcher : IDisposable
    {
        private readonly TcpClient client;
        private readonly StreamReader reader;
        private readonly StreamWriter writer;

        public SyncTcpDispatcher(string host, ushort port)
        {
            client = new TcpClient(host, port);
            client.ReceiveTimeout = 10000;
            NetworkStream stream = client.GetStream();
            reader = new StreamReader(stream, new UTF8Encoding(false));
            writer = new StreamWriter(stream, new UTF8Encoding(false));
            writer.NewLine = "\n";
            // The greeting: "TS3" and a welcome line.
            reader.ReadLine();
            reader.ReadLine();
        }

        /// <summary>
        /// Sends one command line and returns its data line (or "") and its closing error line.
        /// </summary>
        public CommandHandling.SimpleResponse Dispatch(string command)
        {
            writer.WriteLine(command);
            writer.Flush();
            StringBuilder data = new StringBuilder();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim('\r');
                if (line.StartsWith("error "))
                {
                    return new CommandHandling.SimpleResponse(data.ToString(), line);
                }
                if (line.Length > 0)
                {
                    data.Append(line);
                }
            }
            throw new IOException("The query connection was closed.");
        }

        public void Dispose()
        {
            client.Close();
        }
    }

    /// <summary>
    /// The program's test button uses this name; the commands are answered in turn all the same.
    /// </summary>
    public class AsyncTcpDispatcher : SyncTcpDispatcher
    {
        public AsyncTcpDispatcher(string host, ushort port) : base(host, port)
        {
        }
    }
}

namespace TS3QueryLib.Core.CommandHandling
{
    public enum MessageTarget
    {
        Client = 1,
        Channel = 2,
        Server = 3
    }

    public class SimpleResponse
    {
        public SimpleResponse(string responseText, string errorLine)
        {
            ResponseText = responseText;
            foreach (string pair in errorLine.Split(' '))
            {
                if (pair.StartsWith("id="))
                {
                    ErrorId = uint.Parse(pair.Substring(3));
                }
                else if (pair.StartsWith("msg="))
                {
                    ErrorMessage = Escaping.Unescape(pair.Substring(4));
                }
            }
        }

        public string ResponseText { get; private set; }
        public uint ErrorId { get; private set; }
        public string ErrorMessage { get; private set; }

        public bool IsErroneous
        {
            get { return ErrorId != 0; }
        }
    }

    public static class Escaping
    {
        /// <summary>
        /// Only backslash, slash, space, pipe and newline are escaped here. ServerQuery also
        /// escapes tab, carriage return and the other control characters, so in this stub those go
        /// out raw.
        /// </summary>
        private static readonly string[,] pairs = { { "\\", "\\\\" }, { "/", "\\/" }, { " ", "\\s" }, { "|", "\\p" }, { "\n", "\\n" } };

        public static string Escape(string text)
        {
            for (int i = 0; i < pairs.GetLength(0); i++)
            {
                text = text.Replace(pairs[i, 0], pairs[i, 1]);
            }
            return text;
        }

        public static string Unescape(string text)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length)
                {
                    i++;
                    switch (text[i])
                    {
                        case 's': result.Append(' '); break;
                        case 'p': result.Append('|'); break;
                        case 'n': result.Append('\n'); break;
                        default: result.Append(text[i]); break;
                    }
                }
                else
                {
                    result.Append(text[i]);
                }
            }
            return result.ToString();
        }
    }
}

namespace TS3QueryLib.Core.Server
{
    using TS3QueryLib.Core.CommandHandling;

    public class QueryRunner : IDisposable
    {
        private readonly SyncTcpDispatcher dispatcher;

        public QueryRunner(SyncTcpDispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        public SimpleResponse Login(string username, string password)
        {
            return dispatcher.Dispatch(string.Format("login client_login_name={0} client_login_password={1}", Escaping.Escape(username), Escaping.Escape(password)));
        }

        public SimpleResponse SelectVirtualServerById(uint serverId)
        {
            return dispatcher.Dispatch("use sid=" + serverId);
        }

        public SimpleResponse GetClientIdsByUniqueId(string uniqueId)
        {
            return dispatcher.Dispatch("clientgetids cluid=" + Escaping.Escape(uniqueId));
        }

        public SimpleResponse SendTextMessage(MessageTarget target, uint targetId, string message)
        {
            return dispatcher.Dispatch(string.Format("sendtextmessage targetmode={0} target={1} msg={2}", (int)target, targetId, Escaping.Escape(message)));
        }

        public void Dispose()
        {
            dispatcher.Dispose();
        }
    }
}
