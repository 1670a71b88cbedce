// Stand-in for the controller's module runtime: the controller's clock, which the host example can
// set; it runs on from the time set, at real speed or faster. Not the real runtime.
using System;

namespace Crestron.Logos.SplusObjects
{
    public static class HostClock
    {
        static readonly object sync = new object();
        static DateTime setAt = DateTime.Now, setTo = setAt;
        static double speed = 1;

        public static DateTime Now { get { lock (sync) return setTo + TimeSpan.FromTicks((long)((DateTime.Now - setAt).Ticks * speed)); } }
        public static void Set(DateTime t) { Set(t, 1); }
        /// <summary>Sets the clock to t; from then on it runs speed times as fast as real time, and so do the timers.</summary>
        public static void Set(DateTime t, double speed)
        {
            lock (sync) { setAt = DateTime.Now; setTo = t; HostClock.speed = speed; }
        }
        /// <summary>Real milliseconds that pass while the clock counts this many hundredths of a second.</summary>
        public static int RealMs(int hundredths) { lock (sync) return (int)Math.Round(Math.Max(0, hundredths) * 10 / speed); }
    }
}
