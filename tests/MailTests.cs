/*
 * Runs the mail modules end to end against an in-process SMTP server on the loopback address. Each
 * test writes a services.xml into a fresh MODULE_ROOT that points the Mail service at that server,
 * drives modules with HostRun.Run script commands, and then checks both the output lines and the
 * messages the server captured. Run takes no root argument, so every test writes the services file
 * first, through Smtp or Services, and only then calls Run. The last test skips the server to
 * check the failure path.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using netDumbster.smtp;
using Xunit;

namespace Tests
{
    public class MailTests
    {
        /// <summary>Starts an SMTP server on 127.0.0.1 and points the first service of a fresh MODULE_ROOT at it.</summary>
        static SimpleSmtpServer Smtp(out string root)
        {
            // A random port avoids clashing with a fixed one; the port actually chosen is read
            // back on the next line to build the host:port string.
            SimpleSmtpServer server = Configuration.Configure().WithAddress(IPAddress.Loopback).WithRandomPort().Build();
            root = Services("127.0.0.1:" + server.Configuration.Port);
            return server;
        }

        /// <summary>A fresh MODULE_ROOT whose \NVRAM\services.xml (as 001 writes it) names the server.</summary>
        static string Services(string server)
        {
            string root = HostRun.NewRoot();
            Directory.CreateDirectory(Path.Combine(root, "NVRAM"));
            // One service named Mail with empty credentials; its email attribute is the sender
            // address that the first test expects as From.
            File.WriteAllText(Path.Combine(root, "NVRAM", "services.xml"), "<?xml version=\"1.0\"?>\r\n<services>\r\n"
                + "\t<service name=\"Mail\" username=\"\" password=\"\" server=\"" + server + "\" email=\"controller@site.test\"/>\r\n</services>");
            return root;
        }

        /// <summary>
        /// Returns the body of the one MIME part whose headers contain "name=" plus the file name.
        /// Single throws when no part or several parts match, so a missing or duplicated attachment
        /// also fails the test.
        /// </summary>
        static string Attached(SmtpMessage m, string name)
        {
            return m.MessageParts.Single(p => p.HeaderData.Contains("name=" + name)).BodyData;
        }

        [Fact]
        public void TestMailSendsTheParametersAndPulsesSuccess()
        {
            string root;
            using (SimpleSmtpServer smtp = Smtp(out root))
            {
                // The module is created and its SUBJECT and BODY parameters are set before start;
                // the recipient is sent and the button pushed after it.
                string[] o = HostRun.Run("clock 2026-03-02 08:00:00", "create SENDTESTMAIL_MAIL_STATIC_V1_0 t", "set t.SUBJECT Test mail", "set t.BODY It works",
                    "start", "send t.TEST_SENDTO ops@site.test", "push t.SENDTEST");
                // Exactly three lines means success shows as a pulse that rises and falls, after
                // the status text, and that nothing else is printed.
                Assert.Equal(new[] { "t.ERROR_MSG = msg sent", "t.EMAIL_TEST_SUCCESS_MSG = 1", "t.EMAIL_TEST_SUCCESS_MSG = 0" }, o);
                SmtpMessage m = smtp.ReceivedEmail.Single();
                Assert.Equal("controller@site.test", m.FromAddress.Address);
                Assert.Equal("ops@site.test", m.ToAddresses.Single().Address);
                Assert.Equal("Test mail", m.Subject);
                Assert.Contains("It works", m.MessageParts[0].BodyData);
            }
        }

        [Fact]
        public void MailSenderSplitsAListIntoToAndCcAndAttachesTheFile()
        {
            string root;
            using (SimpleSmtpServer smtp = Smtp(out root))
            {
                File.WriteAllText(Path.Combine(root, "NVRAM", "log.csv"), "a;1\r\nb;2\r\n");
                // The semicolon list goes to SENDCC. The assertions below show its first address
                // becomes To and the rest become Cc. ATTACHMENTTRUE is pushed before SEND, and the
                // attachment path is written with backslashes from the root, as \NVRAM\log.csv.
                string[] o = HostRun.Run("create SENDMAIL_MAIL_STATIC_V1_0 s", "start", "send s.SENDCC ops@site.test;boss@site.test;it@site.test",
                    "send s.SUBJECT Report", "send s.BODY See attached", "send s.ATTACHMENT \\NVRAM\\log.csv", "push s.ATTACHMENTTRUE", "push s.SEND");
                Assert.Equal(new[] { "s.ERROR_MSG = msg sent" }, o);
                SmtpMessage m = smtp.ReceivedEmail.Single();
                Assert.Equal(new[] { "ops@site.test" }, m.ToAddresses.Select(a => a.Address));
                Assert.Equal(new[] { "boss@site.test", "it@site.test" }, m.CcAddresses.Select(a => a.Address));
                Assert.Equal("Report", m.Subject);
                Assert.Equal("a;1\r\nb;2\r\n", Attached(m, "log.csv"));
            }
        }

        [Fact]
        public void ComposerFillsFromARequestEditsThroughTheKeyboardAndSendsWithAndWithoutAFile()
        {
            string root;
            using (SimpleSmtpServer smtp = Smtp(out root))
            {
                File.WriteAllText(Path.Combine(root, "NVRAM", "preset.txt"), "scene 1");
                // Longer than the keyboard's old 64 and 128 character buffers.
                string subject = "Hi " + new string('i', 130);
                // A bus request has the form @MAIL:list:SUBJECT:text:BODY:text:ATTACH:path: and
                // fills the four fields and shows the page. The subject edit sends <40-Edit Email
                // Subject-current> to the keyboard, and the keyboard's <40-text> reply replaces
                // the subject. The second request has an empty ATTACH field, so it is sent without
                // a file. The third is cancelled, which hides the page and sends nothing.
                string[] o = HostRun.Run("clock 2026-03-02 08:00:00", "create CUSTOM_EMAIL_DRIVER_V01 m", "start",
                    "send m.EMAIL_BUS_IN$ @MAIL:ops@site.test;boss@site.test:SUBJECT:" + subject + ":BODY:Hello:ATTACH:\\NVRAM\\preset.txt:",
                    "push m.EMAIL_SUBJECT_EDIT_BTN", "send m.KEYBOARD_BUS_IN$ <40-" + subject + " - new>", "pulse m.SENDBTNPRESS",
                    "send m.EMAIL_BUS_IN$ @MAIL:x@site.test:SUBJECT:a:BODY:b:ATTACH::", "pulse m.SENDBTNPRESS",
                    "send m.EMAIL_BUS_IN$ @MAIL:y@site.test:SUBJECT:c:BODY:d:ATTACH::", "push m.CANCELBTNPRESS");
                Assert.Equal(new[] {
                    "m.EMAIL_LIST$ = ops@site.test;boss@site.test", "m.EMAIL_SUBJECT$ = " + subject, "m.EMAIL_BODY$ = Hello",
                    "m.EMAIL_ATTACH$ = \\NVRAM\\preset.txt", "m.SENDBTN_EN = 1", "m.EMAIL_PAGE_SHOW = 1",
                    "m.KEYBOARD_BUS_OUT$ = <40-Edit Email Subject-" + subject + ">",
                    "m.EMAIL_LIST$ = ops@site.test;boss@site.test", "m.EMAIL_SUBJECT$ = " + subject + " - new", "m.EMAIL_BODY$ = Hello",
                    "m.EMAIL_ATTACH$ = \\NVRAM\\preset.txt",
                    "m.EMAIL_STATUS_STRING$ = ", "m.EMAILSENDING_SHOW = 1", "m.EMAIL_STATUS_STRING$ = Email Sent Succesfully!",
                    "m.EMAILSENDING_SHOW = 0", "m.EMAIL_PAGE_SHOW = 0",
                    "m.EMAIL_LIST$ = x@site.test", "m.EMAIL_SUBJECT$ = a", "m.EMAIL_BODY$ = b", "m.EMAIL_ATTACH$ = ", "m.EMAIL_PAGE_SHOW = 1",
                    "m.EMAIL_STATUS_STRING$ = ", "m.EMAILSENDING_SHOW = 1", "m.EMAIL_STATUS_STRING$ = Email Sent Succesfully!",
                    "m.EMAILSENDING_SHOW = 0", "m.EMAIL_PAGE_SHOW = 0",
                    "m.EMAIL_LIST$ = y@site.test", "m.EMAIL_SUBJECT$ = c", "m.EMAIL_BODY$ = d", "m.EMAIL_ATTACH$ = ", "m.EMAIL_PAGE_SHOW = 1",
                    "m.EMAIL_PAGE_SHOW = 0" }, o);
                // Delivery order is not asserted, so subjects are sorted by length, longest first.
                // The edited subject is 3 + 130 + 6 = 139 characters against 1 for "a".
                Assert.Equal(new[] { subject + " - new", "a" }, smtp.ReceivedEmail.Select(r => r.Subject).OrderByDescending(t => t.Length));
                // The composer splits the list like the sender does: the first address goes to To
                // and the second to Cc.
                SmtpMessage m = smtp.ReceivedEmail.Single(r => r.Subject != "a");
                Assert.Equal("ops@site.test", m.ToAddresses.Single().Address);
                Assert.Equal("boss@site.test", m.CcAddresses.Single().Address);
                Assert.Equal("scene 1", Attached(m, "preset.txt"));
                Assert.Equal("x@site.test", smtp.ReceivedEmail.Single(r => r.Subject == "a").ToAddresses.Single().Address);
            }
        }

        [Fact]
        public void LastMonthsLogIsMailedAsAnAttachmentBy018And029()
        {
            string root;
            using (SimpleSmtpServer smtp = Smtp(out root))
            {
                // A fault line is logged, then the clock moves into the next month. From the base
                // name, the monthly module builds the previous month's file name,
                // Faults_2_2026.csv, as asserted below. The other module is given that full name
                // directly. Both modules are wired into one sender, whose ATTACHMENTTRUE is pushed
                // before either send.
                string[] o = HostRun.Run("clock 2026-02-27 10:00:00", "create LOG_TO_FILE log", "create EMAIL_MONTHLY_LOGFILE mon",
                    "create EMAIL_LOGFILE any", "create SENDMAIL_MAIL_STATIC_V1_0 mail",
                    "wire mon.EMAIL_TO mail.SENDCC", "wire mon.EMAIL_SUBJECT mail.SUBJECT", "wire mon.EMAIL_BODY mail.BODY",
                    "wire mon.EMAIL_ATTACHMENT mail.ATTACHMENT", "wire mon.EMAIL_LOG mail.SEND",
                    "wire any.EMAIL_TO mail.SENDCC", "wire any.EMAIL_SUBJECT mail.SUBJECT", "wire any.EMAIL_BODY mail.BODY",
                    "wire any.EMAIL_ATTACHMENT mail.ATTACHMENT", "wire any.EMAIL_LOG mail.SEND", "start",
                    "send log.LOG_FILENAME \\NVRAM\\Faults", "send log.LOG_HEADER Time,Fault\\r\\n", "send log.ERROR_IN$ 10:00,Lamp 3\\r\\n",
                    "clock 2026-03-01 06:00:00", "push mail.ATTACHMENTTRUE",
                    "send mon.LOG_FILENAME \\NVRAM\\Faults", "send mon.LOG_EMAIL_RECIPIENT ops@site.test", "send mon.EMAIL_SUBJECT_IN Faults",
                    "send mon.EMAIL_BODY_IN Last month", "push mon.SENDLOGNOW",
                    "send any.LOG_FILENAME \\NVRAM\\Faults_2_2026.csv", "send any.LOG_EMAIL_RECIPIENT boss@site.test", "push any.SENDLOGNOW");
                // Two status lines show that each of the two requests reached the shared sender
                // separately.
                Assert.Equal(2, o.Count(l => l == "mail.ERROR_MSG = msg sent"));
                Assert.Contains("mon.EMAIL_ATTACHMENT = \\NVRAM\\Faults_2_2026.csv", o);
                Assert.Equal(new[] { "boss@site.test", "ops@site.test" }, smtp.ReceivedEmail.Select(m => m.ToAddresses.Single().Address).OrderBy(a => a));
                // Both attachments hold a "sep=," line, the header and the entry. The \r\n written
                // in the send commands arrives as real CRLF pairs.
                Assert.All(smtp.ReceivedEmail, m => Assert.Equal("sep=,\r\nTime,Fault\r\n10:00,Lamp 3\r\n", Attached(m, "Faults_2_2026.csv")));
            }
        }

        [Fact]
        public void LightingPresetMailGoesThroughTheComposerWithThePresetFile()
        {
            string root;
            using (SimpleSmtpServer smtp = Smtp(out root))
            {
                File.WriteAllText(Path.Combine(root, "NVRAM", "preset3.xml"), "<preset name=\"Evening\"/>");
                // An analog value of 3 makes the preset module send a request naming preset3.xml.
                // That request reaches the composer through the wire, and pushing SENDBTNPRESS
                // sends it.
                string[] o = HostRun.Run("clock 2026-03-02 08:00:00", "create TEST_30_NS ns", "create CUSTOM_EMAIL_DRIVER_V01 m",
                    "wire ns.EMAIL_REQUEST$ m.EMAIL_BUS_IN$", "start", "analog ns.PRESET_EMAIL_REQ 3", "push m.SENDBTNPRESS");
                Assert.Contains("m.EMAIL_STATUS_STRING$ = Email Sent Succesfully!", o);
                SmtpMessage m = smtp.ReceivedEmail.Single();
                Assert.Equal("presets@controller.example", m.ToAddresses.Single().Address);
                // The subject is compared after TrimEnd, so trailing spaces in the composed
                // subject don't fail the test.
                Assert.Equal("SYNETOR File Preset 3", m.Subject.TrimEnd());
                Assert.Equal("<preset name=\"Evening\"/>", Attached(m, "preset3.xml"));
            }
        }

        [Fact]
        public void AnUnreachableServerGivesTheFailPulseAndTheFailureText()
        {
            // No SMTP server is started; the service points at a port from HostRun.FreePort, so
            // both sends fail.
            Services("127.0.0.1:" + HostRun.FreePort());
            string[] o = HostRun.Run("clock 2026-03-02 08:00:00", "create SENDTESTMAIL_MAIL_STATIC_V1_0 t", "create SENDMAIL_MAIL_STATIC_V1_0 s", "start",
                "send t.TEST_SENDTO ops@site.test", "push t.SENDTEST", "send s.SENDCC ops@site.test", "push s.SEND");
            // Only the start of the failure text is checked, because the rest of the message can
            // vary.
            Assert.StartsWith("t.ERROR_MSG = Failure sending mail.", o[0]);
            Assert.Equal(new[] { "t.EMAIL_TEST_FAIL_MSG = 1", "t.EMAIL_TEST_FAIL_MSG = 0" }, o.Skip(1).Take(2));
            Assert.StartsWith("s.ERROR_MSG = Failure sending mail.", o[3]);
            // Four lines in total: the test module prints its text plus a fail pulse, while the
            // sender prints only its failure text.
            Assert.Equal(4, o.Length);
        }
    }
}
