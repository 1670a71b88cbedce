/*
 * Wraps the message list so it serializes as an object holding one messages array.
 */
using Crestron.SimplSharp;
using Crestron.SimplSharp.Net.Https;

using System.Collections.Generic;

using Newtonsoft.Json;

namespace ClickSend_API
{
    public class sms
    {
        private List<Message> _messages;

        public List<Message> messages
        {
            get { return _messages; }
            set { _messages = value; }
        }
    }
}
