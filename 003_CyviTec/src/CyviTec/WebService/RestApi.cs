namespace CyviTec.WebService
{
    using CyviTec.Helper;
    using CyviTec.Model;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Threading.Tasks;

    /// <summary>
    /// JSON over HTTP with Newtonsoft. StatusCode is the HTTP status, or -1 when no reply came
    /// (connection refused, timeout, bad address).
    /// </summary>
    public class RestApi
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly List<KeyValue> _headers;

        /// <summary>Raised with 1 before and 0 after every request.</summary>
        public static event ConnectToServerHandler RequestHandler;

        public RestApi() : this(null) { }

        public RestApi(List<KeyValue> headers)
        {
            _headers = headers ?? new List<KeyValue>();
        }

        public static RestApi With() => new RestApi();

        public static RestApi With(List<KeyValue> headers) => new RestApi(headers);

        /// <summary>
        /// A Dictionary&lt;string,string&gt; as data on GET or DELETE becomes the query string (values as
        /// given, already escaped); on POST, PUT and PATCH data is sent as a JSON body.
        /// </summary>
        public Task<ResultApi<T>> RunService<T>(RESTType type, string baseUrl, string path, object data = null)
        {
            var url = Combine(baseUrl, path);
            HttpMethod method;
            HttpContent content = null;
            switch (type)
            {
                case RESTType.GET: method = HttpMethod.Get; break;
                case RESTType.DELETE: method = HttpMethod.Delete; break;
                case RESTType.PUT: method = HttpMethod.Put; break;
                case RESTType.PATCH: method = new HttpMethod("PATCH"); break;
                default: method = HttpMethod.Post; break;
            }
            if (method == HttpMethod.Get || method == HttpMethod.Delete)
            {
                if (data is IDictionary<string, string> query && query.Count > 0)
                    url += (url.Contains("?") ? "&" : "?") + string.Join("&", query.Select(q => q.Key + "=" + q.Value));
            }
            else
                content = new StringContent(data == null ? "" : JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
            return Send<T>(method, url, content);
        }

        public Task<ResultApi<T>> PostMultiPart<T>(string path, MultipartFormDataContent content, string baseUrl) =>
            Send<T>(HttpMethod.Post, Combine(baseUrl, path), content);

        private static string Combine(string baseUrl, string path)
        {
            if (string.IsNullOrEmpty(baseUrl)) return path ?? "";
            return baseUrl.TrimEnd('/') + "/" + (path ?? "").TrimStart('/');
        }

        private async Task<ResultApi<T>> Send<T>(HttpMethod method, string url, HttpContent content)
        {
            var result = new ResultApi<T>();
            RequestHandler?.Invoke(1, "اتصال به سرور");
            try
            {
                using (var request = new HttpRequestMessage(method, url) { Content = content })
                {
                    foreach (var h in _headers)
                        request.Headers.TryAddWithoutValidation(h.Key, h.Value ?? "");
                    using (var response = await Client.SendAsync(request).ConfigureAwait(false))
                    {
                        var body = response.Content == null ? "" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        result.StatusCode = (int)response.StatusCode;
                        result.IsSuccess = response.IsSuccessStatusCode;
                        foreach (var h in response.Headers.Concat(response.Content?.Headers ?? Enumerable.Empty<KeyValuePair<string, IEnumerable<string>>>()))
                            result.ResponseHeaders.Add(new KeyValue(h.Key, string.Join(",", h.Value)));
                        if (!result.IsSuccess)
                            result.ErrorMessage = string.IsNullOrWhiteSpace(body) ? response.ReasonPhrase : body;
                        else if (typeof(T) == typeof(string) && !body.TrimStart().StartsWith("\""))
                            result.Result = (T)(object)body;
                        else if (!string.IsNullOrWhiteSpace(body))
                            result.Result = JsonConvert.DeserializeObject<T>(body);
                    }
                }
            }
            catch (JsonException ex)
            {
                result.IsSuccess = false;
                result.ErrorMessage = "پاسخ سرور قابل خواندن نیست";
                result.ErrorExceptions = ex.Message;
            }
            catch (Exception ex)
            {
                result.StatusCode = -1;
                result.IsSuccess = false;
                result.ErrorMessage = "در اتصال به سرور یا اینترنت خطایی رخ داده است";
                result.ErrorExceptions = (ex.InnerException ?? ex).Message;
            }
            finally
            {
                RequestHandler?.Invoke(0, "پایان اتصال به سرور");
            }
            return result;
        }
    }
}
