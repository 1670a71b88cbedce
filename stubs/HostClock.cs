// Stand-in for the controller's module runtime: the controller's clock, which the host example can
// set; it runs on from the time set. Not the real runtime.
using System;

namespace Crestron.Logos.SplusObjects
{
    public static class HostClock
    {
        static TimeSpan offset = TimeSpan.Zero;
        public static DateTime Now { get { return DateTime.Now + offset; } }
        public static void Set(DateTime t) { offset = t - DateTime.Now; }
    }
}
