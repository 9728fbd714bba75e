// Engine stand-in (UnityEngine): WWW and WWWForm over real HTTP with HttpClient. The standard
// http_proxy setting points the game's addresses at the survey server stand-in on this machine.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
    }

    /// <summary>GET, or POST with a form; text and error once done.</summary>
    public class WWW
    {
        readonly Task<(string text, string error)> request;
        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form) { request = Send(url, form); }

        public bool isDone => request.IsCompleted;
        public string text => isDone ? request.Result.text : "";
        public string error => isDone ? request.Result.error : null;

        static async Task<(string, string)> Send(string url, WWWForm form)
        {
            string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
            var handler = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty(proxy) };
            if (handler.UseProxy) handler.Proxy = new WebProxy(proxy);
            try
            {
                // Requests here give up after ten seconds, with the exception message as error;
                // Unity's WWW has no timeout.
                using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) })
                {
                    var response = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                    string body = await response.Content.ReadAsStringAsync();
                    return response.IsSuccessStatusCode ? (body, null) : ("", (int)response.StatusCode + " " + response.ReasonPhrase);
                }
            }
            catch (Exception e) { return ("", e.Message); }
        }
    }
}
