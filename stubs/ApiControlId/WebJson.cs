// Stand-in for the ApiControlId device client library, which no package registry here serves.
// Send POSTs the JSON to url + ".fcgi" (with "?session=" when a session is given) and returns
// the reply body.
using System.Net;
using System.Text;

namespace ApiControlId
{
    public static class WebJson
    {
        public static string Send(string url, string json, string session)
        {
            using (var client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(url + ".fcgi" + (session != null ? "?session=" + session : ""), "POST", json);
            }
        }
    }
}
