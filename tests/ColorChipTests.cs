/*
 * Checks that the colour chip splits a hex string into red, green and blue levels. For the longer
 * strings the expected levels drop to zero first and then show a tint, and an all-zero string
 * gives zeros twice.
 */
using Xunit;

namespace Tests
{
    public class ColorChipTests
    {
        [Fact]
        public void ColourChipsSplitHexIntoLevelsAndShowWhiteOnlyColoursAsTints()
        {
            string[] o = HostRun.Run("create COLORCHIP_MODULE_V02 c", "start", "send c.HEX_IN_STR$[7] #FF8000",
                "send c.HEX_IN_STR$[7] #000000FF00", "send c.HEX_IN_STR$[7] #00000000FF", "send c.HEX_IN_STR$[7] #00000000");
            Assert.Equal(new[] {
                "c.RED[7] = 255", "c.GREEN[7] = 128", "c.BLUE[7] = 0",
                "c.RED[7] = 0", "c.GREEN[7] = 0", "c.BLUE[7] = 0", "c.RED[7] = 209", "c.GREEN[7] = 252", "c.BLUE[7] = 252",
                "c.RED[7] = 0", "c.GREEN[7] = 0", "c.BLUE[7] = 0", "c.RED[7] = 248", "c.GREEN[7] = 255", "c.BLUE[7] = 193",
                "c.RED[7] = 0", "c.GREEN[7] = 0", "c.BLUE[7] = 0", "c.RED[7] = 0", "c.GREEN[7] = 0", "c.BLUE[7] = 0" }, o);
        }
    }
}
