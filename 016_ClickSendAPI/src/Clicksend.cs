/*
 * Builds SMS send requests as JSON and posts them over HTTPS with Basic authentication, returning
 * the outcome as text. The caller fills Username, Password, Server and the template message in
 * mess, then calls sendSMS for one recipient or sendManySMS for a semicolon-separated list in
 * multiple_numbers. Both rebuild the shared mysms.messages list and then call sendCall. sendCall
 * serializes mysms, posts it, maps the status code to errmsg and returns that text.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Crestron.SimplSharp;
using Crestron.SimplSharp.Cryptography.X509Certificates;
using Crestron.SimplSharp.Net;
using Crestron.SimplSharp.Net.Https;
using Newtonsoft.Json;

namespace ClickSend_API
{
	public class Clicksend
	{
        /// <summary>
        /// Signature for a callback that takes a SimplSharpString and returns a UInt16; an instance
        /// is stored through myDel.
        /// </summary>
        public delegate UInt16 OutputDelegate(SimplSharpString str);
        public string Username;
        public string Password;
        /// <summary>
        /// Full request URL parsed in sendCall; every send posts to it.
        /// </summary>
        public string Server;

        /// <summary>
        /// Last outcome text, set from the status code or an exception message and also returned by
        /// sendCall.
        /// </summary>
        public string errmsg;

        /// <summary>
        /// Recipients for sendManySMS, separated by semicolons; it must be non-null before that
        /// call, since Split is called on it.
        /// </summary>
        public string multiple_numbers;
        
        /// <summary>
        /// Template message: sendSMS posts this object itself, while sendManySMS copies every field
        /// except to.
        /// </summary>
        public Message mess;
        public sms mysms;

        //outsignal
        private OutputDelegate _myDel;

		/// <summary>
		/// Sets defaults of schedule 0, an empty custom_string and a fixed source; from, body, to
		/// and list_id stay null until set.
		/// </summary>
		public Clicksend()
		{
            mess = new Message();
            mysms = new sms();
            mysms.messages = new List<Message>();

            mess.schedule = 0;
            mess.custom_string = "";
            mess.source = "CrestronModule";
		}

        //setup delegate
        public OutputDelegate myDel
        {
            get { return _myDel; }
            set { _myDel = value; }
        } 

        /// <summary>
        /// Base64 of the ASCII bytes of Username:Password; for example user a and password b give
        /// "Basic YTpi", and non-ASCII characters become '?'.
        /// </summary>
        private string makeAUTH()
        {
            byte[] authvalue = System.Text.Encoding.ASCII.GetBytes(Username + ":" + Password);
            string base64token = System.Convert.ToBase64String(authvalue);

            return ("Basic " + base64token);
        }

        /// <summary>
        /// Static UTF-8 Base64 helper; makeAUTH does not use it and encodes ASCII instead.
        /// </summary>
        public static string Base64Encode(string plainText) 
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }



        public string sendSMS()
        {
             // Clearing first stops recipients from an earlier send from being posted again.
             mysms.messages.Clear();
            
             
            mysms.messages.Add(mess);

            CrestronConsole.PrintLine(JsonConvert.SerializeObject(mysms));
            
            CrestronConsole.PrintLine("+--------------------------+");
            CrestronConsole.PrintLine("|  Response from Auth |");
            CrestronConsole.PrintLine("+--------------------------+");
            CrestronConsole.PrintLine("");

            return sendCall();
        }

        public string sendManySMS()
        {
            mysms.messages.Clear();

            // "a;b" gives two messages; an empty entry, such as one from a trailing semicolon,
            // still yields a message with an empty to.
            string[] RecNumbers = multiple_numbers.Split(';');
            
            foreach (string num in RecNumbers)
            {
                // A fresh object per recipient lets each carry its own to; adding mess repeatedly
                // would make every entry show the last number.
                mysms.messages.Add(new Message
                {
                    source= mess.source,
                    from = mess.from,
                    body =  mess.body,
                    to = num,
                    schedule= mess.schedule,
                    custom_string = mess.custom_string,
                    list_id = mess.list_id
                });
            }
            
            CrestronConsole.PrintLine(JsonConvert.SerializeObject(mysms));
                        
            return sendCall();
        }

        /// <summary>
        /// Posts whatever mysms currently holds; it is reached through sendSMS or sendManySMS but
        /// is also public.
        /// </summary>
        public string sendCall()
        {
            HttpsHeaders headers = new HttpsHeaders();

           
            string URI = Server;

            HttpsClient client;
            // A new client per call; with KeepAlive off, no connection is reused between sends.
            client = new HttpsClient();
            client.Verbose = true; // print trace messages to the console     
            client.KeepAlive = false; // set this client to immediately drop the connection after receiving a response

            try
            {

                HttpsClientRequest request = new HttpsClientRequest();
                request.Url.Parse(URI);

                headers.AddHeader(new HttpsHeader("Content-Type", "application/json"));
                // Built from the current credentials on each call, so changes to Username or
                // Password apply to the next send.
                headers.AddHeader(new HttpsHeader("authorization", makeAUTH()));

                request.Header = (headers);
                request.RequestType = RequestType.Post;
                request.ContentString = JsonConvert.SerializeObject(mysms);

                HttpsClientResponse resp = client.Dispatch(request);
               
                CrestronConsole.PrintLine("+--------------------------+");
                CrestronConsole.PrintLine("|  Response from Clicksend |");
                CrestronConsole.PrintLine("+--------------------------+");
                CrestronConsole.PrintLine("RESULT:{0}",resp.Code.ToString());
                CrestronConsole.PrintLine(resp.ContentString);

                // Only 200, 400, 401 and 500 get wording; any other code, for example 404, becomes
                // "HTTP 404".
                switch(resp.Code)
                { 
                    case 200:
                        errmsg = "Request completed successfully.";
                        break;
                    case 400:
                        errmsg = "Bad Request";
                        break;
                    case 401:
                        errmsg = "Authorisation Failed";
                        break;
                    case 500:
                        errmsg = "Internal Server Error";
                        break;       
                    default:
                        errmsg = "HTTP " + resp.Code.ToString();
                        break;
                }
                
                return errmsg;

            }
            catch(Exception ex)
            {
                // The exception is logged with the URL, and its message is stored in errmsg and
                // returned.
                ErrorLog.Exception(string.Format("Error request URL[{0}]ERROR:{1}",URI, ex.Message), ex);
                return errmsg = ex.Message;
            }
        }
        

	}
}
