/*
 * Runs a minimal SMTP server for tests on a loopback port chosen by the system. It serves clients
 * one at a time on a background thread. Each message is kept as its RCPT lines followed by its
 * data lines and added to Messages under a lock on that list.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Monitor.Tests
{
    /// <summary>An SMTP listener on loopback that keeps the messages it is sent.</summary>
    internal class SmtpSink
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Port reads back once Start has run.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly List<string> Messages = new List<string>();

        public SmtpSink()
        {
            listener.Start();
            Thread thread = new Thread(Serve);
            // A background thread, so the endless accept loop does not keep the test process
            // alive.
            thread.IsBackground = true;
            thread.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        private void Serve()
        {
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    StreamReader reader = new StreamReader(client.GetStream());
                    StreamWriter writer = new StreamWriter(client.GetStream());
                    writer.AutoFlush = true;
                    writer.Write("220 sink\r\n");
                    string message = "";
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.StartsWith("RCPT")) message += line + "\n";
                        if (line == "DATA")
                        {
                            writer.Write("354 go on\r\n");
                            while ((line = reader.ReadLine()) != ".") message += line + "\n";
                            lock (Messages) Messages.Add(message);
                            message = "";
                        }
                        // Other commands get 250, including the end of DATA, when the line holds
                        // the dot; QUIT gets 221 and ends the session.
                        writer.Write(line.StartsWith("QUIT") ? "221 bye\r\n" : "250 ok\r\n");
                        if (line.StartsWith("QUIT")) break;
                    }
                }
            }
        }
    }
}
