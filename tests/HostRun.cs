using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives the host example's command reader with typed lines, in a fresh MODULE_ROOT.</summary>
    public static class HostRun
    {
        public static string NewRoot()
        {
            string root = Path.Combine(Path.GetTempPath(), "modules-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("MODULE_ROOT", root);
            return root;
        }

        /// <summary>Copies a seed file shipped in a module's folder to NVRAM\to under the root.</summary>
        public static void Seed(string root, string folder, string file, string to = "")
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Modules.csproj"))) dir = Path.GetDirectoryName(dir);
            Directory.CreateDirectory(Path.Combine(root, "NVRAM", to));
            File.Copy(Path.Combine(dir, folder, file), Path.Combine(root, "NVRAM", to, file));
        }

        /// <summary>A free port on 127.0.0.1: nothing listens on it.</summary>
        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Runs the lines in a new session and returns what it printed, a line each.</summary>
        public static string[] Run(params string[] lines)
        {
            var output = new StringWriter();
            var session = new Host.Session(output);
            foreach (string line in lines) session.Execute(line);
            lock (output) return output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToArray();
        }
    }
}
