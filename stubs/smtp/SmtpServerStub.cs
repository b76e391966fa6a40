// SmtpServerStub: a stand-in SMTP server for the tests, not part of the library.
// netDumbster, the SMTP test server that NuGet serves, drops the connection under Mono on any
// message with an attachment (its parser reads Attachment.ContentId, which Mono leaves null).
// This one listens on a localhost port, answers the commands that System.Net.Mail.SmtpClient
// sends, and keeps each message it receives: the RCPT TO addresses and the data as sent. It does
// no authentication, TLS or delivery.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SilentImageUtilities.Stubs
{
    public class SmtpServerStub : IDisposable
    {
        /// <summary>
        /// One received message
        /// </summary>
        public class Message
        {
            public List<string> Recipients = new List<string>();
            public string Data;
        }

        private readonly TcpListener listener;
        private readonly List<Message> messages = new List<Message>();

        /// <summary>
        /// Starts listening on localhost at port
        /// </summary>
        public SmtpServerStub(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public Message[] Messages
        {
            get { lock (messages) { return messages.ToArray(); } }
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        Converse(client.GetStream());
                    }
                }
            }
            catch (SocketException)
            {
                // Dispose stopped the listener
            }
        }

        private void Converse(Stream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            writer.WriteLine("220 localhost");
            Message message = new Message();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string verb = line.Split(' ')[0].ToUpperInvariant();
                if (verb == "QUIT")
                {
                    writer.WriteLine("221 Bye");
                    return;
                }
                if (verb == "RCPT")
                {
                    message.Recipients.Add(line.Substring(line.IndexOf(':') + 1).Trim().Trim('<', '>'));
                }
                else if (verb == "DATA")
                {
                    writer.WriteLine("354 End data with <CRLF>.<CRLF>");
                    StringBuilder data = new StringBuilder();
                    while ((line = reader.ReadLine()) != null && line != ".")
                    {
                        // A line that starts with "." comes with a second one in front (RFC 5321, 4.5.2)
                        data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                    }
                    message.Data = data.ToString();
                    lock (messages)
                    {
                        messages.Add(message);
                    }
                    message = new Message();
                }
                writer.WriteLine("250 OK");
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
