using System.Net.Http;

namespace Updater.AccessWeb
{
    /// <summary>GETs a text: "Null" when the server cannot be reached, "N_" and the status code when it refuses.</summary>
    public class WebRequest
    {
        public async Task<string> RunGetAsync(string baseUrl, string path)
        {
            try
            {
                using (var http = new HttpClient())
                using (var response = await http.GetAsync(baseUrl + path))
                {
                    if (!response.IsSuccessStatusCode) return "N_" + (int)response.StatusCode;
                    return await response.Content.ReadAsStringAsync();
                }
            }
            catch (HttpRequestException)
            {
                return "Null";
            }
        }
    }
}
