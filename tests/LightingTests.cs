/*
 * Runs the lighting front end against a circuits.json file, alone or next to the DALI modules, and
 * checks their output lines. Run and WriteSystem each make a new root and store it in the static
 * root field, which later file reads in the same test depend on. Run seeds the sample file and
 * prepends the creation of the ui front end. Tests that edit the file or call WriteSystem call
 * HostRun.Run themselves. After and Log narrow the output: After keeps what follows the last copy
 * of a marker line, and Log rebuilds DALI log records that may span several ERRORLOG$ sends.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The lighting engine (002) through its front end (017), and the DALI modules that read its tables.
    /// Each test starts its own session with circuits.json in place; 017's INIT rebuilds the shared tables.</summary>
    public class LightingTests
    {
        /// <summary>
        /// Static, so it holds the root of the most recent setup, whether made by Run, WriteSystem
        /// or a test directly. Tests read files through it after HostRun.Run returns.
        /// </summary>
        static string root;

        static string[] Run(params string[] lines)
        {
            root = HostRun.NewRoot();
            HostRun.Seed(root, "002_LCENGJson", "circuits.json", "LCEngine");
            return HostRun.Run(new[] { "create TEST_30_NS ui" }.Concat(lines).ToArray());
        }

        /// <summary>
        /// If the marker is absent, LastIndexOf returns -1 and Skip(0) keeps the whole output
        /// instead of failing.
        /// </summary>
        static string[] After(string[] o, string line) { return o.Skip(Array.LastIndexOf(o, line) + 1).ToArray(); }

        /// <summary>The records that 005 sent on ERRORLOG$, one an entry.</summary>
        static string[] Log(string[] o) { return string.Concat(o.Where(l => l.StartsWith("dali.ERRORLOG$ = ")).Select(l => l.Substring(17))).Split(new[] { "\\r\\n" }, StringSplitOptions.RemoveEmptyEntries); }

        /// <summary>Writes circuits.json with eight zones of eight circuits, any circuit past 64 going to zone 1;
        /// each zone is its own group, or all share the group Colour.</summary>
        static void WriteSystem(int circuits, bool groupByZone)
        {
            root = HostRun.NewRoot();
            // Circuit c goes to zone (c - 1) / 8 + 1, so circuits 1 to 8 are zone 1 and 9 to 16
            // are zone 2, while any c over 64 goes to zone 1. With 65 circuits, zone 1 holds nine.
            // Every circuit is an RGBWW DT6 with an empty DALI channel list, and a zone with no
            // circuits still gets an empty circuit array.
            string zones = string.Join(",", Enumerable.Range(1, 8).Select(z => "{ \"id\": \"" + z + "\", \"name\": \"Zone " + z + "\", \"circuit\": [" +
                string.Join(",", Enumerable.Range(1, circuits).Where(c => (c > 64 ? 1 : (c - 1) / 8 + 1) == z).Select(c => "{ \"id\": \"" + c + "\", \"name\": \"Circuit " + c +
                "\", \"friendlygrp\": \"" + (groupByZone ? "Zone " + z : "Colour") + "\", \"ballasttype\": \"DT6\", \"switched\": \"yes\", \"dimmable\": \"yes\", \"rgb\": \"yes\", " +
                "\"rgbtype\": \"RGBWW\", \"emergency\": \"no\", \"architectural\": \"no\", \"daliChannelInfo\": [] }")) + "] }"));
            Directory.CreateDirectory(Path.Combine(root, "NVRAM", "LCEngine"));
            // Only circuits.json is written into the new root, with nothing else seeded beside it.
            File.WriteAllText(Path.Combine(root, "NVRAM", "LCEngine", "circuits.json"), "{ \"zones\": { \"zone\": [" + zones + "] } }");
        }

        /// <summary>
        /// The first run checks the counts and notices INIT prints for the sample file. The second
        /// edits that file by text replacement, which depends on the sample's exact spacing and
        /// newlines. If a pattern is not found, the file stays as it was and the zone count of 3
        /// fails.
        /// </summary>
        [Fact]
        public void InitBuildsZonesCircuitsGroupsUniversesAndBallastsFromTheFile()
        {
            string[] o = Run("start", "pulse ui.INIT");
            Assert.Contains("Number of Circuits : 5", o);
            Assert.Contains("Number of Groups : 4", o);
            Assert.Contains("Number of Zones : 2", o);
            Assert.Contains("Group [0] :: Downlights (1 circuits)", o);
            Assert.Contains("Circuit 3 :: Office Downlights (id: 4)", o);
            Assert.Contains("Notice: Universe List :9.2", o);
            Assert.Contains("Notice: Adding Ballast : 6", o);
            // The visible-row count is the last line INIT outputs.
            Assert.Equal("ui.CIRCUITS_VISIBLE_ANA = 6", o.Last());
            // A circuit without a group name, circuits without an rgb flag and a zone without circuits are still built,
            // and the circuit without a group name takes a colour, a level and include presses as the others do.
            string json = File.ReadAllText(Path.Combine(root, "NVRAM", "LCEngine", "circuits.json"));
            File.WriteAllText(Path.Combine(root, "NVRAM", "LCEngine", "circuits.json"), json.Replace("\"friendlygrp\": \"Feature\", ", "").Replace("\"rgb\": \"no\", ", "")
                .Replace("] }\n        ]\n      }\n    ]", "] }\n        ]\n      },\n      { \"id\": \"4\", \"name\": \"Plant Room\" }\n    ]"));
            // The row presses come after a colour and a level on the circuit that lost its group
            // name, so an exception on that circuit would show up before grouping.
            o = HostRun.Run("create TEST_30_NS ui", "start", "pulse ui.INIT", "pulse ui.CIRCUIT_COLOR_BUT[2]", "send ui.COLOR_PICKER_IN$ #FF0000",
                "analog ui.CIRCUIT_LEVEL_USR[2] 30000", "pulse ui.CIRCUITS_GROUP_BUT", "pulse ui.CIRCUITS_INCLUDE_GROUP_BUT[5]", "pulse ui.CIRCUITS_INCLUDE_GROUP_BUT[5]");
            Assert.Contains("Number of Circuits : 5", o);
            Assert.Contains("Number of Groups : 4", o);
            Assert.Contains("Number of Zones : 3", o);
            Assert.DoesNotContain(o, l => l.StartsWith("Exception in"));
            // In the grouped list, including row 5 also writes 2 to row 4, and pressing row 5
            // again clears only row 5.
            Assert.Equal(new[] { "ui.CIRCUIT_INCLUDEDINGROUP_ANA[5] = 1", "ui.CIRCUIT_INCLUDEDINGROUP_ANA[4] = 2", "ui.CIRCUIT_INCLUDEDINGROUP_ANA[5] = 0" }, After(o, "ui.CIRCUITS_VISIBLE_ANA = 11").Where(l => l.StartsWith("ui.CIRCUIT_INCLUDEDINGROUP_ANA[")));
        }

        /// <summary>
        /// Toggles item 2 in the zones drop-down and item 4 in the type drop-down, closes, selects
        /// zone 2, then groups the list. Each step changes the visible count, giving 6, 4, 2, 4 and
        /// 7 in turn, and the two captions switch between All and Some.. as items are toggled.
        /// </summary>
        [Fact]
        public void DropDownsZoneButtonsAndGroupingFilterTheCircuitList()
        {
            string[] o = Run("start", "pulse ui.INIT", "pulse ui.DROPDOWN_ZONES_BUT", "pulse ui.DROPDOWN_TOGGLE_BUT[2]", "pulse ui.DROPDOWN_TYPE_BUT",
                "pulse ui.DROPDOWN_TOGGLE_BUT[4]", "pulse ui.DROPDOWN_CLOSE_BUT", "pulse ui.ZONE_SELECT_BUT[2]", "pulse ui.CIRCUITS_GROUP_BUT");
            Assert.Equal(new[] { "ui.DROPDOWN_ITEM_STR$[1] = Lobby", "ui.DROPDOWN_ITEM_STR$[2] = Office", "ui.DROPDOWN_ITEM_STR$[3] = Stairs" },
                o.Where(l => l.StartsWith("ui.DROPDOWN_ITEM_STR$")).Take(3));
            Assert.Contains("ui.DROPDOWN_ITEMS_ANA = 3", o);
            // Substring(26) removes the 26-character prefix "ui.CIRCUITS_VISIBLE_ANA = ", leaving
            // just the counts.
            Assert.Equal(new[] { "6", "4", "2", "4", "7" }, o.Where(l => l.StartsWith("ui.CIRCUITS_VISIBLE_ANA = ")).Select(l => l.Substring(26)));
            Assert.Equal(new[] { "All", "Some..", "Some..", "All" }, o.Where(l => l.StartsWith("ui.DROPDOWN_ZONES_STR$ = ")).Select(l => l.Substring(25)));
            Assert.Equal(new[] { "All", "All", "Some..", "Some.." }, o.Where(l => l.StartsWith("ui.DROPDOWN_TYPE_STR$ = ")).Select(l => l.Substring(24)));
            // Only output after the grouping LED turns on is kept here, so row 1 is a group header
            // with subtext and row 2 is a circuit.
            o = After(o, "ui.CIRCUITS_GROUP_LED = 1");
            Assert.Equal(new[] { "ui.CIRCUIT_NAME_STR$[1] = Downlights", "ui.CIRCUIT_SUBTEXT_STR$[1] = Group All", "ui.CIRCUIT_NAME_STR$[2] = Lobby Downlights" },
                o.Where(l => l.StartsWith("ui.CIRCUIT_NAME_STR$[1]") || l.StartsWith("ui.CIRCUIT_SUBTEXT_STR$[1]") || l.StartsWith("ui.CIRCUIT_NAME_STR$[2]")).Take(3));
            // The panel list stops at its 64 rows, plain and grouped; grouped, the last group header is the one left out.
            WriteSystem(65, true);
            o = HostRun.Run("create TEST_30_NS ui", "start", "pulse ui.INIT", "pulse ui.CIRCUITS_GROUP_BUT");
            Assert.Equal(new[] { "64", "64" }, o.Where(l => l.StartsWith("ui.CIRCUITS_VISIBLE_ANA = ")).Select(l => l.Substring(26)));
        }

        /// <summary>
        /// Checks both directions of a row: user input produces a request, and feedback updates the
        /// display. The values fit a factor of 257 between the 0 to 255 string and the 0 to 65535
        /// level. String 128 becomes level 32896, level 65535 shows as 255, and level 1000 shows as
        /// 3, which is 1000 / 257 rounded down.
        /// </summary>
        [Fact]
        public void RowsSendCircuitRequestsAndMirrorFeedback()
        {
            // After SETGLOBALCOLOUR_BUT, the next picker colour goes to GLOBAL_COLOUR_OUT$ rather
            // than to the circuit chosen earlier.
            string[] o = Run("start", "pulse ui.INIT", "analog ui.CIRCUIT_LEVEL_USR[1] 32768", "send ui.CIRCUIT_STRING_IN$[4] 128", "pulse ui.CIRCUIT_SWITCH_BUT[2]",
                "pulse ui.CIRCUIT_COLOR_BUT[5]", "send ui.COLOR_PICKER_IN$ #FF0000", "pulse ui.SETGLOBALCOLOUR_BUT", "send ui.COLOR_PICKER_IN$ #0000FF",
                "analog ui.CIRCUIT_LEVEL_FB[4] 65535", "analog ui.CIRCUIT_SWITCH_FB[2] 65535", "send ui.CIRCUIT_COLOR_FB$[5] #00FF00",
                "pulse ui.CIRCUITS_GROUP_BUT", "pulse ui.CIRCUITS_INCLUDE_GROUP_BUT[1]", "analog ui.CIRCUIT_LEVEL_USR[1] 1000");
            Assert.Equal(new[] { "ui.CIRCUIT_LEVEL_REQ[1] = 32768", "ui.CIRCUIT_LEVEL_REQ[4] = 32896", "ui.CIRCUIT_SWITCH_REQ[2] = 65535",
                "ui.COLOR_PICKER_TYPE$ = RGBW", "ui.COLOR_PICKER_REQ$ = #1000000000", "ui.CIRCUIT_RGB_REQ[5] = #FF0000",
                "ui.COLOR_PICKER_REQ$ = #5F0D4A", "ui.GLOBAL_COLOUR_OUT$ = #0000FF", "1143:Updating Circuit:(id: 4) and 3 index: 4 ",
                "ui.CIRCUIT_LEVEL_ANA[4] = 65535", "ui.CIRCUIT_STRING_OUT$[4] = 255", "1082:Updating Circuit:(id: 2) and 1 index: 2 ",
                "ui.CIRCUIT_SWITCH_ANA[2] = 65535", "ui.CIRCUIT_RGB_STR$[5] = #00FF00" }, After(o, "ui.CIRCUITS_VISIBLE_ANA = 6").Take(14));
            // In grouped mode with group 1 included, a level on row 1 is also requested for
            // circuit 4, while only row 1's display changes.
            Assert.Equal(new[] { "ui.CIRCUIT_LEVEL_REQ[1] = 1000", "ui.CIRCUIT_LEVEL_REQ[4] = 1000", "ui.CIRCUIT_LEVEL_ANA[1] = 1000", "ui.CIRCUIT_STRING_OUT$[1] = 3" },
                After(o, "Group Master  Index : 0 "));
            // Excluding a circuit in the plain list, after the list was grouped once, writes only the pressed row.
            o = Run("start", "pulse ui.INIT", "pulse ui.CIRCUITS_GROUP_BUT", "pulse ui.CIRCUITS_GROUP_BUT", "pulse ui.CIRCUITS_INCLUDE_GROUP_BUT[1]",
                "pulse ui.CIRCUITS_INCLUDE_GROUP_BUT[1]", "pulse ui.CIRCUITS_INCLUDE_GROUP_BUT[2]", "pulse ui.CIRCUITS_INCLUDE_GROUP_BUT[2]");
            // Substring(30) cuts the prefix up to the bracket, keeping the row index and value.
            Assert.Equal(new[] { "[1] = 1", "[1] = 0", "[2] = 1", "[2] = 0" },
                After(o, "ui.CIRCUITS_VISIBLE_ANA = 6").Where(l => l.StartsWith("ui.CIRCUIT_INCLUDEDINGROUP_ANA[")).Select(l => l.Substring(30)));
        }

        /// <summary>
        /// Saves preset 1 while circuit 4 is at 65535, renames it over the keyboard bus, drops
        /// circuit 4 to 1000, and saves slot 1 again. The second save moves the first file into
        /// ARCHIVE and writes the new levels. Recall then requests the stored 1000, restoring
        /// archive 1 requests the archived 65535, and the email request attaches preset1.xml.
        /// </summary>
        [Fact]
        public void PresetsAreRenamedSavedArchivedRecalledRestoredAndMailed()
        {
            string[] o = Run("start", "pulse ui.INIT", "analog ui.CIRCUIT_LEVEL_FB[4] 65535", "analog ui.PRESET_SAVE_REQ 1", "pulse ui.PRESET_RENAME_BUT",
                "send ui.KEYBOARD_BUS_IN$ <21-Evening>", "pulse ui.PRESET_CONFIRM_SAVE_BUT", "analog ui.CIRCUIT_LEVEL_FB[4] 1000", "analog ui.PRESET_SAVE_REQ 2",
                "analog ui.PRESET_SAVE_REQ 1", "pulse ui.PRESET_CONFIRM_SAVE_BUT", "analog ui.PRESET_RECALL_REQ 1", "pulse ui.RESTORE_ARCHIVE_BUT[1]", "analog ui.PRESET_EMAIL_REQ 1");
            // The marker is the display update from the first feedback, so these nine lines cover
            // the first save from selection to the named slot.
            Assert.Equal(new[] { "ui.PRESET_SAVE_FB = 1", "ui.PRESET_EDITNAME_STR$ = Scene 1", "ui.SAVE_ENABLE_EN = 1",
                "ui.KEYBOARD_BUS_OUT$ = <21-Edit Scene Name-Scene 1>", "ui.PRESET_EDITNAME_STR$ = Evening", "ui.PRESET_SAVING_STS = 1",
                "\\NVRAM\\preset1.xml - wrote 287 bytes", "ui.PRESET_ENABLE_EN[1] = 1", "ui.PRESET_NAME_STR$[1] = Evening" }, After(o, "ui.CIRCUIT_STRING_OUT$[4] = 255").Take(9));
            Assert.Contains("ui.CURRENT_PRESET_STR$ = Evening", o);
            Assert.Contains("\t<circuit id=\"4\" level=\"1000\"/>", File.ReadAllLines(Path.Combine(root, "NVRAM", "preset1.xml")));
            // Single fails if the archive holds none or more than one matching file. The rest of
            // the archive name is not fixed by the script, so the file is found by pattern.
            string archive = Directory.GetFiles(Path.Combine(root, "NVRAM", "ARCHIVE"), "preset1_*.xml").Single();
            Assert.Contains("\t<circuit id=\"4\" level=\"65535\"/>", File.ReadAllLines(archive));
            Assert.Contains("ui.FILE_NAMES[1] = \\NVRAM\\ARCHIVE\\" + Path.GetFileName(archive), o);
            Assert.Contains("ui.ARCHIVE_NAME[1] = Evening", o);
            Assert.Contains("ui.CIRCUIT_PRESET_LEVEL_REQ[4] = 1000", o);
            Assert.Contains("ui.CIRCUIT_PRESET_LEVEL_REQ[1] = 0", o);
            Assert.Contains("ui.CIRCUIT_LEVEL_REQ[4] = 65535", o);
            Assert.Contains("ui.CIRCUIT_RGB_REQ[5] = #1000000000", o);
            Assert.Equal("ui.EMAIL_REQUEST$ = @MAIL:presets@controller.example:SUBJECT:SYNETOR File Preset 1 :BODY: This email has been send to you " +
                "from the lighting control system at SYNETOR:ATTACH:\\NVRAM\\preset1.xml:", o.Last());
        }

        /// <summary>
        /// With 64 circuits at 65535, the preset file passes 4096 characters. The levels do not
        /// change between the two saves, so the archived copy must equal the new file in full.
        /// Recall must then request 65535 for all 64 circuits.
        /// </summary>
        [Fact]
        public void APresetOfAFullSystemIsRecalledAndArchivedWhole()
        {
            WriteSystem(64, false);
            string[] o = HostRun.Run(new[] { "create TEST_30_NS ui", "start", "pulse ui.INIT" }
                .Concat(Enumerable.Range(1, 64).Select(i => "analog ui.CIRCUIT_LEVEL_FB[" + i + "] 65535"))
                .Concat(new[] { "analog ui.PRESET_SAVE_REQ 1", "pulse ui.PRESET_CONFIRM_SAVE_BUT", "analog ui.PRESET_SAVE_REQ 2", "analog ui.PRESET_SAVE_REQ 1",
                "pulse ui.PRESET_CONFIRM_SAVE_BUT", "analog ui.PRESET_RECALL_REQ 1" }).ToArray());
            string preset = File.ReadAllText(Path.Combine(root, "NVRAM", "preset1.xml"));
            Assert.True(preset.Length > 4096);
            Assert.Equal(preset, File.ReadAllText(Directory.GetFiles(Path.Combine(root, "NVRAM", "ARCHIVE")).Single()));
            Assert.Equal(64, o.Count(l => l.StartsWith("ui.CIRCUIT_PRESET_LEVEL_REQ[") && l.EndsWith("] = 65535")));
        }

        /// <summary>
        /// Runs DRAMERIX on universe 5, loop 1, against the tables INIT builds. A missing ballast 2
        /// and a lamp fault on 1 are pushed before ENABLE, and six answers serve the queries for
        /// address 2. The test, stop, check and daily steps follow. Releasing ballast 2 and
        /// sleeping lets the held log records go out.
        /// </summary>
        [Fact]
        public void EmergencyTesterMapsSweepsQueriesAndLogsTheUniverse()
        {
            // Each value becomes a RESPONCE followed by RESPONSE_VALID, sent in this order.
            string[] chain = { "2", "200", "1", "3", "12", "0" };
            string[] o = Run(new[] { "create DRAMERIX dali", "set dali.UNIVERSE_IPID 5", "set dali.UNIVERSE_LOOP 1", "set dali.BETWEEN_MSG_DELAY 1",
                "start", "pulse ui.INIT", "clock 2026-01-01 09:00:00", "push dali.MISSING_BALLAST[2]", "push dali.LAMP_FAULT[1]", "push dali.ENABLE",
                "analog dali.RESPONCE 8", "pulse dali.RESPONSE_VALID", "analog dali.IPID 5", "analog dali.LOOP 1", "analog dali.ADDRESS 2" }
                .Concat(chain.SelectMany(r => new[] { "analog dali.RESPONCE " + r, "pulse dali.RESPONSE_VALID" }))
                .Concat(new[] { "pulse dali.START_FUNCTIONAL_TEST", "pulse dali.START_DURATION_TEST", "pulse dali.STOP_TEST", "pulse dali.CHECKFAIL",
                "push dali.GLOBAL_FUNCTIONAL_TEST_ENABLED", "pulse dali.DAILYTEST", "pulse dali.DAILYCHECK", "release dali.MISSING_BALLAST[2]", "sleep 10.5" }).ToArray());
            Assert.Contains("Setting Lamp Error:: Address 0 State: 1 to Ballast ID 0", o);
            Assert.Contains("Initial Testing Underway : Testing Ballast : 1 of 1 Dali:5.1 Address: 2", o);
            // Substring(16) removes "dali.DD2_DATA = ". Lines equal to 1 are dropped first, so
            // only the other data values are compared, in order.
            Assert.Equal(new[] { "252", "144", "241", "250", "251", "253", "252", "227", "227", "228", "228", "229", "229", "252", "227", "227", "252" },
                o.Where(l => l.StartsWith("dali.DD2_DATA") && l != "dali.DD2_DATA = 1").Select(l => l.Substring(16)));
            foreach (string line in new[] { "dali.DETAIL_PAGE_ACTIVE = 1", "dali.LAMP_STATUS$ = <P><FONT color=\"#ff0000\" >Lamp Fault</FONT></P>",
                "dali.BATTERY_LEVEL = 200", "dali.MODE_STATUS$ = Normal Mode Active", "dali.EM_HARDWARE_STS = 1", "dali.BATTERY_STATUS$ = Battery 100%" })
                Assert.Contains(line, o);
            Assert.Equal(new[] { "No Test In Progress", "-", "No Test In Progress", "Duration Test Passed" },
                o.Where(l => l.StartsWith("dali.TEST_STATUS$ = ")).Select(l => l.Substring(20)));
            // Every record written while the log wait runs goes out when it ends.
            string[] log = Log(o);
            Assert.Equal(new[] { "DALI LOG:Ballast Missing,01/01/2026,09:00:00,1,5,-,1", "DALI LOG:Lamp - FAIL,01/01/2026,09:00:00,0,5,DT6,1,-,-,-" }, log.Take(2));
            // From the first CHECK TEST record on, Substring(9) removes "DALI LOG:", and the split
            // keeps the text before the first comma, leaving the event names in order.
            Assert.Equal(new[] { "CHECK TEST RESULT - FAIL", "Lamp - FAIL", "CHECK TEST RESULT - PASS", "FUNC TEST STARTED", "DUR TEST STARTED", "TEST CANCELLED BY USER",
                "FUNC TEST STARTED", "Ballast ReFound" }, log.SkipWhile(l => !l.Contains("CHECK TEST")).Select(l => l.Substring(9).Split(',')[0]));
            // The seconds are matched loosely because this record follows the sleep and the script
            // does not fix its time.
            Assert.Matches(@"^DALI LOG:Ballast ReFound,01/01/2026,09:00:\d\d,1,5,DT6,1$", log.Last());
        }

        /// <summary>
        /// Edits the sample so the emergency entry lists addresses 2 and 5, then checks that the
        /// sweep visits each of them once. The Ballast Missing records' fourth comma-separated
        /// field reads 5, 5, 5, then 0 after MISSING_BALLAST[1].
        /// </summary>
        [Fact]
        public void EmergencySweepVisitsEachEmergencyBallastOnceAndTheDetailPageKeepsTheLastAnswers()
        {
            root = HostRun.NewRoot();
            HostRun.Seed(root, "002_LCENGJson", "circuits.json", "LCEngine");
            string file = Path.Combine(root, "NVRAM", "LCEngine", "circuits.json");
            // The replacement depends on the sample's exact text. If it fails to match, only one
            // address is swept and the "1 of 2" check fails.
            File.WriteAllText(file, File.ReadAllText(file).Replace("\"quantity\": 1, \"addresses\": [ 2 ]", "\"quantity\": 2, \"addresses\": [ 2, 5 ]"));
            string[] chain = { "2", "200", "9", "3", "0", "68" };
            string[] o = HostRun.Run(new[] { "create TEST_30_NS ui", "create DRAMERIX dali", "set dali.UNIVERSE_IPID 5", "set dali.UNIVERSE_LOOP 1",
                "set dali.BETWEEN_MSG_DELAY 1", "start", "pulse ui.INIT", "push dali.MISSING_BALLAST[6]", "push dali.ENABLE", "sleep 10.5",
                "analog dali.IPID 5", "analog dali.LOOP 1", "analog dali.ADDRESS 2" }
                .Concat(chain.SelectMany(r => new[] { "analog dali.RESPONCE " + r, "pulse dali.RESPONSE_VALID" }))
                .Concat(new[] { "pulse dali.RUN_BROADCAST_DURATION_TEST", "push dali.MISSING_BALLAST[1]", "sleep 10", "release dali.MISSING_BALLAST[1]" }).ToArray());
            // Released at the end, so a late third visit of the enable loop after the test finds address 0 present.
            Assert.Equal(new[] { "1 of 2 Dali:5.1 Address: 2", "2 of 2 Dali:5.1 Address: 5" },
                o.Where(l => l.StartsWith("Initial Testing Underway : Testing Ballast : ")).Select(l => l.Substring(45)));
            Assert.Equal(new[] { "5", "5", "5", "0" }, Log(o).Where(l => l.StartsWith("DALI LOG:Ballast Missing,")).Select(l => l.Split(',')[3]));
            Assert.Equal(new[] { "-", "Test in Progress", "Test in Progress" }, o.Where(l => l.StartsWith("dali.TEST_STATUS$ = ")).Select(l => l.Substring(20)));
            Assert.Equal(new[] { "-", "Battery State Unknown", "Battery Failed" }, o.Where(l => l.StartsWith("dali.BATTERY_STATUS$ = ")).Select(l => l.Substring(23)));
            // Within the output after the test starts, every address line other than 193 must be
            // 255.
            Assert.Equal(new[] { "255", "255" }, After(o, "dali.TEST_STATUS$ = Test in Progress").Where(l => l.StartsWith("dali.DD2_ADDR = ") && l != "dali.DD2_ADDR = 193").Select(l => l.Substring(16)));
        }

        [Fact]
        public void EmergencyTesterLogsAMissingBallastThatIsNotInTheConfiguration()
        {
            // Index 10 on universe 4, loop 2, names a ballast absent from the configuration. The
            // two pushes and the release each log the not-listed record, and the last one carries
            // 9, 4 and 2 in its fields.
            string[] o = Run("create DRAMERIX dali", "set dali.UNIVERSE_IPID 4", "set dali.UNIVERSE_LOOP 2", "start", "pulse ui.INIT", "push dali.ENABLE", "push dali.MISSING_BALLAST[10]",
                "push dali.LAMP_FAULT[10]", "release dali.LAMP_FAULT[10]");
            Assert.Equal(3, o.Count(l => l.StartsWith("dali.ERRORLOG$ = DALI LOG:Ballast Missing/Found but not listed in System Config -,")));
            Assert.Matches(@"^dali.ERRORLOG\$ = DALI LOG:Ballast Missing/Found but not listed in System Config -,[\d/]+,[\d:]+,9,4,-,2,-,-,-\\r\\n$", o.Last());
        }

        [Fact]
        public void FaultLogSendsDeleteFileThenALinePerBallast()
        {
            // sys.INIT runs before UPDATELOG. The log sends DELETEFILE first, then one line per
            // ballast numbered from 0, and the two emergency entries end in MISSING.
            string[] o = Run("create DALI_SYSTEM_V05 sys", "create DALI_FAULT_LOG_V01 log", "start", "pulse ui.INIT", "pulse sys.INIT", "pulse log.UPDATELOG");
            Assert.Equal(new[] { "log.ERRORLOG$ = DELETEFILE\\r\\n", "log.ERRORLOG$ = 0,5,1,0,0,DT6,PASS,PASS\\r\\n", "log.ERRORLOG$ = 1,5,1,0,1,DT6,PASS,PASS\\r\\n",
                "log.ERRORLOG$ = 2,5,1,1,2,EM,PASS,MISSING\\r\\n", "log.ERRORLOG$ = 3,6,2,0,0,DT6,PASS,PASS\\r\\n", "log.ERRORLOG$ = 4,6,2,0,1,DT6,PASS,PASS\\r\\n",
                "log.ERRORLOG$ = 5,9,2,15,3,DT6,PASS,PASS\\r\\n", "log.ERRORLOG$ = 6,9,2,15,4,DT6 EM,PASS,MISSING\\r\\n" }, o.Where(l => l.StartsWith("log.")));
        }

        [Fact]
        public void FaultCounterCountsBallastsWithALampOrEmergencyFault()
        {
            // UPDATE is held across sys.INIT, so the counter reports once before, 0 with a green
            // None, and once after, 2 with a red message. The same setup gives two MISSING lines
            // in the fault log test.
            string[] o = Run("create DALI_SYSTEM_V05 sys", "create DALI_FAULT_COUNTER_V01 cnt", "start", "pulse ui.INIT", "push cnt.UPDATE", "pulse sys.INIT", "release cnt.UPDATE");
            Assert.Equal(new[] { "cnt.COUNTANA = 0", "cnt.COUNT$ = None", "cnt.COUNT_HTML$ = <P><FONT color=\"#33cc33\" >None</FONT></P>", "cnt.COUNTANA = 2", "cnt.COUNT$ = 2",
                "cnt.COUNT_HTML$ = <P><FONT color=\"#ff0000\" >2 Faults</FONT></P>" }, o.Where(l => l.StartsWith("cnt.")));
        }

        [Fact]
        public void SystemBrowserListsBallastsByUniverseAndGroupAndShowsDetail()
        {
            // Picks universe 10 from the DALI drop-down, opens the detail of row 2, picks group
            // item 16, then turns on faults only. The ballast list and its count change at each
            // step.
            string[] o = Run("create DALI_SYSTEM_V05 sys", "start", "pulse ui.INIT", "pulse sys.INIT", "pulse sys.DROPDOWN_DALI_BUT", "pulse sys.DROPDOWN_TOGGLE_BUT[10]",
                "pulse sys.SRL_BALLAST_DETAIL_BTN[2]", "pulse sys.DROPDOWN_GROUP_BUT", "pulse sys.DROPDOWN_TOGGLE_BUT[16]", "pulse sys.FAULTS_ONLY_EN");
            Assert.Equal(new[] { "sys.DROPDOWN_ITEM_STR$[1] = Universe:5:1", "sys.DROPDOWN_ITEM_STR$[4] = Universe:6:2", "sys.DROPDOWN_ITEM_STR$[10] = Universe:9:2",
                "sys.DROPDOWN_ITEM_STR$[1] = Group : 0", "sys.DROPDOWN_ITEM_STR$[2] = Group : 1" }, o.Where(l => l.StartsWith("sys.DROPDOWN_ITEM_STR")).Take(5));
            // Split(' ').Last() keeps the value after " = ".
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "2", "4" }, o.Where(l => l.StartsWith("sys.SRL_BALLAST_ADDRESS")).Select(l => l.Split(' ').Last()));
            Assert.Equal(new[] { "3", "2", "0", "2" }, o.Where(l => l.StartsWith("sys.SRL_BALLASTS_ANA")).Select(l => l.Split(' ').Last()));
            Assert.Contains("sys.SRL_BALLAST_TYPE[2] = DT6 EM", o);
            // Opening the detail of row 2 in the universe 9, loop 2 list selects ballast 4 there.
            Assert.Equal(new[] { "sys.BALLAST_DETAIL_SHOW = 1", "sys.SELECTED_DALI = 9", "sys.SELECTED_LOOP = 2", "sys.SELECTED_BALLAST = 4" },
                o.Where(l => l.StartsWith("sys.BALLAST_DETAIL") || l.StartsWith("sys.SELECTED")));
            Assert.Equal(new[] { "Universe:9:2", "Universe:9:2" }, o.Where(l => l.StartsWith("sys.DROPDOWN_ZONES_STR$ = ")).Select(l => l.Substring(26)));
            Assert.Equal(new[] { "All", "Some..." }, o.Where(l => l.StartsWith("sys.DROPDOWN_TYPE_STR$ = ")).Select(l => l.Substring(25)));
        }
    }
}
