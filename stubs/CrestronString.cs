// Stand-in for the controller's module runtime: CrestronString, the runtime's string with a
// fixed capacity. Not the real runtime.
namespace Crestron.Logos.SplusObjects
{
    public class CrestronString : Signal
    {
        string text = "";
        readonly int max;
        /// <summary>Guards the text where a handler waits in Gather for more of it.</summary>
        public readonly object Sync = new object();

        public CrestronString() : this(CrestronStringEncoding.eEncodingASCII, 65535, null) { }
        public CrestronString(string s) : this() { SetText(s); }
        public CrestronString(int maxLength, SplusObject owner) : this(CrestronStringEncoding.eEncodingASCII, maxLength, owner) { }
        /// <summary>
        /// The encoding argument is ignored in this stub, whereas the runtime's CrestronString
        /// keeps the encoding it is given.
        /// </summary>
        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner) : base(0, owner) { max = maxLength; }

        protected void SetText(string s)
        {
            s = s ?? "";
            lock (Sync) text = s.Length > max ? s.Substring(0, max) : s;
        }
        public virtual void UpdateValue(string s) { SetText(s); }
        public virtual void UpdateValue(CrestronString s) { UpdateValue(s == null ? "" : s.ToString()); }
        public int Length { get { return text.Length; } }
        public override string Text { get { return text; } }
        public override string ToString() { return text; }

        public static implicit operator CrestronString(string s) { return new CrestronString(s); }
        /// <summary>Joins the texts (a string on either side joins the same way).</summary>
        public static string operator +(CrestronString a, CrestronString b) { return string.Concat(a, b); }
        public static bool operator ==(CrestronString a, CrestronString b) { return (object)a == null || (object)b == null ? (object)a == (object)b : a.text == b.text; }
        public static bool operator !=(CrestronString a, CrestronString b) { return !(a == b); }
        public static bool operator ==(CrestronString a, string b) { return (object)a == null ? b == null : a.text == b; }
        public static bool operator !=(CrestronString a, string b) { return !(a == b); }
        public static bool operator ==(string a, CrestronString b) { return b == a; }
        public static bool operator !=(string a, CrestronString b) { return !(b == a); }
        public override bool Equals(object o) { return o != null && text == o.ToString(); }
        public override int GetHashCode() { return text.GetHashCode(); }
    }
}
