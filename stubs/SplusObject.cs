// Stand-in for the controller's module runtime: the SplusObject base class of every module, its
// start-up members and the structures it keeps. Not the real runtime.
using System;
using System.Collections.Generic;
using System.Threading;
using Crestron.SimplSharp;

namespace Crestron.Logos.SplusObjects
{
    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public class SignalList : Dictionary<uint, Signal>
    {
        public new void Add(uint number, Signal s) { this[number] = s; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int position, bool isStructure, bool isVolatile) { }
    }

    public class SplusStructureBase
    {
        protected SplusObject Owner;
        public SplusStructureBase(SplusObject __caller__) { Owner = __caller__; }
        public SplusStructureBase(SplusObject __caller__, bool bIsStructureVolatile) { Owner = __caller__; }
        public void PopulateCustomAttributeList(bool isVolatile) { }
    }

    public class SimplPlusException : Exception
    {
        public SimplPlusException(Exception e, SplusObject owner) : base(e.Message, e) { }
    }

    public abstract partial class SplusObject
    {
        public string InstanceName;
        protected SplusStructureBase NVRAM;
        public SignalList m_DigitalInputList = new SignalList();
        public SignalList m_DigitalOutputList = new SignalList();
        public SignalList m_AnalogInputList = new SignalList();
        public SignalList m_AnalogOutputList = new SignalList();
        public SignalList m_StringInputList = new SignalList();
        public SignalList m_StringOutputList = new SignalList();
        public SignalList m_ParameterList = new SignalList();
        /// <summary>Set by the control program once every module is created and its parameters set.</summary>
        public static readonly ManualResetEvent InitializationComplete = new ManualResetEvent(false);

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType) { this.InstanceName = InstanceName; }

        public virtual void LogosSplusInitialize() { }
        public virtual void LogosSimplSharpInitialize() { }
        public virtual object FunctionMain(object __obj__) { return __obj__; }

        protected SplusExecutionContext SplusThreadStartCode(object args) { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusFunctionMainStartCode() { return new SplusExecutionContext(); }
        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode() { return new SplusExecutionContext(); }
        protected void ObjectCatchHandler(Exception e) { Print("Exception in {0}: {1}\r\n", InstanceName, e.ToString()); }
        protected void ObjectFinallyHandler() { }
        protected void ObjectFinallyHandler(object args) { }
        protected void ObjectFinallyHandler(SignalEventArgs args) { }
        protected void WaitForInitializationComplete() { InitializationComplete.WaitOne(); }

        /// <summary>Where this instance's prints go: the console of the program that created it.</summary>
        public Action<string> Console = CrestronConsole.Output;
        public void Print(string format, params object[] args) { Console(Format(format, args)); }
        public void Trace(string format, params object[] args) { Console(Format(format, args)); }
        protected void GenerateUserError(string format, params object[] args) { Console("Error: " + Format(format, args)); }
        protected void GenerateUserNotice(string format, params object[] args) { Console("Notice: " + Format(format, args)); }
        static string Format(string format, object[] args)
        {
            return (args == null || args.Length == 0 ? format : string.Format(format, args)).TrimEnd('\r', '\n');
        }
        public void MakeString(CrestronString dest, string format, params object[] args) { dest.UpdateValue(string.Format(format, args)); }
        protected int Mod(int a, int b) { return a % b; }
        public int Byte(CrestronString s, int pos) { return Crestron.Logos.SplusLibrary.Functions.Byte(s, pos); }
        protected void SetByte(CrestronString s, int pos, ushort value)
        {
            string t = s.ToString().PadRight(pos, '\0');
            s.UpdateValue(t.Substring(0, pos - 1) + (char)value + t.Substring(pos));
        }
        /// <summary>
        /// This stub counts any signal object that exists as defined, whereas on the controller
        /// IsSignalDefined reports whether the signal is actually connected to a signal in the
        /// SIMPL program.
        /// </summary>
        protected bool IsSignalDefined(Signal s) { return s != null; }
    }
}
