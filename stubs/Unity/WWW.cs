// Stand-in for the Unity engine: WWW and WWWForm over real HTTP (HttpClient), finished on the main thread between frames.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<(byte[] body, string error)> request;
        byte[] body = new byte[0];
        Texture2D downloadedTexture;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            request = Task.Run(() => Send(url, form));
            EngineLoop.Track(this);
        }

        public string url { get; }
        public bool isDone { get; private set; }
        // Set on a transport error or an HTTP error status.
        public string error { get; private set; }
        public string text => new UTF8Encoding(false).GetString(body).TrimStart('\uFEFF');

        // The image is not decoded: a blank texture named after the URL.
        public Texture2D texture => downloadedTexture ?? (downloadedTexture = new Texture2D { name = url });

        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);

        static async Task<(byte[], string)> Send(string url, WWWForm form)
        {
            try
            {
                using (HttpResponseMessage response = form == null ? await client.GetAsync(url) : await client.PostAsync(url, form.Content()))
                {
                    byte[] content = await response.Content.ReadAsByteArrayAsync();
                    return (content, response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase);
                }
            }
            catch (Exception e)
            {
                return (new byte[0], (e.InnerException ?? e).Message);
            }
        }

        internal bool Complete()
        {
            if (!request.IsCompleted) return false;
            (body, error) = request.Result;
            isDone = true;
            return true;
        }
    }

    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
        internal HttpContent Content() => new FormUrlEncodedContent(fields);
    }
}
