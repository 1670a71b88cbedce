// Stand-in for the controller's runtime (Crestron.SimplSharp and the namespaces the modules only
// import): locks, events, console and error log, written on .NET's own classes. Not the real runtime.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    public class CCriticalSection
    {
        public void Enter() { Monitor.Enter(this); }
        public void Leave() { Monitor.Exit(this); }
    }

    public class CEvent
    {
        readonly ManualResetEvent ev = new ManualResetEvent(false);
        public void Close() { ev.Close(); }
        public bool Reset() { return ev.Reset(); }
        public bool Set() { return ev.Set(); }
        public bool Wait(int timeOutInMs) { return ev.WaitOne(timeOutInMs); }
    }

    public class CMutex
    {
        readonly Mutex m = new Mutex();
        public void Close() { m.Close(); }
        public void ReleaseMutex() { m.ReleaseMutex(); }
        public bool WaitForMutex() { return m.WaitOne(); }
    }

    public class SimplSharpString
    {
        readonly string s;
        public SimplSharpString(string s) { this.s = s ?? ""; }
        public static implicit operator SimplSharpString(string s) { return new SimplSharpString(s); }
        public override string ToString() { return s; }
    }

    /// <summary>The controller's console: everything goes to the host's output.</summary>
    public static class CrestronConsole
    {
        public static void PrintLine(string format, params object[] args) { Out(args.Length == 0 ? format : string.Format(format, args)); }
        /// <summary>Where the host sends what the program prints.</summary>
        public static Action<string> Output = Console.WriteLine;
        internal static void Out(string s) { Output(s); }
    }

    /// <summary>
    /// Entries only go to the console with a "Notice: " or "Error: " prefix, whereas the
    /// controller's ErrorLog records them in the controller's error log.
    /// </summary>
    public static class ErrorLog
    {
        static void Log(string level, string format, object[] args)
        {
            string msg = format;
            try { if (args.Length > 0) msg = string.Format(format, args); } catch (FormatException) { }
            CrestronConsole.Out(level + ": " + msg);
        }
        public static void Notice(string format, params object[] args) { Log("Notice", format, args); }
        public static void Error(string format, params object[] args) { Log("Error", format, args); }
        public static void Exception(string message, Exception e) { Log("Error", message, new object[] { e.Message }); }
    }
}

namespace Crestron.SimplSharp.CrestronSockets { class ImportedOnly { } }
namespace Crestron.SimplSharp.Cryptography.X509Certificates { class ImportedOnly { } }
namespace Crestron.SimplSharp.Net { class ImportedOnly { } }
namespace Crestron.SimplSharp.Reflection { class ImportedOnly { } }
namespace Crestron.SimplSharp.SmartObjects { class ImportedOnly { } }
namespace Crestron.SimplSharpPro { class ImportedOnly { } }
namespace Crestron.SimplSharpPro.CrestronThread { class ImportedOnly { } }
namespace Crestron.SimplSharpPro.CrestronXPanel { class ImportedOnly { } }
namespace Crestron.SimplSharpPro.Critical { class ImportedOnly { } }
namespace Crestron.SimplSharpPro.DeviceSupport { class ImportedOnly { } }
namespace Crestron.SimplSharpPro.Diagnostics { class ImportedOnly { } }
namespace Crestron.SimplSharpPro.EthernetCommunication { class ImportedOnly { } }
namespace Crestron.SimplSharpPro.UI { class ImportedOnly { } }
namespace Crestron.Logos.SplusLibrary.CrestronThreading { class ImportedOnly { } }
namespace Amib.Threading { class ImportedOnly { } }
namespace Amib.Threading.Internal { class ImportedOnly { } }
namespace Amib.Threading.Priorities { class ImportedOnly { } }
