using System;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;
using Crestron.SimplSharp.CrestronIO;

namespace email
{
    /// <summary>
    /// The mail the modules send: they fill the static fields, call SendEMail and read errmsg.
    /// The server, login and sender come from the first service in \NVRAM\services.xml, the file
    /// the services page (001) writes.
    /// </summary>
    public class LC_Mail
    {
        public static string sendTo = "";
        public static string sendCC = "";
        public static string subject = "";
        public static string body = "";
        /// <summary>A controller path, sent when attachmentnum is 1.</summary>
        public static string attachment = "";
        public static ushort attachmentnum = 0;
        /// <summary>"msg sent" on success, else the failure's message.</summary>
        public static string errmsg = "";

        const string ServicesFile = "\\NVRAM\\services.xml";

        /// <summary>Sends the mail over SMTP and waits for the server's answer.</summary>
        public static void SendEMail()
        {
            try
            {
                string service;
                using (StreamReader file = new StreamReader(new FileStream(ServicesFile, FileMode.Open)))
                    service = Regex.Match(file.ReadToEnd(), "<service\\s[^>]*/>").Value;
                string server = Attribute(service, "server"), username = Attribute(service, "username");
                int colon = server.LastIndexOf(':');
                using (SmtpClient client = colon < 0 ? new SmtpClient(server) : new SmtpClient(server.Substring(0, colon), int.Parse(server.Substring(colon + 1))))
                // Addresses in a list are split at ';' (as the modules join them) as well as ','.
                using (MailMessage msg = new MailMessage(Attribute(service, "email"), sendTo.Replace(';', ','), subject, body))
                {
                    if (username.Length > 0) client.Credentials = new NetworkCredential(username, Attribute(service, "password"));
                    if (sendCC.Length > 0) msg.CC.Add(sendCC.Replace(';', ','));
                    if (attachmentnum == 1)
                        msg.Attachments.Add(new Attachment(new FileStream(attachment, FileMode.Open), System.IO.Path.GetFileName(attachment.Replace('\\', '/'))));
                    client.Send(msg);
                }
                errmsg = "msg sent";
            }
            catch (Exception e)
            {
                errmsg = e.InnerException != null ? e.Message + " " + e.InnerException.Message : e.Message;
            }
        }

        /// <summary>The value of name="..." in a service element, or "".</summary>
        static string Attribute(string service, string name)
        {
            return Regex.Match(service, "\\s" + name + "=\"([^\"]*)\"").Groups[1].Value;
        }
    }
}
