/*
 * Holds one outgoing SMS. Newtonsoft.Json serializes each public property under its own name,
 * giving the JSON keys source, from, body, to, schedule, custom_string and list_id.
 */
using Crestron.SimplSharp;
using Crestron.SimplSharp.Net.Https;


using Newtonsoft.Json;

namespace ClickSend_API
{
    public class Message
    {
        private string _source;
        private string _from;
        private string _body;
        private string _to;
        /// <summary>
        /// Clicksend's constructor sets this to 0 on the template message.
        /// </summary>
        private int _schedule;
        private string _custom_string;
        /// <summary>
        /// Nullable, so an unset list id serializes as null rather than 0.
        /// </summary>
        private int? _list_id;



        public string source
        {
            get { return _source; }
            set { _source = value; }
        }

        public string from
        {
            get { return _from; }
            set { _from = value; }
        }

        public string body
        {
            get { return _body; }
            set { _body = value; }
        }

        public string to
        {
            get { return _to; }
            set { _to = value; }
        }

        public int schedule
        {
            get { return _schedule; }
            set { _schedule = value; }
        }

        public string custom_string
        {
            get { return _custom_string; }
            set { _custom_string = value; }
        }

        public int? list_id
        {
            get { return _list_id; }
            set { _list_id = value; }
        }

    }
}
