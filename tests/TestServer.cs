using CloudApi;
using Newtonsoft.Json.Linq;
using RC.ApiClient.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Tests
{
    /// <summary>Starts the cloud API stand-in in this process, on a free port of 127.0.0.1.</summary>
    public static class TestServer
    {
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        public static CloudServer Start(Action<JObject> editData = null, int port = 0)
        {
            var data = JObject.Parse(File.ReadAllText(Path.Combine(Folder, "data.json")));
            editData?.Invoke(data);
            var server = new CloudServer(port == 0 ? FreePort() : port, data, Path.Combine(Folder, "files"),
                Path.Combine(Path.GetTempPath(), "uploads-" + Guid.NewGuid().ToString("N")));
            server.Start();
            return server;
        }

        /// <summary>A port with nothing listening on it: a server that is down.</summary>
        public static string DownUrl => $"http://127.0.0.1:{FreePort()}/";

        /// <summary>The first user's sites as the data file holds them.</summary>
        public static List<SiteWithCamerasEntry> Sites() =>
            JObject.Parse(File.ReadAllText(Path.Combine(Folder, "data.json")))["users"][0]["sites"].ToObject<List<SiteWithCamerasEntry>>();

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
