/*
 * Sends e-mail over SMTP. The first SendEmail overload reads the sender, server, port, user name
 * and SSL flag from UserPrefs. When no password is passed it decrypts a stored one with
 * EncryptionAES, then hands everything to the second overload. The second overload builds a
 * MailMessage with recipients and file attachments, sets up an SmtpClient and sends. A missing
 * sender or server throws ArgumentException; any error while building or sending returns false and
 * sets errorText instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Net;

namespace SilentImageUtilities
{
    /// <summary>
    /// Send e-mail messages through an SMTP server
    /// </summary>
    public class Email
    {
        /// <summary>
        /// Constructor declaration for non static use
        /// </summary>
        public Email()
        {
        }

        /// <summary>
        /// Send an e-mail message
        /// </summary>
        /// <param name="emailTo"></param>
        /// <param name="emailSubject"></param>
        /// <param name="emailBody"></param>
        /// <param name="attachmentFilePaths"></param>
        /// <param name="password"></param>
        /// <param name="allowContinueWithoutPassword"></param>
        /// <param name="errorText"></param>
        /// <returns></returns>
        public bool SendEmail(string emailTo, string emailSubject, string emailBody, System.Collections.Generic.List<string> attachmentFilePaths, string password, bool allowContinueWithoutPassword, out string errorText)
        {
            // get the "from" email properties
            string EmailName = UserPrefs.GetInstance().Get("ReplyToEmailName", string.Empty);
            string EmailAddress = UserPrefs.GetInstance().Get("ReplyToEmailAddress", string.Empty);

            // get the server settings
            string server = UserPrefs.GetInstance().Get("SmtpServer", string.Empty);
            string userName = UserPrefs.GetInstance().Get("SmtpUserName", string.Empty);
            string port = UserPrefs.GetInstance().Get("SmtpPort", string.Empty);
            EncryptionAES aes = new EncryptionAES();
            try
            {
                // A password from the caller takes precedence; the stored encrypted value is
                // looked up only when the argument is null or empty.
                if (string.IsNullOrEmpty(password))
                {
                    password = aes.Decrypt(UserPrefs.GetInstance().Get("SmtpPassword", string.Empty));
                }
            }
            catch
            {
                // Any exception from decryption, such as a stored value that isn't valid Base64,
                // leaves the password empty, so the check below decides whether to go on.
                password = "";
            }
            if(string.IsNullOrEmpty(password) && !allowContinueWithoutPassword)
            {
                // Unlike the checks in the other overload this carries no message; callers pass
                // allowContinueWithoutPassword as true to go on with an empty password.
                throw new ArgumentException();
            }
            string useSSLString = UserPrefs.GetInstance().Get("SmtpUseSSL", string.Empty);
            bool useSSL = false;
            // Only the exact string "1" turns SSL on; any other value, including a missing
            // setting, leaves it off.
            if (useSSLString == "1")
            {
                useSSL = true;
            }

            return SendEmail(emailTo, emailSubject, emailBody, attachmentFilePaths, EmailName, EmailAddress, server, port, userName, password, useSSL, out errorText);
        }

        /// <summary>
        /// Send an email
        /// </summary>
        /// <param name="emailTo"></param>
        /// <param name="emailSubject"></param>
        /// <param name="emailBody"></param>
        /// <param name="attachmentFilePaths"></param>
        /// <param name="fromName"></param>
        /// <param name="fromAddress"></param>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="useSSL"></param>
        /// <param name="errorText"></param>
        /// <returns></returns>
        public bool SendEmail(string emailTo, string emailSubject, string emailBody, List<string> attachmentFilePaths, string fromName, string fromAddress, string server, string port, string userName, string password, bool useSSL, out string errorText)
        {
            errorText = string.Empty;
            // These two checks sit before the try block, so they reach the caller as exceptions
            // rather than as a false return with errorText.
            if (string.IsNullOrEmpty(fromAddress))
            {
                throw new ArgumentException("'From' Email address is not defined.");
            }
            if (string.IsNullOrEmpty(server))
            {
                throw new ArgumentException("Smtp Server is not defined.");
            }
            

            MailMessage mail = null;
            SmtpClient smtp = null;
            try
            {
                mail = new MailMessage();
                mail.From = new MailAddress(fromAddress, fromName);
                // Recipients are split on commas only, and each piece goes straight to To.Add; any
                // parse error there is caught below and reported as a false return.
                foreach (string emailToString in emailTo.Split(new char[]{','}))
                {
                    mail.To.Add(emailToString);
                }
                mail.Subject = emailSubject;
                mail.Body = emailBody;

                if (attachmentFilePaths != null && attachmentFilePaths.Count > 0)
                {
                    foreach(string file in attachmentFilePaths)
                    {
                        // Each Attachment is built from a file path, so a path that can't be
                        // opened throws and ends the send with false.
                        Attachment attachment = new Attachment(file);
                        mail.Attachments.Add(attachment);
                    }
                }
                smtp = new SmtpClient();
                smtp.Host = server;
                // An empty port leaves the client's default port in place, and so does a value
                // that fails to parse.
                if (!(string.IsNullOrEmpty(port)))
                {
                    int portInt = 25;
                    if (int.TryParse(port, out portInt))
                    {
                        smtp.Port = portInt;
                    }
                }
                smtp.EnableSsl = useSSL;
                

                // Credentials are set when either a user name or a password is present. With a
                // password but no user name, the sender address is the login: user name "" and
                // fromAddress "a@b" give login "a@b".
                if (!string.IsNullOrEmpty(userName) || !string.IsNullOrEmpty(password))
                {
                    string specificUser = "";
                    if (!string.IsNullOrEmpty(userName))
                    {
                        specificUser = userName;
                    }
                    else
                    {
                        specificUser = fromAddress;
                    }

                    smtp.Credentials = new NetworkCredential(specificUser, password);
                }

                smtp.Send(mail);
            }
            catch (Exception e)
            {
                // When an inner exception exists, its message is reported instead of the outer
                // one's.
                if (e.InnerException != null)
                {
                    errorText = e.InnerException.Message;
                }
                else
                {
                    errorText = e.Message;
                }
                return false;
            }
            finally
            {
                if (smtp != null)
                {
                    smtp.Dispose();
                }
                // Disposal runs after success and failure alike; the attachments are disposed
                // before the message itself.
                if (mail != null)
                {
                    // Close the attachment files (Mono's MailMessage.Dispose leaves them open)
                    mail.Attachments.Dispose();
                    mail.Dispose();
                }
            }

            return true;
        }
    }
}
