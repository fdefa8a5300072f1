/*
 * Builds HTTP handlers and a web client that go through the system default proxy and accept a
 * server certificate only when there are no SSL policy errors. Http2Handler and Http1Handler
 * return a new handler on each read, so every HttpClient gets its own. Call checks whether the
 * site URL can be reached. EnableHttp2 sets process-wide ServicePointManager options and the
 * switches that let gRPC run over HTTP/2 without TLS.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security;
using System.Security.Authentication;
using ProtoBuf.Grpc.Client;
using Trading.Desktop.Properties;

namespace Trading.Desktop.Helpers
{
    internal static class ProxyHelper
    {
        /// <summary>
        /// With UseCustomProxy, WinHttpHandler uses the Proxy given here instead of its own
        /// settings, and only TLS 1.2 is offered.
        /// </summary>
        public static HttpMessageHandler Http2Handler => new WinHttpHandler
        {
            Proxy = DefaultProxy,
            WindowsProxyUsePolicy = WindowsProxyUsePolicy.UseCustomProxy,
            SslProtocols = SslProtocols.Tls12,
            ServerCertificateValidationCallback = (message, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; }
        };

        public static HttpClientHandler Http1Handler => new HttpClientHandler
        {
            Proxy = DefaultProxy,
            UseProxy = true,
            ServerCertificateCustomValidationCallback = (message, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; },
        };

        public static IWebProxy DefaultProxy
        {
            get
            {
                if (!Settings.Default.IsDefault)
                    return WebProxy.GetDefaultProxy();

                return WebProxy.GetDefaultProxy();
            }
        }

        /// <summary>
        /// Reports whether the site URL returns a non-blank body through the proxy. Any exception,
        /// from a name lookup failure to an HTTP error status, yields false instead of propagating.
        /// </summary>
        public static bool Call()
        {
            try
            {
                using var client = new WebClient {Proxy = DefaultProxy};
                var result = client.DownloadString(Core.AppSettings.SiteUrl);

                return !string.IsNullOrWhiteSpace(result);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void EnableHttp2()
        {
            ServicePointManager.Expect100Continue = true;
            // This assignment replaces the whole protocol set, so ServicePointManager connections
            // offer only TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            ServicePointManager.ServerCertificateValidationCallback +=
                delegate (
                    object sender,
                    System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                    System.Security.Cryptography.X509Certificates.X509Chain chain,
                    System.Net.Security.SslPolicyErrors sslPolicyErrors)
                {
                    return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                };

            // Both settings are needed, because the protobuf-net gRPC client factory and
            // SocketsHttpHandler each refuse plain-text HTTP/2 unless told otherwise.
            GrpcClientFactory.AllowUnencryptedHttp2 = true;
            AppContext.SetSwitch("System.Net.Http.SocketsHttpHandler.Http2UnencryptedSupport", true);
        }
    }
}
