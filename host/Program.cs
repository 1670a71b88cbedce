// The host example: does the control program's part. It creates module instances, sets their
// parameters, wires outputs to inputs, starts them and drives their inputs from typed commands,
// printing every output change and everything the modules print.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace Host
{
    /// <summary>
    /// Holds the created module instances by name, plus their creation order, which sets the order
    /// of Start and of NVRAM saving.
    /// </summary>
    public class Session
    {
        readonly TextWriter output;
        readonly Dictionary<string, SplusObject> instances = new Dictionary<string, SplusObject>();
        readonly List<SplusObject> order = new List<SplusObject>();
        /// <summary>
        /// Set by Start; until then Execute saves no NVRAM.
        /// </summary>
        bool started;

        public Session(TextWriter output)
        {
            this.output = output;
            // Module prints go through Write, the same locked writer as the output changes.
            CrestronConsole.Output = Write;
            HostClock.Set(DateTime.Now);
            // Cleared here and set in Start, once every FunctionMain has been launched.
            SplusObject.InitializationComplete.Reset();
        }

        public static int Main(string[] args)
        {
            // Commands come from the file named by the first argument, or else from standard
            // input.
            using (var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In)
                new Session(Console.Out).Run(input);
            return 0;
        }

        /// <summary>
        /// Handler threads and console output both write here, so the lock keeps lines whole, and
        /// Flush shows each line at once.
        /// </summary>
        void Write(string line) { lock (output) { output.WriteLine(line); output.Flush(); } }

        public void Run(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null) Execute(line);
        }

        /// <summary>Runs one command, then waits until the handlers it started have finished.</summary>
        public void Execute(string line)
        {
            // The line splits into at most three words, so the third keeps its spaces: "send
            // tv.tx$ hello world" gives the text "hello world".
            string[] w = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with # are skipped.
            if (w.Length == 0 || w[0].StartsWith("#")) return;
            try
            {
                switch (w[0])
                {
                    case "create": Create(w[1], w[2]); break;
                    case "set": SetParameter(Find(w[1]), w.Length > 2 ? w[2] : ""); break;
                    case "wire": Wire(w[1], w[2]); break;
                    case "start": Start(); break;
                    case "push": ((DigitalInput)Find(w[1])).Drive(true); break;
                    case "release": ((DigitalInput)Find(w[1])).Drive(false); break;
                    case "pulse":
                        ((DigitalInput)Find(w[1])).Drive(true);
                        WaitIdle();
                        ((DigitalInput)Find(w[1])).Drive(false);
                        break;
                    // The value wraps in C#'s default unchecked context: "analog x.lvl 70000"
                    // drives 70000 - 65536 = 4464.
                    case "analog": ((AnalogInput)Find(w[1])).Drive((ushort)int.Parse(w[2], CultureInfo.InvariantCulture)); break;
                    case "send": ((StringInput)Find(w[1])).Drive(Unescape(w.Length > 2 ? w[2] : "")); break;
                    case "clock": HostClock.Set(DateTime.Parse(w[1] + (w.Length > 2 ? " " + w[2] : ""), CultureInfo.InvariantCulture)); break;
                    // Takes seconds, which may be fractional: "sleep 0.5" sleeps 500 ms.
                    case "sleep": Thread.Sleep((int)(double.Parse(w[1], CultureInfo.InvariantCulture) * 1000)); break;
                    default: Write("? unknown command: " + w[0]); break;
                }
            }
            catch (Exception e) when (!(e is OutOfMemoryException))
            {
                Write("? " + line.Trim() + ": " + e.Message);
            }
            // Runs even after a failed command, so the next command never overlaps handlers still
            // running from this one.
            WaitIdle();
            if (started) SaveMemory();
        }

        /// <summary>Keeps every started instance's NVRAM fields under MODULE_ROOT, so they survive a restart.</summary>
        void SaveMemory()
        {
            // The first IOException stops the saving, so instances later in order are not saved
            // for that command.
            try { foreach (SplusObject obj in order) obj.SaveNvram(); }
            catch (IOException e) { Write("? nvram: " + e.Message); }
        }

        /// <summary>Waits until no handler is running (one waiting in Gather counts as finished).</summary>
        public static void WaitIdle()
        {
            // Idle must be seen on three checks in a row, about 10 ms apart, so one momentary idle
            // reading is not enough.
            for (int quiet = 0; quiet < 3; )
            {
                Thread.Sleep(10);
                quiet = Activity.Idle ? quiet + 1 : 0;
            }
        }

        void Create(string className, string name)
        {
            // Takes the first SplusObject subclass in the Modules assembly whose name matches,
            // with or without the UserModuleClass_ prefix.
            Type type = Assembly.Load("Modules").GetTypes()
                .FirstOrDefault(t => t.IsSubclassOf(typeof(SplusObject)) && (t.Name == className || t.Name == "UserModuleClass_" + className));
            if (type == null) throw new ArgumentException("no module class " + className);
            var obj = (SplusObject)Activator.CreateInstance(type, name, name, CrestronStringEncoding.eEncodingASCII);
            obj.LogosSplusInitialize();
            obj.LogosSimplSharpInitialize();
            // Names every Signal field and every element of each InOutArray field, so outputs can
            // print labels and Find can reach them by name.
            foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object v = f.GetValue(obj);
                if (v is Signal) Name((Signal)v, f.Name, 0);
                else if (v != null && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(InOutArray<>))
                {
                    int count = (int)f.FieldType.GetProperty("Count").GetValue(v);
                    PropertyInfo item = f.FieldType.GetProperty("Item", new[] { typeof(int) });
                    // Array elements are 1-based, from 1 up to Count.
                    for (int i = 1; i <= count; i++)
                    {
                        var s = item.GetValue(v, new object[] { i }) as Signal;
                        if (s != null) Name(s, f.Name, i);
                    }
                }
            }
            instances[name] = obj;
            // order keeps creation order for Start and SaveMemory.
            order.Add(obj);
        }

        void Name(Signal s, string field, int index)
        {
            s.Name = field;
            s.ArrayIndex = index;
            // Only outputs print their changes, as label = escaped text.
            if (s is DigitalOutput || s is AnalogOutput || s is StringOutput)
                s.Updated += u => Write(Label(u) + " = " + Escape(u.Text));
        }

        static string Label(Signal s)
        {
            // Field tx__DOLLAR__ of instance tv at element 2 gives "tv.tx$[2]".
            return s.Owner.InstanceName + "." + s.Name.Replace("__DOLLAR__", "$") + (s.ArrayIndex > 0 ? "[" + s.ArrayIndex + "]" : "");
        }

        /// <summary>Wires one output to one input, or, named without an index, each element of an output array to the same element of an input array.</summary>
        void Wire(string from, string to)
        {
            // A path with an index names one signal. Without one, the field is fetched to tell a
            // single signal from an array.
            object arr = from.Contains("[") ? null : Field(from);
            if (arr is Signal || arr == null) Wire(Find(from), Find(to));
            else for (int i = 1; i <= (int)arr.GetType().GetProperty("Count").GetValue(arr); i++) Wire(Find(from + "[" + i + "]"), Find(to + "[" + i + "]"));
        }

        /// <summary>The value of the field an "instance.NAME" path names, with $ for __DOLLAR__.</summary>
        object Field(string path)
        {
            int dot = path.IndexOf('.');
            SplusObject obj;
            if (dot < 0 || !instances.TryGetValue(path.Substring(0, dot), out obj)) throw new ArgumentException("no instance in " + path);
            // Paths write $ where the field names have __DOLLAR__.
            FieldInfo f = obj.GetType().GetField(path.Substring(dot + 1).Replace("$", "__DOLLAR__"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f == null) throw new ArgumentException("no signal " + path);
            return f.GetValue(obj);
        }

        /// <summary>Finds a signal by "instance.NAME" or "instance.NAME[i]", with $ for __DOLLAR__.</summary>
        Signal Find(string path)
        {
            int index = 0, br = path.IndexOf('[');
            // "tv.in[3]" gives index 3 and path "tv.in".
            if (br >= 0) { index = int.Parse(path.Substring(br + 1).TrimEnd(']'), CultureInfo.InvariantCulture); path = path.Substring(0, br); }
            object v = Field(path);
            if (index > 0 && v != null && !(v is Signal)) v = v.GetType().GetProperty("Item", new[] { typeof(int) }).GetValue(v, new object[] { index });
            if (!(v is Signal)) throw new ArgumentException("no signal " + path);
            return (Signal)v;
        }

        static void SetParameter(Signal p, string value)
        {
            // String parameters get escape sequences decoded; any other kind must be a Parameter,
            // or the cast throws and Execute prints the error.
            if (p is CrestronString) ((CrestronString)p).UpdateValue(Unescape(value));
            else ((Parameter)p).Set(value);
        }

        static void Wire(Signal from, Signal to)
        {
            // Output and input kinds must match: digital drives digital (nonzero means true),
            // analog drives analog, anything else drives a string input. A mismatch throws only
            // when the output updates, not when the wire is made.
            from.Updated += s =>
            {
                if (to is DigitalInput) ((DigitalInput)to).Drive(((DigitalOutput)s).Value != 0);
                else if (to is AnalogInput) ((AnalogInput)to).Drive(((AnalogOutput)s).Value);
                else ((StringInput)to).Drive(s.Text);
            };
        }

        void Start()
        {
            foreach (SplusObject obj in order)
            {
                // Saved values are restored before FunctionMain, so main sees them.
                obj.RestoreNvram();
                // Running main through Activity lets WaitIdle wait for it.
                Activity.Run(() => obj.FunctionMain(null));
            }
            started = true;
            SplusObject.InitializationComplete.Set();
        }

        public static string Unescape(string s)
        {
            // Turns \r, \n, \t and \\ into their characters and leaves any other backslash as it
            // is, so the typed "a\tb" becomes a, a tab, then b.
            return System.Text.RegularExpressions.Regex.Replace(s, @"\\([\\rnt])", m => m.Groups[1].Value == "r" ? "\r" : m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value == "t" ? "\t" : "\\");
        }

        static string Escape(string s)
        {
            // Backslashes are not doubled, so a printed \n may also have been a real backslash
            // followed by n.
            return s.Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
        }
    }
}
