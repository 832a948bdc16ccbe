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

        // The image is not decoded: a blank texture named after the URL, with the size its PNG or JPEG header gives.
        public Texture2D texture => downloadedTexture ?? (downloadedTexture = Measure(new Texture2D { name = url }, body));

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

        static Texture2D Measure(Texture2D t, byte[] b)
        {
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            {
                t.width = b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19];
                t.height = b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23];
            }
            else if (b.Length > 2 && b[0] == 0xFF && b[1] == 0xD8)
                // Segments from the start: FF, marker, length; a start-of-frame holds precision, height, width.
                for (int i = 2; i + 8 < b.Length && b[i] == 0xFF; i += 2 + (b[i + 2] << 8 | b[i + 3]))
                    if (b[i + 1] >= 0xC0 && b[i + 1] <= 0xCF && b[i + 1] != 0xC4 && b[i + 1] != 0xC8 && b[i + 1] != 0xCC)
                    {
                        t.height = b[i + 5] << 8 | b[i + 6];
                        t.width = b[i + 7] << 8 | b[i + 8];
                        break;
                    }
            return t;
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
