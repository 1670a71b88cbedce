// Stand-in for the controller's module runtime (Crestron.Logos.SplusObjects): the signals,
// signal arrays, parameters and event plumbing that the modules use. Not the real runtime.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII = 1, eEncodingANSI = 2 }

    public delegate object InputChangeHandler(object EventInfo);

    /// <summary>Counts the handlers still running, so the host can wait for a command's work.</summary>
    public static class Activity
    {
        static int busy;
        public static void Begin() { Interlocked.Increment(ref busy); }
        public static void End() { Interlocked.Decrement(ref busy); }
        public static bool Idle { get { return Volatile.Read(ref busy) == 0; } }
        /// <summary>Runs work on its own thread, counted as running until it returns.</summary>
        public static void Run(Action work)
        {
            Begin();
            new Thread(() => { try { work(); } finally { End(); } }) { IsBackground = true }.Start();
        }
    }

    public class InputChangeHandlerWrapper
    {
        readonly InputChangeHandler handler;
        int running;
        public InputChangeHandlerWrapper(InputChangeHandler handler, bool unused) { this.handler = handler; }

        /// <summary>Starts the handler on its own thread unless it is still running for this signal. Text that
        /// reaches a buffer just as its handler ends starts the handler again.</summary>
        internal void Fire(SignalEventArgs args)
        {
            if (Interlocked.Exchange(ref running, 1) == 1) return;
            Activity.Run(() =>
            {
                try { handler(args); }
                finally { Volatile.Write(ref running, 0); }
                var buffer = args.Signal as BufferInput;
                if (buffer != null && buffer.Length > 0) Fire(args);
            });
        }
    }

    public class SignalEventArgs : EventArgs
    {
        public Signal Signal { get; private set; }
        public SignalEventArgs(Signal signal) { Signal = signal; }
    }

    public abstract class Signal
    {
        public SplusObject Owner;
        public uint Number;
        /// <summary>The module's field name and the 1-based array position (0 for a single signal).</summary>
        public string Name;
        public int ArrayIndex;
        /// <summary>Listeners of an output: each sees every update, in order.</summary>
        public event Action<Signal> Updated;
        protected Signal(uint number, SplusObject owner) { Number = number; Owner = owner; }
        protected void Notify() { var u = Updated; if (u != null) u(this); }
        public abstract string Text { get; }
        protected static void FireAll(List<InputChangeHandlerWrapper> list, Signal s)
        {
            InputChangeHandlerWrapper[] copy;
            lock (list) copy = list.ToArray();
            foreach (var w in copy) w.Fire(new SignalEventArgs(s));
        }
    }

    public class DigitalInput : Signal
    {
        public List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        public List<InputChangeHandlerWrapper> OnDigitalRelease = new List<InputChangeHandlerWrapper>();
        public List<InputChangeHandlerWrapper> OnDigitalChange = new List<InputChangeHandlerWrapper>();
        ushort value;
        public DigitalInput(uint number, SplusObject owner) : base(number, owner) { }
        public DigitalInput(uint number, uint first, SplusObject owner) : base(number, owner) { }
        public ushort Value { get { return value; } }
        public override string Text { get { return value.ToString(); } }
        /// <summary>Drives the input as a wired signal does: handlers run only on a change.</summary>
        public void Drive(bool high)
        {
            ushort v = (ushort)(high ? 1 : 0);
            if (v == value) return;
            value = v;
            FireAll(high ? OnDigitalPush : OnDigitalRelease, this);
            FireAll(OnDigitalChange, this);
        }
    }

    public class DigitalOutput : Signal
    {
        int value;
        public DigitalOutput(uint number, SplusObject owner) : base(number, owner) { }
        public int Value
        {
            get { return value; }
            set { int v = value != 0 ? 1 : 0; if (v == this.value) return; this.value = v; Notify(); }
        }
        public override string Text { get { return value.ToString(); } }
    }

    public class AnalogInput : Signal
    {
        public List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();
        ushort value;
        public AnalogInput(uint number, SplusObject owner) : base(number, owner) { }
        public AnalogInput(uint number, uint first, SplusObject owner) : base(number, owner) { }
        public ushort UshortValue { get { return value; } }
        public override string Text { get { return value.ToString(); } }
        public void Drive(ushort v) { value = v; FireAll(OnAnalogChange, this); }
    }

    public class AnalogOutput : Signal
    {
        ushort value;
        public AnalogOutput(uint number, SplusObject owner) : base(number, owner) { }
        public ushort Value { get { return value; } set { this.value = value; Notify(); } }
        public override string Text { get { return value.ToString(); } }
    }

    public class StringInput : CrestronString
    {
        public List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();
        public StringInput(uint number, int maxLength, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, maxLength, owner) { Number = number; }
        public StringInput(uint number, uint first, int maxLength, SplusObject owner) : this(number, maxLength, owner) { }
        public virtual void Drive(string text) { SetText(text); FireAll(OnSerialChange, this); }
    }

    /// <summary>A buffer keeps what arrives; Gather and Remove take text out of it.</summary>
    public class BufferInput : StringInput
    {
        public BufferInput(uint number, int maxLength, SplusObject owner) : base(number, maxLength, owner) { }
        public override void Drive(string text)
        {
            lock (Sync) { SetText(ToString() + text); Monitor.PulseAll(Sync); }
            FireAll(OnSerialChange, this);
        }
    }

    public class StringOutput : CrestronString
    {
        public StringOutput(uint number, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, 65535, owner) { Number = number; }
        public override void UpdateValue(CrestronString s) { UpdateValue(s == null ? "" : s.ToString()); }
        public override void UpdateValue(string s) { SetText(s); Notify(); }
    }

    public class InOutArray<T> where T : class
    {
        readonly T[] items;
        public InOutArray(int count, SplusObject owner) { items = new T[count + 1]; }
        public InOutArray(uint count, SplusObject owner) : this((int)count, owner) { }
        public int Count { get { return items.Length - 1; } }
        public T this[int i]
        {
            get { return items[i]; }
            set { items[i] = value; var s = value as Signal; if (s != null) s.ArrayIndex = i; }
        }
        public T this[uint i] { get { return this[(int)i]; } set { this[(int)i] = value; } }
        public T this[ushort i] { get { return this[(int)i]; } set { this[(int)i] = value; } }
        public T this[short i] { get { return this[(int)i]; } set { this[(int)i] = value; } }
    }

    public abstract class Parameter : Signal
    {
        protected Parameter(uint number, SplusObject owner) : base(number, owner) { }
        public abstract void Set(string text);
    }

    public class UShortParameter : Parameter
    {
        public ushort Value;
        public UShortParameter(uint number, SplusObject owner) : base(number, owner) { }
        public override string Text { get { return Value.ToString(); } }
        public override void Set(string text) { Value = (ushort)ParseNumber(text); }
        static int ParseNumber(string t)
        {
            t = t.Trim();
            if (t.EndsWith("d", StringComparison.OrdinalIgnoreCase)) t = t.Substring(0, t.Length - 1);
            if (t.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return Convert.ToInt32(t.Substring(2), 16);
            if (t.EndsWith("h", StringComparison.OrdinalIgnoreCase)) return Convert.ToInt32(t.Substring(0, t.Length - 1), 16);
            if (t.EndsWith("%")) return (int)Math.Round(double.Parse(t.TrimEnd('%'), System.Globalization.CultureInfo.InvariantCulture) * 65535 / 100);
            if (t.EndsWith("s", StringComparison.OrdinalIgnoreCase)) return (int)Math.Round(double.Parse(t.Substring(0, t.Length - 1), System.Globalization.CultureInfo.InvariantCulture) * 100);
            return int.Parse(t);
        }
    }

    public class StringParameter : CrestronString
    {
        public StringParameter(uint number, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, 65535, owner) { Number = number; }
    }
}
