// Stand-in for Unity's UnityEngine.WWW and WWWForm: a real HTTP request on a background task (a POST of the
// form's fields, form-urlencoded, when a form is given, else a GET); a coroutine that yields it waits until it is done.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>Fields for a POST, kept in the order they were added.</summary>
    public partial class WWWForm
    {
        private readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>The fields as added (a test can read what the game sends).</summary>
        internal IReadOnlyList<KeyValuePair<string, string>> Fields => fields;
    }

    /// <summary>
    /// One request, started by the constructor. While it runs text is "" and error null.
    /// When done: on success error is null and text the body; on an HTTP error status error is
    /// "404 Not Found" (code and reason) and text the body; when the host cannot be reached error is
    /// the failure's message and text "".
    /// </summary>
    public partial class WWW : CustomYieldInstruction
    {
        private static readonly HttpClient Client = new HttpClient(new HttpClientHandler { UseProxy = false })
        {
            Timeout = TimeSpan.FromSeconds(15),
        };

        private readonly Task request;
        private volatile bool done;
        private string responseText = "";
        private string responseError;

        public WWW(string url)
            : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            List<KeyValuePair<string, string>> fields = form == null
                ? null
                : new List<KeyValuePair<string, string>>(form.Fields);
            request = Task.Run(() => SendAsync(url, fields));
        }

        /// <summary>The response body once done; "" before.</summary>
        public string text => done ? responseText : "";

        /// <summary>Null while running and on success; the failure otherwise.</summary>
        public string error => done ? responseError : null;

        /// <summary>A coroutine waiting on the request gives it up to 20 ms of real time a frame, as a frame of the player would last.</summary>
        public override bool keepWaiting
        {
            get
            {
                if (!done)
                {
                    ((IAsyncResult)request).AsyncWaitHandle.WaitOne(20);
                }
                return !done;
            }
        }

        private async Task SendAsync(string url, List<KeyValuePair<string, string>> fields)
        {
            string body = "";
            string failure = null;
            try
            {
                HttpResponseMessage response;
                if (fields != null)
                {
                    using (FormUrlEncodedContent content = new FormUrlEncodedContent(fields))
                    {
                        response = await Client.PostAsync(url, content).ConfigureAwait(false);
                    }
                }
                else
                {
                    response = await Client.GetAsync(url).ConfigureAwait(false);
                }
                using (response)
                {
                    body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                    {
                        failure = ((int)response.StatusCode).ToString(CultureInfo.InvariantCulture)
                            + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (TaskCanceledException)
            {
                body = "";
                failure = "Request timeout";
            }
            catch (Exception e)
            {
                body = "";
                failure = string.IsNullOrEmpty(e.Message) ? "Cannot connect to destination host" : e.Message;
            }
            responseText = body ?? "";
            responseError = failure;
            done = true;
        }
    }
}
