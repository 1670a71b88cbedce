/*
 * Checks how the breakout modules turn one analog or string input into separate digital outputs.
 * Each test compares the exact printed lines, and these list only the outputs whose value changes.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class BreakoutTests
    {
        [Fact]
        public void AnalogSwitchRaisesTheOutputOfTheOptionAndLowersTheOthers()
        {
            // The expected indexes fit (value − 1) × 64 + 5. Value 2 raises output 69, and value 3
            // lowers 69 before raising 133. Value 7 raises nothing that is printed and only lowers
            // 133.
            string[] o = HostRun.Run("create ANALOG_SWITCH_BREAKOUT_V01 sw", "start",
                "analog sw.SWITCH_IN[5] 2", "analog sw.SWITCH_IN[5] 3", "analog sw.SWITCH_IN[5] 7");
            Assert.Equal(new[] { "sw.SWITCH_OUT[69] = 1", "sw.SWITCH_OUT[69] = 0", "sw.SWITCH_OUT[133] = 1", "sw.SWITCH_OUT[133] = 0" }, o);
        }

        [Fact]
        public void BinaryBreakoutTenStringsSetsEachOptionFromItsCharacter()
        {
            string[] o = HostRun.Run("create BINARY_BREAKOUT_V03_S10 b", "start",
                "send b.OPTIONS_STR$[3] 1011", "send b.OPTIONS_STR$[3] 00");
            // A shorter string leaves the later options as they were.
            Assert.Equal(new[] { "b.OPTION_1[3] = 1", "b.OPTION_3[3] = 1", "b.OPTION_4[3] = 1", "b.OPTION_1[3] = 0" }, o);
        }

        [Fact]
        public void BinaryBreakoutSixtyFourSlotsReadsFivePositions()
        {
            // The sixth character '1' yields no line, so only positions one to five count.
            string[] o = HostRun.Run("create BINARY_BREAKOUT_V01 c", "start", "send c.OPTIONS_STR$[64] 110011", "send c.OPTIONS_STR$[64] 0");
            Assert.Equal(new[] { "c.OPTION_1[64] = 1", "c.OPTION_2[64] = 1", "c.OPTION_5[64] = 1", "c.OPTION_1[64] = 0" }, o);
        }

        [Fact]
        public void RolesBreakoutGivesTheSuperUserEverythingAndOthersTheirString()
        {
            // Sending the string prints nothing. User 0 turns on super admin and all ten options;
            // user 2 then clears all of them and sets options 2 and 4 from "0101".
            string[] o = HostRun.Run("create ROLES_BREAKOUT_V01 r", "start", "send r.OPTIONS_STR$[2] 0101",
                "analog r.CURRENT_USER$ 0", "analog r.CURRENT_USER$ 2");
            Assert.Equal(new[] { "r.SUPER_ADMIN = 1" }.Concat(Enumerable.Range(1, 10).Select(i => "r.OPTION[" + i + "] = 1"))
                .Concat(new[] { "r.SUPER_ADMIN = 0" }).Concat(Enumerable.Range(1, 10).Select(i => "r.OPTION[" + i + "] = 0"))
                .Concat(new[] { "r.OPTION[2] = 1", "r.OPTION[4] = 1" }), o);
        }
    }
}
