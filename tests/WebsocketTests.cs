/*
 * Runs a websocket bridge module through one host session per test, with a ClientWebSocket as the
 * peer. The constructor starts the server on a free port in a fresh root, and Dispose stops it.
 * Output collects in one StringWriter that WaitFor polls, because changes from the client arrive
 * asynchronously. Connect reads the initial sync before tests look at later messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    /// <summary>011 through the host's command reader, with a ClientWebSocket on 127.0.0.1 as the web client.</summary>
    public class WebsocketTests : IDisposable
    {
        /// <summary>
        /// Shared with the session, which writes to it while the test reads it; reads take its
        /// lock.
        /// </summary>
        readonly StringWriter output = new StringWriter();
        readonly Host.Session host;
        readonly int port;

        public WebsocketTests()
        {
            HostRun.NewRoot();
            host = new Host.Session(output);
            port = HostRun.FreePort();
            Do("create VALREVEL ws", "set ws.IPPORT " + port, "start", "push ws.STARTSERVER");
        }

        public void Dispose()
        {
            Do("push ws.STOPSERVER");
            // Waited on only when a client connected, because otherwise the line never appears and
            // WaitFor would fail.
            if (Lines().Contains("ws.IS_CONNECTED = 1")) WaitFor("ws.IS_CONNECTED = 0");
        }

        void Do(params string[] lines) { foreach (string l in lines) host.Execute(l); }
        /// <summary>
        /// Unlike HostRun.Run, this keeps empty lines; callers only search the result.
        /// </summary>
        string[] Lines() { lock (output) return output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray(); }

        void WaitFor(string line)
        {
            // Up to 250 checks 20 ms apart, about five seconds, before the assert reports the
            // missing line.
            for (int i = 0; i < 250 && !Lines().Contains(line); i++) Thread.Sleep(20);
            Assert.Contains(line, Lines());
        }

        /// <summary>Connects and reads the 700 messages (500 digital, 100 analog, 100 string) a new client is sent.</summary>
        ClientWebSocket Connect(out string[] sync)
        {
            var ws = new ClientWebSocket();
            ws.ConnectAsync(new Uri("ws://127.0.0.1:" + port + "/"), new CancellationTokenSource(5000).Token).Wait();
            // All 700 are read here so that later Receive calls see only messages sent after the
            // connect.
            sync = Enumerable.Range(0, 700).Select(i => Receive(ws)).ToArray();
            return ws;
        }

        static string Receive(ClientWebSocket ws)
        {
            var buf = new byte[1024];
            // Decodes the bytes of one receive, up to 1024.
            WebSocketReceiveResult r = ws.ReceiveAsync(new ArraySegment<byte>(buf), new CancellationTokenSource(5000).Token).Result;
            return Encoding.UTF8.GetString(buf, 0, r.Count);
        }

        static void Send(ClientWebSocket ws, string msg)
        {
            ws.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(msg)), WebSocketMessageType.Text, true, new CancellationTokenSource(5000).Token).Wait();
        }

        [Fact]
        public void StartListensOnThePortAndStopClosesIt()
        {
            Assert.Contains("ws.IS_RUNNING = 1", Lines());
            string[] sync;
            ClientWebSocket ws = Connect(out sync);
            Do("push ws.STOPSERVER");
            WaitFor("ws.IS_CONNECTED = 0");
            Assert.Contains("ws.IS_RUNNING = 0", Lines());
            // After the stop nothing accepts on the port, so the connect attempt fails.
            Assert.ThrowsAny<Exception>(() => Connect(out sync));
            // a port already taken: the server reports it and does not run
            var taken = new TcpListener(IPAddress.Loopback, port);
            taken.Start();
            // The button is released first so the next push is a new press; the other listener
            // holding the port makes that start fail.
            try { Do("release ws.STARTSERVER", "push ws.STARTSERVER"); }
            finally { taken.Stop(); }
            // The one running line is still the constructor's, so the failed start did not report
            // running.
            Assert.Single(Lines(), "ws.IS_RUNNING = 1");
            Assert.Contains(Lines(), l => l.StartsWith("WebSocket server could not start on port " + port));
        }

        [Fact]
        public async Task ClientGetsEveryInputOnConnectAndDigitalOutputsDropWhenItLeaves()
        {
            Do("push ws.DIG_INPUTS[3]", "analog ws.ANA_INPUTS[2] 700", "send ws.STR_INPUTS[100] hi");
            string[] sync;
            ClientWebSocket ws = Connect(out sync);
            WaitFor("ws.IS_CONNECTED = 1");
            // Inputs set before the connect appear in the sync, alongside untouched ones such as
            // digital 500 at 0.
            Assert.Contains("{\"kind\":\"digital\",\"index\":3,\"value\":1}", sync);
            Assert.Contains("{\"kind\":\"digital\",\"index\":500,\"value\":0}", sync);
            Assert.Contains("{\"kind\":\"analog\",\"index\":2,\"value\":700}", sync);
            Assert.Contains("{\"kind\":\"string\",\"index\":100,\"value\":\"hi\"}", sync);
            Send(ws, "{\"kind\":\"digital\",\"index\":4,\"value\":1}");
            WaitFor("ws.DIG_OUTPUTS[4] = 1");
            await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, "", new CancellationTokenSource(5000).Token);
            WaitFor("ws.IS_CONNECTED = 0");
            // Closing the client drops the digital output it had set back to 0.
            WaitFor("ws.DIG_OUTPUTS[4] = 0");
        }

        [Fact]
        public void InputChangesReachTheClient()
        {
            string[] sync;
            ClientWebSocket ws = Connect(out sync);
            Do("push ws.DIG_INPUTS[7]", "release ws.DIG_INPUTS[7]", "analog ws.ANA_INPUTS[1] 65535", "send ws.STR_INPUTS[5] h\u00e9 \"x\"");
            // The quotes come back escaped in the JSON, and é is sent as UTF-8.
            Assert.Equal(new[] {
                "{\"kind\":\"digital\",\"index\":7,\"value\":1}", "{\"kind\":\"digital\",\"index\":7,\"value\":0}",
                "{\"kind\":\"analog\",\"index\":1,\"value\":65535}", "{\"kind\":\"string\",\"index\":5,\"value\":\"h\u00e9 \\\"x\\\"\"}" },
                Enumerable.Range(0, 4).Select(i => Receive(ws)));
        }

        [Fact]
        public void ClientMessagesSetTheOutputs()
        {
            string[] sync;
            ClientWebSocket ws = Connect(out sync);
            // The top indexes and the analog maximum, 65535, are all accepted. The string holds a
            // carriage return and line feed, which the expected output line writes as \r\n.
            Send(ws, "{\"kind\":\"digital\",\"index\":500,\"value\":1}");
            Send(ws, "{\"kind\":\"analog\",\"index\":100,\"value\":65535}");
            Send(ws, "{\"kind\":\"string\",\"index\":1,\"value\":\"line\\r\\n\"}");
            WaitFor("ws.DIG_OUTPUTS[500] = 1");
            WaitFor("ws.ANA_OUTPUTS[100] = 65535");
            WaitFor("ws.STR_OUTPUTS[1] = line\\r\\n");
        }

        [Fact]
        public void ServerTracesArePrintedAndABadMessageLeavesTheClientConnected()
        {
            string[] sync;
            ClientWebSocket ws = Connect(out sync);
            Send(ws, "not json");
            Send(ws, "{\"kind\":\"relay\",\"index\":1,\"value\":1}");
            Send(ws, "{\"kind\":\"analog\",\"index\":2,\"value\":70000}");
            Send(ws, "{\"kind\":\"analog\",\"index\":2,\"value\":7}");
            // 70000 is above 65535 and is not applied, unlike 7 on the same index. Seeing 7 arrive
            // shows the client stayed connected through the three bad messages.
            WaitFor("ws.ANA_OUTPUTS[2] = 7");
            string[] o = Lines();
            Assert.Contains("WebSocket server running on port " + port, o);
            Assert.Contains(o, l => l.StartsWith("WebSocket client connected from 127.0.0.1:"));
            Assert.Contains(o, l => l.StartsWith("WebSocket message not applied: not json"));
            Assert.Contains("WebSocket message of unknown kind: {\"kind\":\"relay\",\"index\":1,\"value\":1}", o);
            Assert.Contains(o, l => l.StartsWith("WebSocket message not applied: {\"kind\":\"analog\",\"index\":2,\"value\":70000}"));
        }
    }
}
