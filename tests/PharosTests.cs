/*
 * Checks the lighting master's relaying of commands and replies, and the colour, string-hook and
 * hook modules that take replies from it. Most tests go through Run, which prepends the set-up
 * commands and hides relay traffic. The master and multi-module tests call HostRun.Run directly
 * and filter the lines themselves.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The lighting controller link: the host plays the controller on m.PHAROS_RX$ and m.PHAROS_TX$.</summary>
    public class PharosTests
    {
        /// <summary>Creates master m and module x wired to it, runs the lines; returns what reaches the controller
        /// and what x does (not the relayed strings nor the start-up notices).</summary>
        static string[] Run(string module, params string[] lines)
        {
            // Only the colour module gets the return wire to the master; for the others the fourth
            // set-up line is empty.
            string[] head = { "create PHAROS_MASTER_V01 m", "create " + module + " x", "wire m.TO_MODULES$ x.FROM_MASTER$",
                module == "PHAROS_MODULE_V02" ? "wire x.TO_MASTER$ m.FROM_MODULES$" : "" };
            return HostRun.Run(head.Concat(lines).ToArray())
                .Where(l => !l.StartsWith(" Debug") && !l.StartsWith("m.TO_MODULES$") && !l.StartsWith("x.TO_MASTER$")).ToArray();
        }

        [Fact]
        public void MasterSendsColonEndedCommandsWithoutTheColonAndRepliesWithOne()
        {
            // Text after the colon is held back: "go" is sent in front of the next message,
            // ",2\r". A reply from the controller goes out to the modules with a colon added.
            string[] o = HostRun.Run("create PHAROS_MASTER_V01 m", "start", "send m.FROM_MODULES$ fade,1\\r:go",
                "send m.FROM_MODULES$ ,2\\r:", "send m.PHAROS_RX$ ok\\r");
            Assert.Equal(new[] { "m.PHAROS_TX$ = fade,1\\r", "m.PHAROS_TX$ = go,2\\r", "m.TO_MODULES$ = ok\\r:" }, o);
        }

        [Fact]
        public void ColourGroupSendsColourAndWhitesAndShowsTheControllersState()
        {
            string[] o = Run("PHAROS_MODULE_V02", "set x.RGBGROUP 3", "set x.E1_GROUP 4", "set x.E2_GROUP 5",
                "set x.RGBGROUPSTART g3", "set x.E1_GROUPSTART g4", "set x.E2_GROUPSTART g5", "set x.RGBTYPE RGBWW", "start",
                "send x.HEX_IN_STR$ #FF8000400C", "send m.PHAROS_RX$ grouprgb,g3,#FF8000\\r",
                "send m.PHAROS_RX$ intrgb,g4,I40\\r", "send m.PHAROS_RX$ intrgb,g5,I0C\\r");
            // The six-digit colour goes to group 3 and each pair after it to a white group: 40 to
            // group 4 and 0C to group 5. The replies are matched by the names g3, g4 and g5, and
            // they build HEX_OUT up one part at a time.
            Assert.Equal(new[] { "m.PHAROS_TX$ = rgbgroup,3,FF,80,00\\r", "m.PHAROS_TX$ = intgroup,4,40\\r", "m.PHAROS_TX$ = intgroup,5,0C\\r",
                "x.HEX_OUT$ = #FF8000", "x.HEX_OUT$ = #FF800040", "x.HEX_OUT$ = #FF8000400C" }, o);
        }

        [Fact]
        public void ModulesOnOneMasterTakeOnlyTheirOwnGroupsReplies()
        {
            string[] o = HostRun.Run("create PHAROS_MASTER_V01 m", "create PHAROS_MODULE_V02 q", "create PHAROS_MODULE_V02 w", "create PHAROS_MODULE_V02 v",
                "set q.RGBGROUPSTART g1", "set q.RGBTYPE RGB", "set w.RGBGROUPSTART g2", "set w.E1_GROUPSTART g2a", "set w.RGBTYPE RGBW",
                "set v.RGBGROUPSTART g3", "set v.E1_GROUPSTART g3a", "set v.E2_GROUPSTART g3b", "set v.RGBTYPE RGBWW",
                "wire m.TO_MODULES$ q.FROM_MASTER$", "wire m.TO_MODULES$ w.FROM_MASTER$", "wire m.TO_MODULES$ v.FROM_MASTER$", "start",
                "send m.PHAROS_RX$ intrgb,g2a,I40\\r", "send m.PHAROS_RX$ grouprgb,g1,#654321\\r", "send m.PHAROS_RX$ intrgb,g3b,IC8\\r");
            // Every reply reaches all three modules, yet only the module whose start name matches
            // prints. w shows just its white part, #40, because no colour for g2 has come in.
            Assert.Equal(new[] { "w.HEX_OUT$ = #40", "q.HEX_OUT$ = #654321", "v.HEX_OUT$ = #C8" }, o.Where(l => l.Contains(".HEX_OUT$")));
        }

        [Fact]
        public void ColourGroupPollAsksAgainAfterTheMinuteAndEndsWhenReleased()
        {
            // The clock is set two seconds before the minute turns, so the 3.5 s sleep covers that
            // change. The second request comes after the release, and then the loop reports its
            // end.
            string[] o = Run("PHAROS_MODULE_V02", "set x.RGBGROUPSTART g3", "set x.RGBTYPE RGB", "start",
                "clock 2026-01-01 12:00:58", "push x.ENABLE_POLL", "release x.ENABLE_POLL", "sleep 3.5");
            Assert.Equal(new[] { "m.PHAROS_TX$ = updatergbgroup,g3\\r", "m.PHAROS_TX$ = updatergbgroup,g3\\r" }, o.Where(l => l.StartsWith("m.")));
            Assert.Contains("DMX Group - runloop ended", o);
        }

        [Fact]
        public void StringHookPassesOnItsMessagesAfterTheFirstSemicolon()
        {
            // Only messages whose text before the first semicolon matches HOOK pass, with that
            // part and the semicolon removed.
            string[] o = Run("PHAROS_STRING_HOOK_MODULE_V02", "set x.HOOK scene", "start",
                "send m.PHAROS_RX$ other;1\\r", "send m.PHAROS_RX$ scene;12,go\\r");
            Assert.Equal(new[] { "x.OUTPUT = 12,go\\r" }, o);
        }

        [Fact]
        public void HookPulsesExternalOnAndOff()
        {
            // Each sleep gives the pulse time to rise and fall before the next message.
            string[] o = Run("PHAROS_HOOK_MODULE_V02", "start", "send m.PHAROS_RX$ externalon\\r", "sleep 0.3",
                "send m.PHAROS_RX$ externaloff\\r", "sleep 0.3");
            Assert.Equal(new[] { "x.EXTERNAL_ON = 1", "x.EXTERNAL_ON = 0", "x.EXTERNAL_OFF = 1", "x.EXTERNAL_OFF = 0" }, o);
        }
    }
}
