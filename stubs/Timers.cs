// Stand-in for the controller's module runtime: Delay, Pulse, waits and the date and time
// functions, in hundredths of a second on real timers and on the host's clock. Not the real runtime.
using System;
using System.Collections.Generic;
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusObjects
{
    public delegate void WaitFunction(object stateInfo);

    /// <summary>A named wait: its callback runs once the time has passed (counted by the host as a running handler).</summary>
    public class Wait
    {
        internal readonly SplusObject Owner;
        internal readonly string Name;
        internal Timer Timer;
        internal Wait(SplusObject owner, string name) { Owner = owner; Name = name; }
        /// <summary>Takes the wait out of its module's pending list, so one of its name can be created again.</summary>
        public void RemoveFromList() { Owner.RemoveWait(this); }
    }

    public abstract partial class SplusObject
    {
        readonly Dictionary<string, Wait> waits = new Dictionary<string, Wait>();

        /// <summary>Runs callback after time hundredths of a second, unless a wait of that name is still pending.</summary>
        protected void CreateWait(string name, int time, WaitFunction callback)
        {
            var w = new Wait(this, name);
            lock (waits)
            {
                if (waits.ContainsKey(name)) return;
                waits[name] = w;
                w.Timer = new Timer(_ => { Activity.Begin(); try { callback(w); } finally { Activity.End(); } }, null, Math.Max(0, time) * 10, Timeout.Infinite);
            }
        }

        internal void RemoveWait(Wait w)
        {
            lock (waits) { Wait cur; if (waits.TryGetValue(w.Name, out cur) && cur == w) waits.Remove(w.Name); }
        }
    }
}

namespace Crestron.Logos.SplusLibrary
{
    public static partial class Functions
    {
        /// <summary>Blocks the calling handler for time hundredths of a second.</summary>
        public static void Delay(int time) { Thread.Sleep(Math.Max(0, time) * 10); }

        /// <summary>Raises the output now and lowers it after time hundredths of a second, without blocking
        /// (the host counts the pulse as running until then).</summary>
        public static void Pulse(int time, DigitalOutput output)
        {
            output.Value = 1;
            Activity.Begin();
            new Timer(t => { try { output.Value = 0; ((Timer)t).Dispose(); } finally { Activity.End(); } }).Change(Math.Max(1, time) * 10, Timeout.Infinite);
        }

        static DateTime Now { get { return HostClock.Now; } }
        /// <summary>The date: 1 MM/DD/YYYY, 2 DD/MM/YYYY, 3 YYYY/MM/DD, 4 MM/DD/YY.</summary>
        public static CrestronString Date(int format) { return FormatDate(Now, format); }
        static CrestronString FormatDate(DateTime n, int format)
        {
            switch (format)
            {
                case 2: return n.ToString("dd'/'MM'/'yyyy");
                case 3: return n.ToString("yyyy'/'MM'/'dd");
                case 4: return n.ToString("MM'/'dd'/'yy");
                default: return n.ToString("MM'/'dd'/'yyyy");
            }
        }
        public static CrestronString Time() { return Now.ToString("HH':'mm':'ss"); }
        public static int GetDateNum() { return Now.Day; }
        public static int GetMonthNum() { return Now.Month; }
        public static int GetYearNum() { return Now.Year; }
        public static int GetHourNum() { return Now.Hour; }
        public static int GetMinutesNum() { return Now.Minute; }
        public static int GetSecondsNum() { return Now.Second; }
        /// <summary>0 is Sunday.</summary>
        public static int GetDayOfWeekNum() { return (int)Now.DayOfWeek; }
    }
}
