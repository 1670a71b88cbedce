using Xunit;

namespace Tests
{
    public class BreakoutTests
    {
        [Fact]
        public void AnalogSwitchRaisesTheOutputOfTheOptionAndLowersTheOthers()
        {
            string[] o = HostRun.Run("create ANALOG_SWITCH_BREAKOUT_V01 sw", "start",
                "analog sw.SWITCH_IN[5] 2", "analog sw.SWITCH_IN[5] 3", "analog sw.SWITCH_IN[5] 7");
            Assert.Equal(new[] { "sw.SWITCH_OUT[69] = 1", "sw.SWITCH_OUT[69] = 0", "sw.SWITCH_OUT[133] = 1", "sw.SWITCH_OUT[133] = 0" }, o);
        }
    }
}
