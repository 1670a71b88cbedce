/*
 * Drives the modules that keep files through HostRun. Each test makes a new root, seeds or writes
 * a file under its NVRAM folder, and runs a script of create, set, start, pulse, analog, send and
 * clock lines. It then checks the output lines that come back and the file left on disk. Signals
 * appear as name = value lines and module messages as free text, so the assertions match whole
 * lines, count them, or pick the first or last line with a given prefix. Nvram reads the saved
 * file back, so the disk checks see what the module stored, not what it printed.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The modules that keep files (001, 009, 022, 024, through 033's helpers).</summary>
    public class FileModulesTests
    {
        /// <summary>
        /// Reads a file in the NVRAM folder under the given root as one string. The expected texts
        /// include every CR LF pair and tab, so any change in the module's line endings or
        /// indentation fails the comparison.
        /// </summary>
        static string Nvram(string root, string file) { return File.ReadAllText(Path.Combine(root, "NVRAM", file)); }

        /// <summary>
        /// Of the three SAVE presses, only one writes, so a save with nothing changed must not
        /// touch the file. The 159 is the length of the expected file: 23 for the XML declaration
        /// line with its CR LF, 12 for the opening tag line, 113 for the tab-indented service line
        /// with its CR LF, and 11 for the closing tag.
        /// </summary>
        [Fact]
        public void ServicesAdminShowsTheSeedEditsAFieldAndSavesOnlyAChange()
        {
            string root = HostRun.NewRoot();
            HostRun.Seed(root, "001_UserModuleSERVICESADMINGUIV10", "services.xml");
            // The number before the dash in the keyboard text matches the one in the module's
            // prompt checked below. The text after the dash replaces the server of the selected
            // service.
            string[] o = HostRun.Run("create SERVICES_ADMIN_GUI_V1_0 s", "start", "pulse s.INIT", "pulse s.SAVE",
                "analog s.SERVICE_EDITSERVER_REQ 1", "send s.KEYBOARD_BUS_IN$ <35-mail.example.org>", "pulse s.SAVE", "pulse s.SAVE");
            Assert.Contains("s.EDIT_USERNAME_STR$[1] = alerts", o);
            Assert.Contains("s.SERVICES_TOTAL_ANA = 1", o);
            // Selecting service 1 for editing sends the current server as the keyboard prompt
            // before any new text arrives.
            Assert.Contains("s.KEYBOARD_BUS_OUT$ = <35-Edit Server-smtp.example.com>", o);
            Assert.Contains("s.EDIT_SERVER_STR$[1] = mail.example.org", o);
            Assert.Single(o, l => l.EndsWith("wrote 159 bytes"));
            Assert.Equal("<?xml version=\"1.0\"?>\r\n<services>\r\n\t<service name=\"Mail\" username=\"alerts\" password=\"secret\" " +
                "server=\"mail.example.org\" email=\"admin@example.com\"/>\r\n</services>", Nvram(root, "services.xml"));
        }

        /// <summary>
        /// Walks the login flow. Slot 5 with no digits and slot 1 with a wrong digit are both
        /// refused. Digits 1 8 1 1 on slot 0 match the SUPER_ADMIN_PIN set before start, and 2 4 6
        /// 8 on slot 1 logs in the seeded user. Role, notification and name edits follow, LOGOUT
        /// saves, and the last INIT reloads the file, so the later outputs reflect what was
        /// written.
        /// </summary>
        [Fact]
        public void UserLoginChecksThePinEditsTheUserAndSavesOnLogout()
        {
            string root = HostRun.NewRoot();
            HostRun.Seed(root, "009_UserModuleUSERLOGINMODULEV06", "users.xml");
            string[] o = HostRun.Run("create USER_LOGIN_MODULE_V06 u", "set u.SUPER_ADMIN_PIN 1811", "start", "pulse u.INIT", "analog u.USER_SELECT_REQ 5", "pulse u.PIN_ACCEPT_BUT",
                "analog u.USER_SELECT_REQ 1", "pulse u.DIGIT_IN[1]", "pulse u.PIN_ACCEPT_BUT",
                "analog u.USER_SELECT_REQ 0", "pulse u.DIGIT_IN[1]", "pulse u.DIGIT_IN[8]", "pulse u.DIGIT_IN[1]", "pulse u.DIGIT_IN[1]", "pulse u.PIN_ACCEPT_BUT",
                "analog u.USER_SELECT_REQ 1", "pulse u.DIGIT_IN[2]", "pulse u.DIGIT_IN[4]", "pulse u.DIGIT_IN[6]", "pulse u.DIGIT_IN[8]", "pulse u.PIN_ACCEPT_BUT",
                "analog u.ROLE_TOGGLE_ANA[1] 2", "analog u.NOTIFICATION_TOGGLE_ANA[1] 1",
                "analog u.USER_EDITNAME_REQ 1", "send u.KEYBOARD_BUS_IN$ <32-Al>", "pulse u.LOGOUT", "pulse u.INIT");
            Assert.Contains("u.NOTIFICATIONEMAIL$[1] = alex@example.com", o);
            // An unused slot with no digits typed is refused like a wrong PIN.
            Assert.Equal(2, o.Count(l => l == "u.ACCESS_REJECT_REQ = 1"));
            // Skipping the placeholder "--" makes the first real logged-in name the super-admin
            // one, which comes before the user's own login.
            Assert.Equal("u.LOGGEDIN_USER_OUT$ = Super Admin", o.First(l => l.StartsWith("u.LOGGEDIN_USER_OUT$ = ") && l != "u.LOGGEDIN_USER_OUT$ = --"));
            int login = Array.IndexOf(o, "u.LOGGEDIN_USER_OUT$ = Alexandra");
            // The three lines right after the name must come in this order, so reordering these
            // writes in the module fails the check.
            Assert.Equal(new[] { "u.LOGGEDIN_USER_ANA = 1", "u.LOGGEDIN_USER_START_PAGE_ANA = 1", "u.LOGGED_IN_REQ = 1" }, o.Skip(login + 1).Take(3));
            // Setting role toggle 2 on user 1 gives this ten-character roles string, the same one
            // found in the saved file.
            Assert.Contains("u.USER_ROLES_STR$[1] = 1110000000", o);
            Assert.Contains("u.KEYBOARD_BUS_OUT$ = <32-Edit User Name-Alexandra>", o);
            Assert.Contains("u.USER_TITLE_STR$[1] = Al", o);
            Assert.Contains("USER 1 STORED = Al", o);
            // After the reload, slot 1's notification address is empty, which agrees with the
            // saved notifications value of 00000 after the toggle was set.
            Assert.Equal("u.NOTIFICATIONEMAIL$[1] = ", o.Last(l => l.StartsWith("u.NOTIFICATIONEMAIL$[1]")));
            // The shorter file leaves nothing of the old one behind.
            Assert.Equal("<?xml version=\"1.0\"?>\r\n<users>\r\n\t<user name=\"Al\" pin=\"2468\" email=\"alex@example.com\" sms=\"+15550100\" " +
                "roles=\"1110000000\" notifications=\"00000\"/>\r\n</users>", Nvram(root, "users.xml"));
        }

        /// <summary>
        /// Opens the PIN, email and SMS editors in turn. Each one sends its current value as the
        /// prompt, and the text sent back replaces it. Typing 9 and 7 on slot 1 then proves the new
        /// PIN works, and LOGOUT writes all three new values.
        /// </summary>
        [Fact]
        public void UserLoginEditsPinEmailAndSmsOverTheKeyboardBus()
        {
            string root = HostRun.NewRoot();
            HostRun.Seed(root, "009_UserModuleUSERLOGINMODULEV06", "users.xml");
            string[] o = HostRun.Run("create USER_LOGIN_MODULE_V06 u", "start", "pulse u.INIT",
                "analog u.USER_EDITPIN_REQ 1", "send u.KEYBOARD_BUS_IN$ <32-97>",
                "analog u.USER_EDITEMAIL_REQ 1", "send u.KEYBOARD_BUS_IN$ <32-al@x.org>",
                "analog u.USER_EDITSMS_REQ 1", "send u.KEYBOARD_BUS_IN$ <32-+4799>",
                "analog u.USER_SELECT_REQ 1", "pulse u.DIGIT_IN[9]", "pulse u.DIGIT_IN[7]", "pulse u.PIN_ACCEPT_BUT", "pulse u.LOGOUT");
            // The three prompts must be the only keyboard outputs and must appear in request
            // order.
            Assert.Equal(new[] { "u.KEYBOARD_BUS_OUT$ = <32-Edit Access PIN-2468>", "u.KEYBOARD_BUS_OUT$ = <32-Edit User Email-alex@example.com>",
                "u.KEYBOARD_BUS_OUT$ = <32-Edit Access Sms-+15550100>" }, o.Where(l => l.StartsWith("u.KEYBOARD_BUS_OUT$")));
            Assert.Contains("u.LOGGEDIN_USER_OUT$ = Alexandra", o);
            Assert.Equal("u.NOTIFICATIONEMAIL$[1] = al@x.org", o.Last(l => l.StartsWith("u.NOTIFICATIONEMAIL$[1]")));
            Assert.Contains("<user name=\"Alexandra\" pin=\"97\" email=\"al@x.org\" sms=\"+4799\" ", Nvram(root, "users.xml"));
        }

        /// <summary>
        /// The seeded users.xml here has no XML declaration and two users, the second named Site
        /// Admin. Each notification slot joins with a semicolon the emails of users whose
        /// notifications string has a 1 at that position. Slot 1 gets only adm@x, from 11 against
        /// 01. Slot 2 gets ann@x and adm@x, since both have a 1 in the second place.
        /// </summary>
        [Fact]
        public void UserLoginGivesTheAdminEveryRoleAndJoinsTheNotificationAddresses()
        {
            string root = HostRun.NewRoot();
            Directory.CreateDirectory(Path.Combine(root, "NVRAM"));
            File.WriteAllText(Path.Combine(root, "NVRAM", "users.xml"), "<users>\r\n" +
                "<user name=\"Ann\" pin=\"1\" email=\"ann@x\" roles=\"0\" notifications=\"01\"/>\r\n" +
                "<user name=\"Site Admin\" pin=\"2\" email=\"adm@x\" roles=\"0\" notifications=\"11\"/>\r\n</users>");
            string[] o = HostRun.Run("create USER_LOGIN_MODULE_V06 u", "start", "pulse u.INIT", "analog u.ROLE_TOGGLE_ANA[2] 3", "pulse u.SAVE");
            // Only one roles line appears for user 2, all ten set, so the toggle leaves that
            // user's roles as they were.
            Assert.Equal(new[] { "u.USER_ROLES_STR$[2] = 1111111111" }, o.Where(l => l.StartsWith("u.USER_ROLES_STR$[2]")));
            Assert.Equal(new[] { "u.NOTIFICATIONEMAIL$[1] = adm@x", "u.NOTIFICATIONEMAIL$[2] = ann@x;adm@x" },
                o.Where(l => l.StartsWith("u.NOTIFICATIONEMAIL$[1]") || l.StartsWith("u.NOTIFICATIONEMAIL$[2]")));
            // No stored value changed, and SAVE produces no write.
            Assert.DoesNotContain(o, l => l.Contains("wrote"));
        }

        /// <summary>
        /// The file name takes the month and year from the simulated clock, so March and November
        /// give two files. Each new file starts with the sep=, line and the header, and the message
        /// about creating the template comes once per file, hence the count of 2. A record split
        /// across two sends, "lamp 4 fa" and then "iled", lands in the file as one line.
        /// </summary>
        [Fact]
        public void LogToFileAppendsEachRecordToTheMonthsFileWithAHeaderFirst()
        {
            string root = HostRun.NewRoot();
            // The script sends line breaks as backslash-r-backslash-n text, while the files
            // checked below hold real CR LF pairs.
            string[] o = HostRun.Run("create LOG_TO_FILE l", "send l.LOG_FILENAME \\NVRAM\\Errors", "send l.LOG_HEADER Time,Text\\r\\n", "start",
                "clock 2026-03-05 10:00:00", "send l.ERROR_IN$ 10:00,lamp 3 failed\\r\\n10:01,lamp 4 fa", "send l.ERROR_IN$ iled\\r\\n",
                "clock 2026-11-05 10:00:00", "send l.ERROR_IN$ 10:02,gateway lost\\r\\n");
            Assert.Equal(2, o.Count(l => l == "No File Found creating Log File Template "));
            // 20 is the length of "10:02,gateway lost" plus CR LF, the last record written.
            Assert.Contains("Error String written to file correctly.20 bytes ", o);
            Assert.Equal("sep=,\r\nTime,Text\r\n10:00,lamp 3 failed\r\n10:01,lamp 4 failed\r\n", Nvram(root, "Errors_3_2026.csv"));
            Assert.Equal("sep=,\r\nTime,Text\r\n10:02,gateway lost\r\n", Nvram(root, "Errors_11_2026.csv"));
        }

        /// <summary>
        /// Starts with one favourite in colors.xml and sets an RGBWW picker to #FF800040. GREEN_IN
        /// 16 then turns up as the pair 10, hex for 16, in the second place of HEX_OUT, and the
        /// typed blue of 300 is reported as 255. Adding a favourite writes colors.xml once, with
        /// the new colour in slot 2, and sending favourite 1 globally outputs its stored colour.
        /// </summary>
        [Fact]
        public void ColourPickerBuildsTheColourKeepsFavouritesAndRecents()
        {
            string root = HostRun.NewRoot();
            Directory.CreateDirectory(Path.Combine(root, "NVRAM"));
            File.WriteAllText(Path.Combine(root, "NVRAM", "colors.xml"), "<favorites><favorite color=\"#00FF000000\"/></favorites>");
            string[] o = HostRun.Run("create COLORPICKER_MODULE_V02_DALRONOR c", "start", "pulse c.INIT",
                "send c.PICKER_TYPE_REQ RGBWW", "send c.PICKER_REQ #FF800040", "analog c.GREEN_IN 16", "send c.BLUE_IN_$ 300",
                "pulse c.FAVORITE_SELECT_BUT[2]", "pulse c.ADD_FAV_OR_PRESET_BUT", "pulse c.PICKER_CLOSE_BUT", "pulse c.PICKER_CLOSE_BUT",
                "pulse c.FAVORITE_SEND_GLOBAL_BUT[1]", "send c.PICKER_REQ #FF800040", "pulse c.RECENT_SELECT_BUT[5]");
            Assert.Contains("c.FAVORITE_HEX_STR$[1] = #00FF000000", o);
            Assert.Contains("c.ENABLE_E2 = 1", o);
            Assert.Contains("c.E2_LABEL$ = Cool White", o);
            // 64 is hex 40, the last pair of the requested #FF800040.
            Assert.Contains("c.E1 = 64", o);
            Assert.Contains("c.PICKER_SHOW_EN = 1", o);
            Assert.Contains("c.HEX_OUT = #FF10004000", o);
            Assert.Contains("c.BLUE = 255", o);
            Assert.Contains("c.HEX_OUT = #FF10FF4000", o);
            Assert.Contains("c.FAVORITE_HEX_STR$[2] = #FF10FF4000", o);
            Assert.Single(o, l => l.Contains("colors.xml - wrote"));
            Assert.Contains("c.GLOBAL_COLOUR_OUT$ = #00FF000000", o);
            Assert.Contains("c.RECENT_HEX_STR$[2] = #FF10FF4000", o);
            // An empty recent slot leaves the colour as it is.
            Assert.Equal("c.HEX_OUT = #FF800040", o.Last(l => l.StartsWith("c.HEX_OUT")));
            // The file lists the seeded favourite first and then the new one. Its end shows that
            // at least the last slot is written with an empty color.
            string file = Nvram(root, "colors.xml");
            Assert.StartsWith("<?xml version=\"1.0\"?>\r\n<favorites>\r\n\t<favorite color=\"#00FF000000\"/>\r\n\t<favorite color=\"#FF10FF4000\"/>\r\n", file);
            Assert.EndsWith("\t<favorite color=\"\"/>\r\n</favorites>", file);

            // In a second session under RGBRESTRICT, setting a colour channel clears the white
            // channels, and setting a white channel clears every other channel. Green 200 turns
            // #FF80004020 into #FFC8000000, red 16 then changes only the first pair to 10, E1 50
            // gives #0000003200, and E2 60 gives #000000003C.
            o = HostRun.Run("create COLORPICKER_MODULE_V02_DALRONOR c", "start", "pulse c.INIT", "send c.PICKER_TYPE_REQ RGBWW",
                "send c.PICKER_REQ #FF80004020", "pulse c.RGBRESTRICT_BUT", "send c.GREEN_IN_$ 200", "send c.RED_IN_$ 16",
                "send c.E1_IN_$ 50", "send c.E2_IN_$ 60");
            Assert.Equal(new[] { "c.HEX_OUT = #FF80004020", "c.HEX_OUT = #FFC8000000", "c.HEX_OUT = #10C8000000", "c.HEX_OUT = #0000003200",
                "c.HEX_OUT = #000000003C" }, o.Where(l => l.StartsWith("c.HEX_OUT")));
        }
    }
}
