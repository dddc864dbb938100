using System;

namespace SolnoVio.Helpers
{
    public static partial class Endpoints
    {
        /// <summary>
        /// With the setting SOLNOVIO_SERVER (e.g. http://127.0.0.1:5080) every host is reached
        /// under that server, its host name as the first part of the path; unset, the host stays.
        /// </summary>
        internal static string OnServer(string url)
        {
            var server = System.Environment.GetEnvironmentVariable("SOLNOVIO_SERVER");
            if (string.IsNullOrEmpty(server)) return url;
            var uri = new Uri(url);
            return server.TrimEnd('/') + "/" + uri.Host + uri.PathAndQuery;
        }
    }
}
