// Stand-in for the controller's module runtime: the library functions (Crestron.Logos.SplusLibrary)
// that the modules call, with the runtime's 1-based string positions. Not the real runtime.
using System;
using System.Globalization;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static partial class Functions
    {
        static readonly Random rng = new Random();

        public static bool TestForTrue(int v) { return v != 0; }
        public static bool TestForTrue(bool v) { return v; }
        public static int BoolToInt(bool b) { return b ? 1 : 0; }
        public static int Not(int v) { return v == 0 ? 1 : 0; }
        public static int ToInteger(int v) { return (ushort)v; }
        public static int ToSignedInteger(int v) { return (short)v; }
        public static int ToSignedLongInteger(int v) { return v; }

        public static int GetLastModifiedArrayIndex(object args) { return ((SignalEventArgs)args).Signal.ArrayIndex; }

        public static int Length(CrestronString s) { return s == null ? 0 : s.Length; }
        public static CrestronString Left(CrestronString s, int n) { string t = s.ToString(); return t.Substring(0, Math.Max(0, Math.Min(n, t.Length))); }
        public static CrestronString Right(CrestronString s, int n) { string t = s.ToString(); n = Math.Max(0, Math.Min(n, t.Length)); return t.Substring(t.Length - n); }
        public static CrestronString Mid(CrestronString s, int start, int n)
        {
            string t = s.ToString();
            if (start < 1) start = 1;
            if (start > t.Length) return "";
            return t.Substring(start - 1, Math.Max(0, Math.Min(n, t.Length - start + 1)));
        }
        /// <summary>1-based position of what in s from start on, or 0; an empty what is found nowhere.</summary>
        public static int Find(CrestronString what, CrestronString s, int start)
        {
            string t = s.ToString();
            if (start < 1) start = 1;
            if (start > t.Length || what.Length == 0) return 0;
            return t.IndexOf(what.ToString(), start - 1, StringComparison.Ordinal) + 1;
        }
        public static int Find(CrestronString what, CrestronString s) { return Find(what, s, 1); }
        public static CrestronString Upper(CrestronString s) { return s.ToString().ToUpperInvariant(); }
        public static CrestronString Lower(CrestronString s) { return s.ToString().ToLowerInvariant(); }
        public static int Byte(CrestronString s, int pos) { string t = s.ToString(); return pos >= 1 && pos <= t.Length ? t[pos - 1] : 0; }

        /// <summary>The first run of digits in s (with a leading minus sign), or 0.</summary>
        public static int Atoi(CrestronString s)
        {
            string t = s.ToString();
            int i = 0;
            while (i < t.Length && !char.IsDigit(t[i])) i++;
            int j = i;
            while (j < t.Length && char.IsDigit(t[j])) j++;
            if (i == j) return 0;
            long v = long.Parse(t.Substring(i, Math.Min(j - i, 10)), CultureInfo.InvariantCulture);
            return (int)(i > 0 && t[i - 1] == '-' ? -v : v);
        }
        public static int HextoI(CrestronString s)
        {
            int v = 0;
            foreach (char c in s.ToString())
            {
                int d = Uri.IsHexDigit(c) ? Convert.ToInt32(c.ToString(), 16) : -1;
                if (d < 0) break;
                v = v * 16 + d;
            }
            return v;
        }
        public static CrestronString ItoA(int v) { return v.ToString(CultureInfo.InvariantCulture); }

        /// <summary>Takes everything up to and including the first what out of source; "" when absent.</summary>
        public static CrestronString Remove(CrestronString what, CrestronString source)
        {
            lock (source.Sync)
            {
                string t = source.ToString();
                int i = t.IndexOf(what.ToString(), StringComparison.Ordinal);
                if (i < 0) return "";
                int end = i + what.Length;
                source.UpdateValue(t.Substring(end));
                return t.Substring(0, end);
            }
        }

        /// <summary>Waits until source holds delimiter, then takes the text up to and including it out of source.
        /// While it waits the handler counts as finished.</summary>
        public static CrestronString Gather(CrestronString delimiter, CrestronString source)
        {
            lock (source.Sync)
            {
                bool waited = false;
                int i;
                while ((i = source.ToString().IndexOf(delimiter.ToString(), StringComparison.Ordinal)) < 0)
                {
                    if (!waited) { Activity.End(); waited = true; }
                    System.Threading.Monitor.Wait(source.Sync);
                }
                if (waited) Activity.Begin();
                string t = source.ToString();
                int end = i + delimiter.Length;
                source.UpdateValue(t.Substring(end));
                return t.Substring(0, end);
            }
        }

        /// <summary>A random number from low to high, both included.</summary>
        public static int Random(int low, int high) { return rng.Next(Math.Min(low, high), Math.Max(low, high) + 1); }
        public static int Rnd() { return rng.Next(0, 65536); }

        public static void SetArray(ref ushort[] arr, ushort value) { for (int i = 0; i < arr.Length; i++) arr[i] = value; }
        public static void SetArray(ref short[] arr, short value) { for (int i = 0; i < arr.Length; i++) arr[i] = value; }
        public static void SetArray(InOutArray<DigitalOutput> arr, int value) { for (int i = 1; i <= arr.Count; i++) arr[i].Value = value; }
        public static void SetArray(CrestronString[] arr, CrestronString value) { foreach (CrestronString s in arr) s.UpdateValue(value); }

        /// <summary>
        /// Does nothing in this stub, unlike the runtime's SetEncoding, which sets the string's
        /// encoding.
        /// </summary>
        public static void SetEncoding(CrestronString s, CrestronStringEncoding e) { }
        public static string GetExceptionMessage(Exception e) { return e.Message; }
    }
}
