// Stand-in for System.Net.Http.WinHttpHandler (WinHTTP exists only on Windows), written from Trading.Desktop's
// ProxyHelper only: a handler that hands each request on to Grpc.Net.Client.Web's GrpcWebHandler (gRPC-Web over
// HTTP/1.1, which Mono can send) over an HttpClientHandler with the proxy and certificate check that were set.
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using Grpc.Net.Client.Web;

namespace System.Net.Http
{
    public enum WindowsProxyUsePolicy
    {
        DoNotUseProxy,
        UseWinHttpProxy,
        UseWinInetProxy,
        UseCustomProxy
    }

    public class WinHttpHandler : DelegatingHandler
    {
        private readonly HttpClientHandler _http = new HttpClientHandler();

        public WinHttpHandler() =>
            InnerHandler = new GrpcWebHandler(GrpcWebMode.GrpcWeb, _http) { HttpVersion = HttpVersion.Version11 };

        public IWebProxy Proxy
        {
            get => _http.Proxy;
            set => _http.Proxy = value;
        }

        public WindowsProxyUsePolicy WindowsProxyUsePolicy { get; set; }

        public SslProtocols SslProtocols
        {
            get => _http.SslProtocols;
            set => _http.SslProtocols = value;
        }

        public Func<HttpRequestMessage, X509Certificate2, X509Chain, SslPolicyErrors, bool> ServerCertificateValidationCallback
        {
            get => _http.ServerCertificateCustomValidationCallback;
            set => _http.ServerCertificateCustomValidationCallback = value;
        }
    }
}
