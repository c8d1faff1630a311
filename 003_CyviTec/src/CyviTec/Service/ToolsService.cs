/*
 * Wraps remote HTTP calls made through a RestApi instance and repackages each result as a
 * ResponseApi envelope with HasError, ErrorMessage and FetchData. The location lookups send a GET
 * to LocationsUrl, reading it on every call, and replace a failed or empty answer with a
 * placeholder LocateView whose ID is 0. The auth-code and upload calls go to baseurl and pass
 * RestApi's own error message through. Only the two location methods catch exceptions; in the
 * others a throw from RestApi reaches the caller.
 */
using System;
using System.Threading.Tasks;
using CyviTec.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using CyviTec.Interfaces;
using CyviTec.WebService;
using System.Net.Http;

namespace CyviTec.Service
{
    /// <summary>
    /// Each instance owns one RestApi, created in the constructor, and all four calls share it.
    /// </summary>
    public class ToolsService : IToolsService
    {
        /// <summary>The auth-code server and the location server: settings a host may point elsewhere (defaults: the code's addresses).</summary>
        public static string ServerUrl { get; set; } = "http://203.0.113.10:4732/";
        public static string LocationsUrl { get; set; } = "http://app.locations.example/";
        private RestApi _rest;
        /// <summary>
        /// Copied from ServerUrl when the instance is created, so setting ServerUrl later affects
        /// only services constructed after the change.
        /// </summary>
        private string baseurl = ServerUrl;
        public ToolsService()
        {
            _rest = new RestApi();
        }
        #region GetLocation
        /// <summary>
        /// این متد به جستجوی یک سطح در جداول مکانی می پردازد
        /// </summary>
        /// <param name="level">سطح مورد نظر</param>
        /// <param name="parent">شماره والد سطح مورد نظر</param>
        /// <returns>یک لیست از سطوح مورد نظر خروجی این تابع است</returns>
        public async Task<ResponseApi<List<LocateView>>> GetLocations(int level, int parent)
        {
            ResponseApi<List<LocateView>> response = new ResponseApi<List<LocateView>>();
            List<LocateView> locations = null;
            try
            {
                // Level and parent become two path segments, so level 2 with parent 7 requests
                // api/Tools/GetLocation/2/7.
                string uri = $"api/Tools/GetLocation/{level}/{parent}";
                ResultApi<JObject> result = await _rest.RunService<JObject>(RESTType.GET, LocationsUrl, uri, null);
                if (result.IsSuccess)
                {
                    // Reparses the returned object through its string form, then reads the
                    // server's own status and message fields rather than relying on HTTP success
                    // alone.
                    JObject data = JObject.Parse(result.Result.ToString());
                    int status = Convert.ToInt16(data["status"]);
                    string message = data["message"].ToString();
                    // A status of 0 means message holds a JSON array string, which is deserialized
                    // into the list.
                    if (status == 0)
                        locations = JsonConvert.DeserializeObject<List<LocateView>>(message);
                    else
                    {
                        // A nonzero status yields a one-item placeholder list, yet HasError stays
                        // false because the call itself succeeded.
                        LocateView view = new LocateView() { ID = 0, Name = "پیدا نشد" };
                        locations = new List<LocateView>();
                        locations.Add(view);
                    }
                    response.HasError = false;
                    response.FetchData = locations;
                }
                else
                {

                    // On a failed request the caller still gets the same one-item placeholder
                    // list, now with HasError set to true.
                    LocateView view = new LocateView() { ID = 0, Name = "پیدا نشد" };
                    locations = new List<LocateView>();
                    locations.Add(view);
                    response.ErrorMessage = "خطایی در حین پردازش اطلاعات رخ داده است";
                    response.HasError = true;
                    response.FetchData = locations;
                }

            }
            catch (Exception exc)
            {
                // The exception branch uses a different placeholder name from the not-found
                // branches and also records the exception text.
                LocateView view = new LocateView() { ID = 0, Name = "بارگذاری نشد" };
                locations = new List<LocateView>();
                locations.Add(view);
                response.ExceptionMessage = exc.Message;
                response.ErrorMessage = "خطایی در حین پردازش اطلاعات رخ داده است";
                response.HasError = true;
                response.FetchData = locations;
            }
            return response;
        }

        /// <summary>
        /// این تابع دارای یک پارامتر است Id سطح مورد جستجو در جدول مکانی
        /// در صورت صحت عملیات خروجی یک شئ LocateView مطلوب استخراج  می گردد
        /// </summary>
        public async Task<ResponseApi<LocateView>> GetLocations(int id)
        {
            ResponseApi<LocateView> response = new ResponseApi<LocateView>();
            LocateView locations = null;
            try
            {
                // Reuses the list endpoint with level -1 and the id in the parent slot, so id 15
                // requests api/Tools/GetLocation/-1/15.
                string uri = $"api/Tools/GetLocation/-1/{id}";
                ResultApi<JObject> result = await _rest.RunService<JObject>(RESTType.GET, LocationsUrl, uri, null);
                if (result.IsSuccess)
                {
                    // Unlike the list overload, this body is read as a ResponseApi<LocateView> and
                    // only its FetchData is kept; its error fields are ignored.
                    var res1 = JsonConvert.DeserializeObject<ResponseApi<LocateView>>(result.Result.ToString());
                    locations = res1.FetchData;
                    response.HasError = false;
                    response.FetchData = locations;
                }
                else
                {
                    // On failure, FetchData is a placeholder LocateView with ID 0 instead of null.
                    locations = new LocateView() { ID = 0, Name = "پیدا نشد" };
                    response.ErrorMessage = "خطایی در حین پردازش اطلاعات رخ داده است";
                    response.HasError = true;
                    response.FetchData = locations;
                }

            }
            catch (Exception exc)
            {
                locations = new LocateView() { ID = 0, Name = "بارگذاری نشد" };
                response.ExceptionMessage = exc.Message;
                response.ErrorMessage = "خطایی در حین پردازش اطلاعات رخ داده است";
                response.HasError = true;
                response.FetchData = locations;
            }
            return response;
        }
        #endregion

        #region AuthCode
        public async Task<ResponseApi<LegacyResponseT<AuthCode>>> CreateAuthCode(AuthCode code)
        {
            ResponseApi<LegacyResponseT<AuthCode>> response = new ResponseApi<LegacyResponseT<AuthCode>>();
            string uri = $"api/Tools/CreateAuthCode";
            // Posts the whole AuthCode object as the request body to baseurl.
            ResultApi<LegacyResponseT<AuthCode>> result = await _rest.RunService<LegacyResponseT<AuthCode>>(RESTType.POST, baseurl, uri, code);
            if (result.IsSuccess)
            {
                response.HasError = false;
                // Copies the caller's ReferralCode onto the returned AuthCode, doing so only when
                // the server sent a message object.
                if (result.Result.message != null) result.Result.message.ReferralCode = code.ReferralCode;
                response.FetchData = result.Result;
            }
            else
            {
                response.HasError = true;
                response.ErrorMessage = result.ErrorMessage;
            }
            return response;
        }

        public async Task<ResponseApi<LegacyResponse>> CheckAuthCode(AuthCode code)
        {
            ResponseApi<LegacyResponse> response = new ResponseApi<LegacyResponse>();
            // ID, Code and MobilePhone are inserted directly as three path segments in that order,
            // so all three must be set before the call.
            string uri = $"api/Tools/CheckAuthCode/{code.ID}/{code.Code}/{code.MobilePhone}";
            ResultApi<LegacyResponse> result = await _rest.RunService<LegacyResponse>(RESTType.GET, baseurl, uri, null);
            if (result.IsSuccess)
            {
                response.HasError = false;
                response.FetchData = result.Result;
            }
            else
            {
                response.HasError = true;
                response.ErrorMessage = result.ErrorMessage;
            }
            return response;
        }
        #endregion

       /// <summary>
       /// Sends the caller's multipart content unchanged; the caller builds and owns it.
       /// </summary>
       public async Task<ResponseApi<string>> UploadFileTo(MultipartFormDataContent content)
        {
            ResponseApi<string> response = new ResponseApi<string>();
         
            // PostMultiPart takes the relative path first and the base address last, the reverse
            // of the order used by RunService.
            ResultApi<string> result = await _rest.PostMultiPart<string>("api/v1/Media/Upload", content, baseurl);
            if (result.IsSuccess)
            {
                
                response.HasError = false;
                response.FetchData = result.Result;
            }
            else
            {
                response.HasError = true;
                response.ErrorMessage = result.ErrorMessage;
            }
            return response;
        }
    }
}
