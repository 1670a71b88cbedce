/*
 * Runs the time-driven modules, each test in a fresh MODULE_ROOT: a fault counter, a light sensor
 * average, the astro scheduler with its editor, a hardware simulator, and the log mail and copy
 * modules. Tests that call HostRun.Run twice without a new root check what the modules keep across
 * a restart. Clock commands set the time the modules see, and sleeps let their timed checks run.
 */
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class TimerModulesTests
    {
        /// <summary>
        /// Wires every editor feedback to the matching scheduler request and back. Closing the
        /// editor then stores the event in the scheduler, and opening it reloads the scheduler's
        /// values.
        /// </summary>
        static readonly string[] SchedulerWiredToEditor =
        {
            "create MEGASCHEDULEREDITOR_ASTRO ed", "create MEGASCHEDULER_ASTRO sch",
            "wire ed.EVENT_TIME_FB sch.EVENT_TIME_REQ", "wire ed.EVENT_TIMETYPE_FB sch.EVENT_TYPE_REQ",
            "wire ed.EVENT_OFFSET_FB sch.EVENT_OFFSET_REQ", "wire ed.EVENT_DAYS_FB sch.EVENT_DAYS_REQ",
            "wire sch.EVENT_TIME_FB ed.EVENT_TIME_REQ", "wire sch.EVENT_TYPE_FB ed.EVENT_TYPE_REQ",
            "wire sch.EVENT_OFFSET_FB ed.EVENT_OFFSET_REQ", "wire sch.EVENT_DAYS_FB ed.EVENT_DAYS_REQ",
        };

        [Fact]
        public void FaultCounterRecountsTheFaultsASecondAfterAChange()
        {
            HostRun.NewRoot();
            Stopwatch watch = Stopwatch.StartNew();
            string[] o = HostRun.Run("create FAULT_COUNTER_V1 f", "start", "clock 2026-03-02 08:00:00",
                "push f.FAULTS[3]", "push f.FAULTS[20]", "release f.FAULTS[3]", "release f.FAULTS[20]");
            // Four changes, each recounted a second later, add up to at least four seconds.
            Assert.True(watch.ElapsedMilliseconds >= 4000, "each recount waits a second");
            // A count of zero prints None, and its HTML uses a different colour from the count
            // lines.
            Assert.Equal(new[]
            {
                "f.COUNTANA = 1", "f.COUNT$ = 1", "f.COUNT_HTML$ = <P><FONT color=\"#ff0000\" >1 Faults</FONT></P>",
                "f.COUNTANA = 2", "f.COUNT$ = 2", "f.COUNT_HTML$ = <P><FONT color=\"#ff0000\" >2 Faults</FONT></P>",
                "f.COUNTANA = 1", "f.COUNT$ = 1", "f.COUNT_HTML$ = <P><FONT color=\"#ff0000\" >1 Faults</FONT></P>",
                "f.COUNTANA = 0", "f.COUNT$ = None", "f.COUNT_HTML$ = <P><FONT color=\"#33cc33\" >None</FONT></P>",
            }, o);
        }

        [Fact]
        public void SensorAverageComparesWithTheCrosspointAndShowsItAgainAfterARestart()
        {
            HostRun.NewRoot();
            // The root is set once, so the second run below sees what this one stored.
            string[] o = HostRun.Run("create SENSORAVERAGEV1 s", "start",
                "analog s.CROSSPOINT 4000", "analog s.SENSOR1 30", "analog s.SENSOR2 60");
            // The readings fit a factor of 100: 30 gives 3000 and 60 gives 6000. With 3000 alone
            // the day stays dull, and with both readings the mean, 4500, passes the 4000
            // crosspoint. The crosspoint set in this run prints nothing here and shows only after
            // the restart.
            Assert.Equal(new[]
            {
                "s.SCROSSPOINT = 0", "s.DULLDAY = 1", "s.SENSOR_1_SCALED = 3000",
                "s.SENSOR_2_SCALED = 6000", "s.BRIGHTDAY = 1", "s.DULLDAY = 0",
            }, o);
            Assert.Equal(new[] { "s.SCROSSPOINT = 4000" }, HostRun.Run("create SENSORAVERAGEV1 s", "start"));
        }

        [Fact]
        public void SchedulerStoresTheEditedZoneAndTriggersItAfterARestart()
        {
            HostRun.NewRoot();
            string[] o = HostRun.Run(SchedulerWiredToEditor.Concat(new[]
            {
                "start", "pulse ed.EDIT_ZONE_BUT[1]", "pulse ed.EDIT_SCHEDULE_PM_BUT", "pulse ed.EDIT_SCHEDULE_HOUR_PLUS_BUT",
                "pulse ed.EDIT_SCHEDULE_MINUTE_PLUS_BUT", "pulse ed.EDIT_SCHEDULE_MON_BUT", "pulse ed.EDIT_ZONE_CLOSE_BUT",
                "push sch.ZONE_ACTIVE_BUT[1]",
            }).ToArray());
            // 790 is 13 × 60 + 10, the 1:10 PM reached by PM, one hour up and one ten-minute step.
            // Days 1 is Monday only, and type 2 is a clock time.
            Assert.Contains("sch.EVENT_TIME_FB[1] = 790", o);
            Assert.Contains("sch.EVENT_TYPE_FB[1] = 2", o);
            Assert.Contains("sch.EVENT_DAYS_FB[1] = 1", o);
            Assert.Contains("sch.ZONE_TIME[1] = 1:10 PM", o);
            Assert.Equal("sch.ZONE_ACTIVE_FB[1] = 1", o.Last());

            // Restarted on a Monday shortly before 13:10; the first check runs ten seconds after the start.
            o = HostRun.Run(SchedulerWiredToEditor.Concat(new[]
            {
                "clock 2026-03-02 13:09:55", "start", "sleep 11", "pulse ed.EDIT_ZONE_BUT[1]",
            }).ToArray());
            // The root is the same, so the zone comes back active with its time and the scheduler
            // fires it once at 1:10 PM. The editor opened afterwards loads the stored time through
            // the wires.
            Assert.Contains("sch.ZONE_ACTIVE_FB[1] = 1", o);
            Assert.Contains("sch.ZONE_TIME[1] = 1:10 PM", o);
            Assert.Equal(new[] { "sch.ZONE_TRIGGER_FB[1] = 1", "sch.ZONE_TRIGGER_FB[1] = 0" }, o.Where(l => l.StartsWith("sch.ZONE_TRIGGER_FB")));
            Assert.Contains("ed.EDIT_SCHEDULE_TIME = 1:10 PM", o);
        }

        [Fact]
        public void SchedulerKeepsTheOffsetOfASunEventSavedThroughTheEditorAndFiresOnItAfterARestart()
        {
            HostRun.NewRoot();
            // Zone 3: 0:40 after a 6:50 sunrise on Mondays; zone 4: 1:30 before an 18:10 sunset.
            string[] o = HostRun.Run(SchedulerWiredToEditor.Concat(new[]
            {
                "clock 2026-03-02 06:00:00", "start", "analog sch.SUNRISE_TIME_HOUR 6", "analog sch.SUNRISE_TIME_MIN 50",
                "analog sch.SUNSET_TIME_HOUR 18", "analog sch.SUNSET_TIME_MIN 10",
                "pulse ed.EDIT_ZONE_BUT[3]", "pulse ed.EDIT_SCHEDULE_SUNRISE_BUT", "pulse ed.EDIT_SCHEDULE_AFTER_BUT",
            }).Concat(Enumerable.Repeat("pulse ed.EDIT_SCHEDULE_MINUTE_PLUS_BUT", 4)).Concat(new[]
            {
                "pulse ed.EDIT_SCHEDULE_MON_BUT", "pulse ed.EDIT_ZONE_CLOSE_BUT", "push sch.ZONE_ACTIVE_BUT[3]",
                "pulse ed.EDIT_ZONE_BUT[4]", "pulse ed.EDIT_SCHEDULE_SUNSET_BUT", "pulse ed.EDIT_SCHEDULE_HOUR_PLUS_BUT",
            }).Concat(Enumerable.Repeat("pulse ed.EDIT_SCHEDULE_MINUTE_PLUS_BUT", 3)).Concat(new[] { "pulse ed.EDIT_ZONE_CLOSE_BUT" }).ToArray());
            // Four ten-minute steps make the 0:40 offset.
            Assert.Contains("sch.ZONE_TIME[3] = 0:40 AFTER SUNRISE", o);
            // Zone 4 gets one hour and three steps, 1:30, and 18:10 − 1:30 = 16:40 is printed
            // twice as 4:40 PM. Substring(28) cuts off the "sch.ZONE_TIME_ADJUSTED[4] = " prefix,
            // which is 28 characters long.
            Assert.Equal(new[] { "Time today : 4:40 PM", "Time today : 4:40 PM" },
                o.Where(l => l.StartsWith("sch.ZONE_TIME_ADJUSTED[4] = ")).Select(l => l.Substring(28)));

            // Restarted at 7:29:55 on that Monday; then the offset is edited to 0:50 and the event opened again.
            o = HostRun.Run(SchedulerWiredToEditor.Concat(new[]
            {
                "clock 2026-03-02 07:29:55", "start", "sleep 11", "pulse ed.EDIT_ZONE_BUT[3]",
                "pulse ed.EDIT_SCHEDULE_MINUTE_PLUS_BUT", "pulse ed.EDIT_ZONE_CLOSE_BUT", "pulse ed.EDIT_ZONE_BUT[3]",
            }).ToArray());
            // 6:50 plus 0:40 is 7:30, five seconds after the restart clock, so the check after the
            // sleep fires zone 3 once.
            Assert.Equal(new[] { "sch.ZONE_TRIGGER_FB[3] = 1", "sch.ZONE_TRIGGER_FB[3] = 0" }, o.Where(l => l.StartsWith("sch.ZONE_TRIGGER_FB")));
            // One more step gives 50 minutes, stored as the event time, and reopening the event
            // shows it still after sunrise.
            Assert.Equal("sch.EVENT_TIME_FB[3] = 50", o.Last(l => l.StartsWith("sch.EVENT_TIME_FB[3]")));
            Assert.Equal("ed.EDIT_SCHEDULE_TIME = 0:50 AFTER SUNRISE", o.Last(l => l.StartsWith("ed.EDIT_SCHEDULE_TIME")));
        }

        [Fact]
        public void SchedulerFiresSunsetZonesOnTheAdjustedMinuteAndOnlyActiveZonesOnTheirDays()
        {
            HostRun.NewRoot();
            // A Sunday: zone 2 is 30 minutes after a 19:45 sunset, zone 3 is 20:15 on Mondays only, zone 4 is 20:15 but inactive.
            string[] o = HostRun.Run("create MEGASCHEDULER_ASTRO sch", "clock 2026-03-01 20:14:55", "start",
                "analog sch.SUNSET_TIME_HOUR 19", "analog sch.SUNSET_TIME_MIN 45",
                "analog sch.EVENT_TYPE_REQ[2] 3", "analog sch.EVENT_OFFSET_REQ[2] 1", "analog sch.EVENT_DAYS_REQ[2] 127",
                "analog sch.EVENT_TIME_REQ[2] 30", "push sch.ZONE_ACTIVE_BUT[2]",
                "analog sch.EVENT_TYPE_REQ[3] 2", "analog sch.EVENT_DAYS_REQ[3] 1", "analog sch.EVENT_TIME_REQ[3] 1215", "push sch.ZONE_ACTIVE_BUT[3]",
                "analog sch.EVENT_TYPE_REQ[4] 2", "analog sch.EVENT_DAYS_REQ[4] 127", "analog sch.EVENT_TIME_REQ[4] 1215",
                "sleep 11", "analog sch.SUNSET_TIME_MIN 50");
            // 19:45 + 0:30 = 20:15, shown as 8:15 PM; moving sunset to 19:50 moves it to 8:20 PM.
            Assert.Contains("sch.ZONE_TIME_ADJUSTED[2] = Time today : 8:15 PM", o);
            Assert.Equal("sch.ZONE_TIME_ADJUSTED[2] = Time today : 8:20 PM", o.Last(l => l.StartsWith("sch.ZONE_TIME_ADJUSTED[2]")));
            // 1215 is 20 × 60 + 15. Zone 3 is held to Mondays by days 1, and zone 4 is never made
            // active, so only zone 2 fires. Days 127 has all seven day bits set.
            Assert.Equal(new[] { "sch.ZONE_TRIGGER_FB[2] = 1", "sch.ZONE_TRIGGER_FB[2] = 0" }, o.Where(l => l.StartsWith("sch.ZONE_TRIGGER_FB")));
        }

        [Fact]
        public void HardwareSimulatorEchoesRequestsAndFillsRandomDemoData()
        {
            HostRun.NewRoot();
            string[] o = HostRun.Run("create HARDWARE_SIMULATOR_REMOVE_ME h", "start", "analog h.LIGHT_LEVEL_REQ[2] 500",
                "analog h.SWITCH_STATE_REQ[100] 1", "send h.RGB_STATE_REQ[7] #FF0000", "clock 2026-03-02 08:00:00", "push h.INIT");
            // Each request comes straight back as feedback before the init.
            Assert.Equal(new[] { "h.LIGHT_LEVEL_FB[2] = 500", "h.SWITCH_STATE_FB[100] = 1", "h.RGB_STATE_FB[7] = #FF0000" }, o.Take(3));
            string[] demo = o.Skip(3).ToArray();
            // Init prints three lines for each of the 100 indexes, in the order colour, level,
            // switch. Index i therefore sits at positions 3i − 3 to 3i − 1, so index 1 is at 0, 1
            // and 2.
            Assert.Equal(300, demo.Length);
            Assert.All(Enumerable.Range(1, 100), i =>
            {
                Assert.Matches(@"^h\.RGB_STATE_FB\[" + i + @"\] = #[0-9A-F]{10}$", demo[3 * i - 3]);
                Assert.Matches(@"^h\.LIGHT_LEVEL_FB\[" + i + @"\] = \d+$", demo[3 * i - 2]);
                Assert.Matches(@"^h\.SWITCH_STATE_FB\[" + i + @"\] = [01]$", demo[3 * i - 1]);
            });
            // Random(0, 1) gives its upper bound too: some of the 100 switches are on.
            Assert.Contains(demo, l => l.StartsWith("h.SWITCH_STATE_FB[") && l.EndsWith(" = 1"));
        }

        [Fact]
        public void MonthlyLogMailNamesLastMonthsLogOnTheFirstOrOnRequest()
        {
            HostRun.NewRoot();
            string[] o = HostRun.Run("create EMAIL_MONTHLY_LOGFILE m", "start", "send m.LOG_FILENAME EM_Log",
                "send m.LOG_EMAIL_RECIPIENT ops@example.com", "send m.EMAIL_SUBJECT_IN Log", "send m.EMAIL_BODY_IN Attached",
                "clock 2026-01-02 03:00:00", "pulse m.TRIGGERDAILY", "clock 2026-01-01 03:00:00", "pulse m.TRIGGERDAILY",
                "clock 2026-03-15 03:00:00", "push m.SENDLOGNOW");
            string[] mail = { "m.EMAIL_SUBJECT = Log", "m.EMAIL_BODY = Attached", "m.EMAIL_TO = ops@example.com", "m.EMAIL_LOG = 1", "m.EMAIL_LOG = 0" };
            // A daily trigger on the second of the month sends nothing. On the first it names the
            // previous month, with month 1 wrapping to 12 of the year before. A request in month 3
            // names month 2, and each mail prints the same five lines.
            Assert.Equal(new[] { "m.EMAIL_ATTACHMENT = EM_Log_12_2025.csv" }.Concat(mail)
                .Concat(new[] { "m.EMAIL_ATTACHMENT = EM_Log_2_2026.csv" }).Concat(mail), o);
        }

        [Fact]
        public void LogMailSendsTheLogAsGiven()
        {
            HostRun.NewRoot();
            string[] o = HostRun.Run("create EMAIL_LOGFILE m", "start", @"send m.LOG_FILENAME \NVRAM\Faults.csv",
                "send m.LOG_EMAIL_RECIPIENT ops@example.com", "send m.EMAIL_SUBJECT_IN Faults",
                "clock 2026-03-02 03:00:00", "pulse m.TRIGGERDAILY", "push m.SENDLOGNOW");
            // The filename is attached unchanged and the body is empty, as none was sent. The
            // daily trigger on the second of the month adds no mail.
            Assert.Equal(new[]
            {
                @"m.EMAIL_ATTACHMENT = \NVRAM\Faults.csv", "m.EMAIL_SUBJECT = Faults", "m.EMAIL_BODY = ",
                "m.EMAIL_TO = ops@example.com", "m.EMAIL_LOG = 1", "m.EMAIL_LOG = 0",
            }, o);
        }

        [Fact]
        public void CopyFilesSendsTheConsoleCommandsForLastMonthsLog()
        {
            HostRun.NewRoot();
            string[] o = HostRun.Run("create COPY_FILES_TO_HTML_V01 c", "start", "send c.LOG_FILENAME EM_Log",
                "send c.LOG2_FILENAME EM_Faults.csv", "send c.LOG_FOLDER NVRAM", "clock 2026-01-20 10:00:00", "push c.COPY");
            // Three cd .. lines come first, then the folder, then one copy per log. The first log
            // gets last month's name, which for month 1 is 12 of the year before. The second log
            // is copied under a fixed name.
            Assert.Equal(new[]
            {
                @"c.CONSOLE_TX = cd ..\r", @"c.CONSOLE_TX = cd ..\r", @"c.CONSOLE_TX = cd ..\r", @"c.CONSOLE_TX = cd NVRAM\r",
                @"c.CONSOLE_TX = COPY EM_Log_12_2025.csv \HTML\EM_Log.csv\r",
                @"c.CONSOLE_TX = COPY EM_Faults.csv \HTML\EM_Fault_Log.csv\r", "Log Copy Complete",
            }, o);
        }
    }
}
