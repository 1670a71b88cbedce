/*
 * Runs a WebSocket server for a Crestron SIMPL# module and relays signal changes through it.
 * StartServer opens an HttpListener and runs AcceptLoop on a background task. AcceptLoop hands
 * each upgraded connection to its own Serve task, which registers the socket in clients and passes
 * every complete message to Apply, which raises the matching change callback. The Set methods go
 * the other way: each one serializes a change, and Broadcast sends it to a snapshot of clients.
 * The clients list and the listener field are shared between these tasks and the caller's thread
 * under sync. Initialize must run before StartServer, or the port is 0.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Crestron.SimplSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebsocketServer
{
    /// <summary>
    /// A WebSocket server on the given port, on every interface, that carries signal changes both ways,
    /// one JSON text message each: {"kind":"digital"|"analog"|"string","index":n,"value":v}, n 1-based.
    /// Every connected client gets every change; running and connected state go out through the callbacks.
    /// </summary>
    public class WebsocketSrvr
    {
        public delegate void TraceDelegate(SimplSharpString msg);
        public delegate void SignalDelegate(ushort signal, ushort value);
        public delegate void StringSignalDelegate(ushort signal, SimplSharpString value);
        public delegate void StateDelegate(ushort state);

        public TraceDelegate SendTrace { get; set; }
        public SignalDelegate OnDigitalSignalChange { get; set; }
        public SignalDelegate OnAnalogSignalChange { get; set; }
        public StringSignalDelegate OnStringSignalChange { get; set; }
        public StateDelegate OnServerRunningChange { get; set; }
        public StateDelegate OnClientConnectedChange { get; set; }

        /// <summary>
        /// Stays 0 until Initialize is called.
        /// </summary>
        int port;
        /// <summary>
        /// A non-null listener means the server is running; it is read and replaced only under
        /// sync.
        /// </summary>
        HttpListener listener;
        readonly List<WebSocket> clients = new List<WebSocket>();
        readonly object sync = new object();

        public void Initialize(int port) { this.port = port; }

        public void StartServer()
        {
            lock (sync)
            {
                // A second StartServer leaves the running listener alone instead of opening
                // another one on the same port.
                if (listener != null) { Trace("WebSocket server already running on port " + port); return; }
                var l = new HttpListener();
                l.Prefixes.Add("http://+:" + port + "/");
                // When Start fails, listener stays null, so a later StartServer can try again.
                try { l.Start(); }
                catch (Exception e) { Trace("WebSocket server could not start on port " + port + ": " + e.Message); return; }
                listener = l;
                // The local l is passed in, so the loop keeps its own listener even after
                // StopServer nulls the field.
                Task.Run(() => AcceptLoop(l));
            }
            Trace("WebSocket server running on port " + port);
            // The callback is raised outside the lock, so a handler that calls back into the
            // server cannot deadlock on sync.
            if (OnServerRunningChange != null) OnServerRunningChange(1);
        }

        public void StopServer()
        {
            lock (sync)
            {
                if (listener == null) return;
                // Aborting makes each Serve task's pending ReceiveAsync throw, so every Serve ends
                // through its catch and removes its own socket.
                foreach (WebSocket ws in clients.ToArray()) ws.Abort(); // before Close, which writes its HTTP answer again on open connections
                // Closing the listener makes GetContextAsync throw in AcceptLoop, which ends that
                // loop.
                listener.Close();
                listener = null;
            }
            Trace("WebSocket server stopped");
            if (OnServerRunningChange != null) OnServerRunningChange(0);
        }

        public void SetDigitalSignal(ushort signal, ushort state) { Broadcast("digital", signal, state); }
        public void SetAnalogSignal(ushort signal, ushort value) { Broadcast("analog", signal, value); }
        public void SetIndirectTextSignal(ushort signal, string text) { Broadcast("string", signal, text); }

        void Trace(string msg) { if (SendTrace != null) SendTrace(msg); }

        void Broadcast(string kind, ushort index, object value)
        {
            // SetDigitalSignal(3, 1) gives {"kind":"digital","index":3,"value":1}, and a string
            // value is written as a JSON string.
            byte[] msg = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { kind = kind, index = index, value = value }));
            WebSocket[] open;
            // Sending from a snapshot keeps sync free during slow sends, so Serve can add or
            // remove clients meanwhile.
            lock (sync) open = clients.ToArray();
            foreach (WebSocket ws in open)
            {
                // The per-socket lock keeps sends from concurrent Broadcast calls and Serve's
                // CloseOutputAsync from overlapping, because a WebSocket takes one send at a time.
                // A failed client stays in the list until its Serve ends.
                try { lock (ws) ws.SendAsync(new ArraySegment<byte>(msg), WebSocketMessageType.Text, true, CancellationToken.None).GetAwaiter().GetResult(); }
                catch (Exception e) { Trace("WebSocket send failed: " + e.Message); }
            }
        }

        async Task AcceptLoop(HttpListener l)
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = await l.GetContextAsync(); }
                catch (Exception) { return; } // the listener was stopped
                // Plain HTTP requests get a 400 answer, and the loop goes on to the next request.
                if (!ctx.Request.IsWebSocketRequest) { ctx.Response.StatusCode = 400; ctx.Response.Close(); continue; }
                // Serve runs on its own task, so the loop can accept the next client without
                // waiting for this one.
                try { WebSocket ws = (await ctx.AcceptWebSocketAsync(null)).WebSocket; _ = Task.Run(() => Serve(ws, ctx.Request.RemoteEndPoint)); }
                catch (Exception e) { Trace("WebSocket handshake failed: " + e.Message); }
            }
        }

        /// <summary>Reports the client, then applies its messages until it leaves.</summary>
        async Task Serve(WebSocket ws, IPEndPoint from)
        {
            // The socket is registered before the connected callback, so a Broadcast started by
            // that callback already reaches it.
            lock (sync) clients.Add(ws);
            Trace("WebSocket client connected from " + from);
            if (OnClientConnectedChange != null) OnClientConnectedChange(1);
            byte[] buf = new byte[4096];
            var text = new StringBuilder();
            try
            {
                while (true)
                {
                    WebSocketReceiveResult r = await ws.ReceiveAsync(new ArraySegment<byte>(buf), CancellationToken.None);
                    if (r.MessageType == WebSocketMessageType.Close) break;
                    text.Append(Encoding.UTF8.GetString(buf, 0, r.Count));
                    // A message longer than the buffer arrives in several receives, and its parts
                    // collect in text until EndOfMessage.
                    if (!r.EndOfMessage) continue;
                    Apply(text.ToString());
                    text.Clear();
                }
                // This answers the client's close frame, and it is locked like the sends in
                // Broadcast.
                lock (ws) ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).GetAwaiter().GetResult();
            }
            catch (Exception) { } // the client or the server went away
            bool last;
            // last is decided under the same lock as the removal, so exactly one leaving client
            // sees the list empty.
            lock (sync) { clients.Remove(ws); last = clients.Count == 0; }
            ws.Dispose();
            Trace("WebSocket client disconnected from " + from);
            // 1 is reported for each connecting client, but 0 only when the last one leaves, so
            // the callback tracks whether any client is connected.
            if (last && OnClientConnectedChange != null) OnClientConnectedChange(0);
        }

        void Apply(string msg)
        {
            try
            {
                JObject o = JObject.Parse(msg);
                string kind = (string)o["kind"];
                // An index that is not a number, or is outside 0 to 65535, throws here, and the
                // catch below traces the message.
                ushort index = (ushort)o["index"];
                if (kind == "digital" && OnDigitalSignalChange != null) OnDigitalSignalChange(index, (ushort)o["value"]);
                else if (kind == "analog" && OnAnalogSignalChange != null) OnAnalogSignalChange(index, (ushort)o["value"]);
                else if (kind == "string" && OnStringSignalChange != null) OnStringSignalChange(index, (string)o["value"]);
                else if (kind != "digital" && kind != "analog" && kind != "string") Trace("WebSocket message of unknown kind: " + msg);
            }
            catch (Exception e) { Trace("WebSocket message not applied: " + msg + " (" + e.Message + ")"); }
        }
    }
}
