/*
 * Wraps a few REST endpoints under one base address. Each method builds a relative path, sends it
 * through RestApi.With().RunService, and folds the outcome into a ResponseApi with HasError,
 * ErrorMessage and FetchData. The two location lookups use different routes and reply shapes: one
 * is typed, and the other is a status/message envelope whose message holds JSON. The auth-code
 * methods are generic, so the caller picks the type the raw reply is read into.
 */
namespace CyviTec.WebService
{
    using Newtonsoft.Json;
    using CyviTec.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class GlobalAPICall
    {
        /// <summary>
        /// Set once by the constructor and passed as the base address for every call; all paths
        /// below are relative to it.
        /// </summary>
        private string BaseUrl;
        public static GlobalAPICall With(string baseUrl)
        {
            return new GlobalAPICall(baseUrl);
        }

        public GlobalAPICall(string baseUrl)
        {
            BaseUrl = baseUrl;
        }


        /// <summary>
        /// دریافت اطلاعات موقعیت مکانی
        /// </summary>
        /// <param name="id">شماره شناسه مبدا نمایش</param>
        /// <param name="parent">شماره شناسه والد گزینه مورد نظر</param>
        /// <param name="level">سطح مورد نظر 1-province 2-city 3-area 4-مسجد</param>
        /// <returns></returns>
        public async Task<ResponseApi<List<LocateView>>> Getlocation(int id, int parent, int level)
        {
            string url = $"api/v1/utils/location/{id}/{parent}/{level}";
            if (BaseUrl.Contains("sample-api.example"))
                url = $"api/v1/utils/location/{id}/{parent}/{level}";
            // Only transport success is checked here; on success the FetchData inside the server's
            // own ResponseApi is copied, so error flags inside that reply are not carried over.
            var result = await RestApi.With().RunService<ResponseApi<List<LocateView>>>(RESTType.GET, BaseUrl, url, null);
            ResponseApi<List<LocateView>> response = new ResponseApi<List<LocateView>>();
            if (result.IsSuccess)
            {
                response.HasError = false;
                response.FetchData = result.Result.FetchData;
            }
            else
            {
                response.HasError = true;
                response.ErrorMessage = result.ErrorMessage;
            }
            return response;
        }


        /// <summary>
        /// دریافت اطلاعات موقعیت مکانی
        /// </summary>
        /// <param name="level">سطح مورد نظر 1-province 2-city 3-area 4-مسجد</param>
        /// <param name="parent">شماره شناسه والد گزینه مورد نظر</param>
        /// <returns></returns>
        public async Task<ResponseApi<List<LocateView>>> Getlocation(int level, int parent)
        {
            ResponseApi<List<LocateView>> ret = new ResponseApi<List<LocateView>>();
            string url = $"api/Tools/GetLocation/{level}/{parent}";
            // This route answers with a LegacyResponse envelope rather than a typed list, so the
            // list has to be pulled out of its message below.
            var result = await RestApi.With().RunService<LegacyResponse>(RESTType.GET, BaseUrl, url, null);
            if (result.IsSuccess)
            {
                // Status 0 means message carries the list as JSON text, which is deserialized; any
                // other status treats message itself as the error text.
                if (result.Result.status is 0)
                    ret.FetchData = JsonConvert.DeserializeObject<List<LocateView>>(result.Result.message.ToString());
                else
                {
                    ret.HasError = true;
                    ret.ErrorMessage = result.Result.message.ToString();
                }
            }
            else
            {
                ret.HasError = true;
                ret.ErrorMessage = result.ErrorMessage;
            }
            return ret;
        }
        public async Task<ResponseApi<T>> CreateAuthCode<T>(AuthCode obj)
        {
            // obj is sent as the POST body, and the whole reply, read as T, becomes FetchData.
            var result = await RestApi.With().RunService<T>(RESTType.POST, BaseUrl, "api/Tools/CreateAuthCode", obj);
            ResponseApi<T> response = new ResponseApi<T>();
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

        public async Task<ResponseApi<T>> CheckAuthCodes<T>(int id, string code, string mobile)
        {
            // id, code and mobile become three path segments in that order; for example, id 5 and
            // code 1234 give api/Tools/CheckAuthCode/5/1234/ followed by the mobile value.
            var result = await RestApi.With().RunService<T>(RESTType.GET, BaseUrl, "api/Tools/CheckAuthCode/" + id + "/" + code + "/" + mobile, null);
            ResponseApi<T> response = new ResponseApi<T>();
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
