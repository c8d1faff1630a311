/*
 * Declares async calls for location lookup, file upload and auth-code checks, each wrapping its
 * payload in ResponseApi.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

using CyviTec.Model;


namespace CyviTec.Interfaces
{
    public interface IToolsService
    {
        /// <summary>
        /// The level and parent overload yields a list, and the id overload yields one location.
        /// </summary>
        Task<ResponseApi<List<LocateView>>> GetLocations(int level, int parent);
        Task<ResponseApi<LocateView>> GetLocations(int id);
        Task<ResponseApi<string>> UploadFileTo(MultipartFormDataContent content);
        Task<ResponseApi<LegacyResponse>> CheckAuthCode(AuthCode code);
        Task<ResponseApi<LegacyResponseT<AuthCode>>> CreateAuthCode(AuthCode code);
    }
}
