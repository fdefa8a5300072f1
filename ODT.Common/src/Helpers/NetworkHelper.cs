using System.Net;

namespace ODT.Common.Helpers
{
    public static class NetworkHelper
    {
        /// <summary>
        /// The system's proxy (e.g. a debugging proxy set for the machine), with the current
        /// user's credentials.
        /// </summary>
        public static IWebProxy GetDefaultProxy()
        {
            var proxy = WebRequest.GetSystemWebProxy();
            proxy.Credentials = CredentialCache.DefaultCredentials;
            return proxy;
        }
    }
}
