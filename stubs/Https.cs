// Stand-in for the controller's runtime (Crestron.SimplSharp.Net.Https): the HTTPS client the
// modules post with, doing the real request through .NET's HttpClient (http or https). Not the real runtime.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace Crestron.SimplSharp.Net.Https
{
    public enum RequestType { Post }

    public class HttpsHeader
    {
        public readonly string Name;
        public readonly string Value;
        public HttpsHeader(string name, string value) { Name = name; Value = value; }
    }

    public class HttpsHeaders
    {
        internal readonly List<HttpsHeader> List = new List<HttpsHeader>();
        public void AddHeader(HttpsHeader header) { List.Add(header); }
    }

    /// <summary>The request's address, set from text by Parse.</summary>
    public class HttpsUrl
    {
        internal Uri Uri;
        public void Parse(string url) { Uri = new Uri(url); }
        public override string ToString() { return Uri == null ? "" : Uri.ToString(); }
    }

    public class HttpsClientRequest
    {
        public HttpsUrl Url = new HttpsUrl();
        public HttpsHeaders Header = new HttpsHeaders();
        public RequestType RequestType;
        public string ContentString;
    }

    public class HttpsClientResponse
    {
        public int Code;
        public string ContentString;
    }

    /// <summary>Sends a request and waits for the answer; any status comes back as a response,
    /// a request that cannot be made (no server, bad address, timeout) throws.</summary>
    public class HttpsClient
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        /// <summary>Prints a trace line for each request and answer.</summary>
        public bool Verbose;
        /// <summary>False: the connection is dropped after the answer.</summary>
        public bool KeepAlive = true;

        public HttpsClientResponse Dispatch(HttpsClientRequest request)
        {
            var msg = new HttpRequestMessage(new HttpMethod(request.RequestType.ToString().ToUpperInvariant()), request.Url.Uri);
            if (request.ContentString != null) msg.Content = new ByteArrayContent(Encoding.UTF8.GetBytes(request.ContentString));
            foreach (HttpsHeader h in request.Header.List)
            {
                if (!msg.Headers.TryAddWithoutValidation(h.Name, h.Value) && msg.Content != null)
                    msg.Content.Headers.TryAddWithoutValidation(h.Name, h.Value);
            }
            msg.Headers.ConnectionClose = !KeepAlive;
            if (Verbose) CrestronConsole.PrintLine("HttpsClient: {0} {1}", msg.Method, request.Url);
            using (HttpResponseMessage resp = http.Send(msg))
            {
                var r = new HttpsClientResponse { Code = (int)resp.StatusCode };
                using (var reader = new System.IO.StreamReader(resp.Content.ReadAsStream())) r.ContentString = reader.ReadToEnd();
                if (Verbose) CrestronConsole.PrintLine("HttpsClient: {0} {1}", r.Code, request.Url);
                return r;
            }
        }
    }
}
