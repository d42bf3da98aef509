using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace InkZoneConsole.Classes
{
    /// <summary>
    /// Reads JSON from the CouchDB server at Config.CouchURL.
    /// </summary>
    static class CouchDB
    {
        /// <summary>
        /// GETs a path under the server, such as "izloop/job"; an HTTP error throws a WebException.
        /// </summary>
        public static JToken Get(string _path)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return JToken.Parse(client.DownloadString(Configs.Config.CouchURL.TrimEnd('/') + "/" + _path));
            }
        }
    }
}
