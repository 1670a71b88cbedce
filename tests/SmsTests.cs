/*
 * Checks the SMS module against a small HTTP listener on the loopback address. SmsServer answers
 * requests in turn with the status codes it is given and records each request. The tests can
 * therefore check both the printed results and the exact JSON posted, including basic
 * authorization and one message object per recipient.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    public class SmsTests
    {
        /// <summary>
        /// Prefix of a create command; each test appends the instance name.
        /// </summary>
        const string Module = "create SENDSMSCLICKSEND__V1_3 ";

        /// <summary>An HTTP server on 127.0.0.1 that answers each request with the next of the given codes
        /// and keeps the request line, content type, authorization and body it received.</summary>
        sealed class SmsServer : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            /// <summary>
            /// Appended to on the listener task under a lock.
            /// </summary>
            public readonly List<string[]> Requests = new List<string[]>();
            public readonly string Url;

            public SmsServer(params int[] codes)
            {
                // Url adds the path the tests pass as SERVER, while the listener takes every path
                // under the root.
                string root = "http://127.0.0.1:" + HostRun.FreePort() + "/";
                Url = root + "v3/sms/send";
                listener.Prefixes.Add(root);
                listener.Start();
                // Serves exactly as many requests as codes were given, one after another, and
                // answers each with its code and a body of "{}". Any later request gets no answer.
                Task.Run(() =>
                {
                    // Stopping the listener while GetContext waits ends the task through the
                    // filtered catch, so Dispose needs no other signal.
                    try
                    {
                        foreach (int code in codes)
                        {
                            HttpListenerContext c = listener.GetContext();
                            string body = new StreamReader(c.Request.InputStream).ReadToEnd();
                            lock (Requests) Requests.Add(new[] { c.Request.HttpMethod + " " + c.Request.Url.AbsolutePath,
                                c.Request.ContentType, c.Request.Headers["Authorization"], body });
                            c.Response.StatusCode = code;
                            c.Response.Close(new byte[] { (byte)'{', (byte)'}' }, false);
                        }
                    }
                    catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException) { }
                });
            }

            public void Dispose() { listener.Stop(); listener.Close(); }
        }

        [Fact]
        public void SendPostsOneMessageWithJsonAndBasicAuthorization()
        {
            using (var srv = new SmsServer(200))
            {
                string[] o = HostRun.Run(Module + "sms", "set sms.SENDFROM Office", "start", "send sms.SERVER " + srv.Url,
                    "send sms.USER user", "send sms.PASSWORD pass", "send sms.SENDTO +4712345678", "send sms.BODY Hello there", "pulse sms.SEND");
                Assert.Contains("RESULT:200", o);
                Assert.Equal("sms.ERROR_MSG = Request completed successfully.", o.Last());
                // The authorization is the Basic value for the user and password given. The from
                // field carries SENDFROM, while source is fixed.
                string[] r = Assert.Single(srv.Requests);
                Assert.Equal(new[] { "POST /v3/sms/send", "application/json", "Basic dXNlcjpwYXNz",
                    "{\"messages\":[{\"source\":\"CrestronModule\",\"from\":\"Office\",\"body\":\"Hello there\",\"to\":\"+4712345678\",\"schedule\":0,\"custom_string\":\"\",\"list_id\":null}]}" }, r);
            }
        }

        [Fact]
        public void SendManyPostsOneMessagePerNumberInOneRequestAndShowsARefusal()
        {
            using (var srv = new SmsServer(401))
            {
                string[] o = HostRun.Run(Module + "sms", "set sms.SENDFROM Office", "start", "send sms.SERVER " + srv.Url,
                    "send sms.USER user", "send sms.PASSWORD pass", "send sms.SENDCC +111;+222", "send sms.BODY Hi", "pulse sms.SENDMANY");
                // The two numbers from SENDCC, split at the semicolon, go as two message objects
                // in one request. The 401 answer shows as the authorisation failure.
                string[] r = Assert.Single(srv.Requests);
                Assert.Equal("{\"messages\":[{\"source\":\"CrestronModule\",\"from\":\"Office\",\"body\":\"Hi\",\"to\":\"+111\",\"schedule\":0,\"custom_string\":\"\",\"list_id\":null}," +
                    "{\"source\":\"CrestronModule\",\"from\":\"Office\",\"body\":\"Hi\",\"to\":\"+222\",\"schedule\":0,\"custom_string\":\"\",\"list_id\":null}]}", r[3]);
                Assert.Equal("sms.ERROR_MSG = Authorisation Failed", o.Last());
            }
        }

        /// <summary>200 pulses success; an unreachable server after that success, a 401, and a 404 after a success pulse fail.</summary>
        [Fact]
        public void SendTestPulsesSuccessOn200AndFailOtherwise()
        {
            using (var srv = new SmsServer(200, 401, 200, 404))
            {
                // Codes are used in order. a's first send gets 200, and a's second goes to a free
                // port where nothing listens, so it never reaches the server. b's three sends get
                // 401, 200 and 404.
                string[] o = HostRun.Run(Module + "a", Module + "b", "set a.TEST_TEXT_TEXT Test", "set b.TEST_TEXT_TEXT Test", "start",
                    "send a.SERVER " + srv.Url, "send a.TEST_SEND_NUMBER +111", "pulse a.SENDTEST",
                    "send a.SERVER http://127.0.0.1:" + HostRun.FreePort() + "/v3/sms/send", "pulse a.SENDTEST",
                    "send b.SERVER " + srv.Url, "send b.TEST_SEND_NUMBER +111", "pulse b.SENDTEST", "pulse b.SENDTEST", "pulse b.SENDTEST");
                // Filtering on "_MSG = 1" keeps only the rising edge of each pulse, one line per
                // send.
                Assert.Equal(new[] { "a.SMS_TEST_SUCCESS_MSG = 1", "a.SMS_TEST_FAIL_MSG = 1", "b.SMS_TEST_FAIL_MSG = 1",
                    "b.SMS_TEST_SUCCESS_MSG = 1", "b.SMS_TEST_FAIL_MSG = 1" }, o.Where(l => l.EndsWith("_MSG = 1")).ToArray());
                // Four requests, because the unreachable send adds none.
                Assert.Equal(4, srv.Requests.Count);
            }
        }
    }
}
