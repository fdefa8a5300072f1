using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Trading.Desktop.Core;
using Xunit;

namespace Trading.Desktop.Tests
{
    /// <summary>
    /// Starts the exchange back-end stand-in (stubs/ExchangeServer) on free loopback ports for a test collection
    /// and points the desktop's AppSettings at it.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        private readonly Process _server;

        public static string Host { get; private set; }

        public StandIn()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Trading.sln")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            var project = Path.Combine(root, "stubs", "ExchangeServer");
            var dll = Path.Combine(project, "bin", "Debug", "net10.0", "ExchangeServer.dll");
            if (!File.Exists(dll))
                Run("dotnet", $"build \"{project}\" -c Debug").WaitForExit();

            Host = $"http://127.0.0.1:{FreePort()}";
            _server = Run("dotnet", $"\"{dll}\" --Kestrel:Endpoints:Http:Url={Host} --Kestrel:Endpoints:Grpc:Url=http://127.0.0.1:{FreePort()}");
            using (var client = new HttpClient())
                for (var i = 0; i < 100; i++)
                {
                    try
                    {
                        if (client.GetAsync(Host + "/api/trade/settings").Result.IsSuccessStatusCode) break;
                    }
                    catch (AggregateException) { }
                    Thread.Sleep(200);
                }

            AppSettings.PortalHost = AppSettings.ReceiverHost = AppSettings.SiteUrl = AppSettings.BalancerHost = AppSettings.MembershipHost =
                AppSettings.TradeHost = AppSettings.AccessoryHost = Host;
            AppSettings.UpdaterUrl = Host + "/upload/client/updater.json";
        }

        public void Dispose()
        {
            try { _server.Kill(); } catch (InvalidOperationException) { }
        }

        private static Process Run(string file, string args) =>
            Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = false });

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Runs the window messages on the test's thread, as the program's message loop does, until the condition
        /// holds or 20 seconds pass; says whether it holds.
        /// </summary>
        public static bool Pump(Func<bool> until)
        {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            for (var i = 0; i < 400 && !until(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return until();
        }

        /// <summary>Gets the path from the stand-in, or posts the body to it as JSON, and reads the answer as T.</summary>
        public static T Call<T>(string path, object body = null) => Task.Run(async () =>
        {
            using (var http = new HttpClient())
            using (var answer = await (body == null ? http.GetAsync(Host + path)
                : http.PostAsync(Host + path, new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json"))))
            {
                Assert.True(answer.IsSuccessStatusCode, path);
                var text = await answer.Content.ReadAsStringAsync();
                return typeof(T) == typeof(string) ? (T)(object)text : JsonConvert.DeserializeObject<T>(text);
            }
        }).Result;

        /// <summary>A designer field of a form or control, as the user sees it.</summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandIn>
    {
    }
}
