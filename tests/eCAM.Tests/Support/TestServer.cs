using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace eCAM.Tests.Support
{
    /// <summary>
    /// The stand-in trust services, started once for the test run on a free loopback port, and the
    /// settings the app's start reads (ECAM_SERVER, ECAM_CONFIG). The app's files (its database)
    /// go to a folder of the run's own.
    /// </summary>
    public static class TestServer
    {
        static readonly Lazy<string> url = new Lazy<string>(() => Start(14, "server"));
        static readonly ConcurrentDictionary<string, Lazy<string>> others = new ConcurrentDictionary<string, Lazy<string>>();

        public static string Url => url.Value;

        public static readonly string FilesPath = Path.Combine(Path.GetTempPath(), "ecam-tests-" + Guid.NewGuid().ToString("N"));

        static TestServer()
        {
            global::Android.Device.FilesPath = FilesPath;
        }

        /// <summary>Server running and settings applied; the app's start reads them when a device starts.
        /// With another trust id or an instance name: a server of its own (started once), answering as that
        /// trust, for builds with another trustId or tests whose uploads must not reach the shared one.</summary>
        public static void Use(string config = "DomesticDev", int trustId = 14, string instance = null)
        {
            string key = instance ?? "trust" + trustId;
            Environment.SetEnvironmentVariable("ECAM_SERVER", key == "trust14" ? Url : others.GetOrAdd(key, k => new Lazy<string>(() => Start(trustId, k))).Value);
            Environment.SetEnvironmentVariable("ECAM_CONFIG", config);
        }

        /// <summary>GET of one of the stand-in's inspection pages, e.g. /stub/uploads (of the server in use).</summary>
        public static string Get(string path)
        {
            using (var client = new WebClient()) return client.DownloadString((Environment.GetEnvironmentVariable("ECAM_SERVER") ?? Url) + path);
        }

        public static string Post(string path)
        {
            using (var client = new WebClient()) return client.UploadString((Environment.GetEnvironmentVariable("ECAM_SERVER") ?? Url) + path, "");
        }

        static string Start(int trustId, string name)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "eCAM.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            string dll = Path.Combine(root, "stubs", "Server", "bin", "Debug", "net10.0", "Server.dll");
            var info = new ProcessStartInfo("dotnet", $"\"{dll}\" --port {port} --trust-id {trustId} --parent-pid {Process.GetCurrentProcess().Id} --runtime \"{Path.Combine(FilesPath, name)}\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            var process = Process.Start(info);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { process.Kill(); } catch { } };
            var ready = new ManualResetEventSlim();
            var errors = new System.Text.StringBuilder();
            // Read on threads of their own: Mono's asynchronous reads of a pipe each hold a pool thread for good,
            // which starves the pool the app's service calls complete on.
            Read(process.StandardOutput, line => { if (line.Contains("Stand-in trust services")) ready.Set(); });
            Read(process.StandardError, line => { lock (errors) errors.AppendLine(line); });
            if (!ready.Wait(TimeSpan.FromSeconds(60))) throw new InvalidOperationException("The stand-in server did not start: " + dll + "\n" + errors);
            return "http://127.0.0.1:" + port;
        }

        static void Read(StreamReader reader, Action<string> onLine) => new Thread(() =>
        {
            string line;
            while ((line = reader.ReadLine()) != null) onLine(line);
        }) { IsBackground = true }.Start();
    }
}
