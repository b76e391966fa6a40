/*
 * Sends mail with Email.SendEmail to an SmtpServerStub on localhost, checks what the server
 * received, and round-trips text and bytes through EncryptionAES. The sending test uses the short
 * SendEmail overload, which is expected to take sender and server from the stored settings. For
 * that reason it reads the port from the SmtpPort appSetting. The failure test gets a closed port
 * by binding port 0, reading the port the OS chose, and stopping the listener. After sending, both
 * tests rewrite the attachment to check that SendEmail has let go of the file.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SilentImageUtilities;
using SilentImageUtilities.Stubs;
using Xunit;

namespace SilentImageUtilities.Tests
{
    public class EmailTests
    {
        [Fact]
        public void SendsOneMessageToEachAddressWithTheStoredSettings()
        {
            string attachment = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(attachment, "camera log");
            try
            {
                // The server has to listen on the port Email is expected to use, so it reads the
                // same SmtpPort setting. int.Parse throws if the key is missing.
                using (SmtpServerStub server = new SmtpServerStub(int.Parse(ConfigurationManager.AppSettings["SmtpPort"])))
                {
                    string errorText;
                    bool sent = new Email().SendEmail("a@example.com,b@example.com", "Buck photos", "See the attachment.",
                        new List<string> { attachment }, null, false, out errorText);

                    Assert.True(sent, errorText);
                    // Exactly one message is expected, carrying both addresses as its RCPT TO
                    // recipients.
                    SmtpServerStub.Message message = Assert.Single(server.Messages);
                    Assert.Equal(new[] { "a@example.com", "b@example.com" }, message.Recipients);
                    Assert.Contains("Subject: Buck photos\r\n", message.Data);
                    Assert.Contains("From: \"Trail Camera\" <camera@example.com>\r\n", message.Data);
                    // The body is expected after a blank line, and the attachment's content in
                    // Base64 ("camera log" taken as ASCII bytes).
                    Assert.Contains("\r\n\r\nSee the attachment.\r\n", message.Data);
                    Assert.Contains("filename=" + Path.GetFileName(attachment), message.Data);
                    Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("camera log")), message.Data);
                    // This write throws if the attachment is still held open without write
                    // sharing.
                    File.WriteAllText(attachment, "the attachment is closed");
                }
            }
            finally
            {
                File.Delete(attachment);
            }
        }

        [Fact]
        public void RefusesAMissingSenderOrServerAndReportsAFailedConnection()
        {
            Email email = new Email();
            string errorText;
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the OS choose a free port. Once the listener stops, nothing is left
            // listening on it, so the connection at 515 fails.
            string closedPort = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();

            // An empty sender address, and then an empty server, are each expected to throw
            // ArgumentException instead of returning false.
            Assert.Throws<ArgumentException>(() => email.SendEmail("a@example.com", "s", "b", null, "n", "", "localhost", closedPort, "", "", false, out errorText));
            Assert.Throws<ArgumentException>(() => email.SendEmail("a@example.com", "s", "b", null, "n", "f@example.com", "", closedPort, "", "", false, out errorText));
            string attachment = Path.GetTempFileName();
            // A failed connection is expected to give false plus a non-empty errorText, not an
            // exception.
            Assert.False(email.SendEmail("a@example.com", "s", "b", new List<string> { attachment }, "n", "f@example.com", "localhost", closedPort, "", "", false, out errorText));
            Assert.NotEqual("", errorText);
            File.WriteAllText(attachment, "the attachment is closed");
            File.Delete(attachment);
        }

        [Fact]
        public void DecryptReadsBackWhatEncryptWrote()
        {
            EncryptionAES aes = new EncryptionAES();
            byte[] bytes = { 0, 1, 2, 250, 255 };

            // The ä and the bytes 250 and 255 both have to come back unchanged, so Encrypt and
            // Decrypt must keep more than ASCII.
            Assert.Equal("smtp pässword", aes.Decrypt(aes.Encrypt("smtp pässword")));
            Assert.Equal(bytes, aes.Decrypt(aes.Encrypt(bytes)));
        }
    }
}
