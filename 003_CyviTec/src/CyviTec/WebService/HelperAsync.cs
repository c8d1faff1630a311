/*
 * Calls services whose replies already have the ResponseApi shape, sending a stored list of
 * request headers with each call. CallWebService returns the server's object unchanged on success
 * and records the reply headers. On failure it builds its own ResponseApi carrying the status code
 * and a message chosen by that code. ResponseHeaders stays null until a call succeeds and then
 * holds the most recent successful call's headers, so read it right after the call it belongs to.
 */
namespace CyviTec.WebService
{
    using Newtonsoft.Json;
    using CyviTec.Model;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class HelperAsync
    {
        private List<KeyValue> _responseHeaders;
        private List<KeyValue> _requestHeaders;
        private string _baseUrl;
        public List<KeyValue> ResponseHeaders { get => _responseHeaders; }
        /// <summary>
        /// Read at each call, so headers replaced through this setter apply to later calls.
        /// </summary>
        public List<KeyValue> RequestHeaders { get => _requestHeaders; set => _requestHeaders = value; }
        public string BaseUrl { get => _baseUrl; set => _baseUrl = value; }

        public HelperAsync(string baseurl, List<KeyValue> headers)    //Constructor
        {
            _baseUrl = baseurl;
            _requestHeaders = headers;
        }

        public static HelperAsync With(string baseurl, List<KeyValue> headers)
        {
            return new HelperAsync(baseurl, headers);
        }

        /// <summary>
        /// فراخوانی وب سرویس بومی 
        /// </summary>
        public async Task<ResponseApi<T>> CallWebService<T>(RESTType rest, string url, object data = null)
        {
            // The reply body is read straight into ResponseApi<T>, so the service must return that
            // shape itself rather than a bare T.
            var result = await RestApi.With(_requestHeaders).RunService<ResponseApi<T>>(rest, _baseUrl, url, data);
            var res = new ResponseApi<T>();
            if (!result.IsSuccess)
            {
                res.HasError = true;
                res.Code = result.StatusCode;
                // The message starts with a fixed prefix, the code and a line break, then a text
                // picked by the switch; for example, 404 gives the prefix, 404, a newline and the
                // not-found text, and any unlisted code gets the general text.
                res.ErrorMessage = "خطای اتصال-کد خطا:" + result.StatusCode + "\n";
                switch (result.StatusCode)
                {
                    case 0:
                        res.ErrorMessage += "خطای اتصال به سرور یا اینترنت،وضعیت اینترنت را بررسی کنید";
                        break;
                    case -1:
                        res.ErrorMessage += "در اتصال به سرور یا اینترنت خطایی رخ داده است";
                        break;
                    case 202:
                        res.ErrorMessage += "اطلاعات پذیرفته شد";
                        break;
                    case 500:
                        res.ErrorMessage += "خطایی در حین کار سرور رخ داده است";
                        break;
                    case 502:
                        res.ErrorMessage += "اتصال پایدار با سرور برقرار نمی باشد";
                        break;
                    case 404:
                        res.ErrorMessage += "گزینه مورد نظر پیدا نشد";
                        break;
                    case 400:
                        res.ErrorMessage += "درخواست مورد نظر با موفقیت به پایان نرسید";
                        break;
                    case 401:
                        res.ErrorMessage += "هویت سنجی با مشکل مواجه شد";
                        break;
                    case 409:
                        res.ErrorMessage += "داده ها تکراری می باشد";
                        break;
                    default:
                        res.ErrorMessage += "خطایی در حین انجام عملیات رخ داده است";
                        break;
                }
                return res;
            }
            res = result.Result;
            // Headers are saved only on success; a failed call leaves those of the previous
            // success in place.
            _responseHeaders = result.ResponseHeaders;
            return res;
        }
    }
}
