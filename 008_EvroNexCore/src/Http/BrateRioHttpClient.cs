/*
 * Sends JSON requests and returns the raw reply text inside an ApiResult. HTTP errors, network
 * failures, timeouts and bad URLs are all returned as results rather than thrown. One static
 * HttpClient with a 60-second timeout is shared by every instance; an instance holds only its base
 * URI. The auth mode decides which header, if any, carries the token.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;

namespace EvroNex.Core.Http;

/// <summary>
/// کلاینت HTTP سرور CRM (BrateRio). بدنه‌ها با System.Text.Json فرستاده و پاسخ خام برگردانده می‌شود.
/// </summary>
public sealed class BrateRioHttpClient
{
    /// <summary>
    /// A timeout surfaces as TaskCanceledException, which SendAsync catches and returns as an
    /// unreachable result.
    /// </summary>
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(60) };

    private readonly Uri _baseUri;

    public BrateRioHttpClient(string baseUrl)
    {
        // A blank base URL falls back to a fixed default.
        var url = string.IsNullOrWhiteSpace(baseUrl) ? "https://crm.example/" : baseUrl.Trim();
        _baseUri = new Uri(url.EndsWith("/") ? url : url + "/");
    }

    /// <summary>
    /// A relative path is joined to the base URL given at construction; an absolute URL is used as
    /// it stands, so a caller whose CRM address changed since then can still pass its own.
    /// </summary>
    public Task<ApiResult<string>> GetRawAsync(string path, AuthMode mode, string token) =>
        SendAsync(HttpMethod.Get, path, mode, token, null);

    public Task<ApiResult<string>> PostRawAsync(string path, AuthMode mode, string token, object body) =>
        SendAsync(HttpMethod.Post, path, mode, token, body);

    public Task<ApiResult<string>> PatchRawAsync(string path, AuthMode mode, string token, object body) =>
        SendAsync(HttpMethod.Patch, path, mode, token, body);

    private async Task<ApiResult<string>> SendAsync(HttpMethod method, string path, AuthMode mode, string token, object? body)
    {
        try
        {
            using var request = new HttpRequestMessage(method, new Uri(_baseUri, path));
            // AuthMode.None, which login uses, adds no header.
            switch (mode)
            {
                case AuthMode.ApiKey:
                    request.Headers.TryAddWithoutValidation("X-API-Key", token ?? "");
                    break;
                case AuthMode.Bearer:
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token ?? "");
                    break;
                case AuthMode.TenantToken:
                    request.Headers.TryAddWithoutValidation("X-Tenant-Token", token ?? "");
                    break;
            }
            if (body != null)
                request.Content = new StringContent(JsonSerializer.Serialize(body, body.GetType()), Encoding.UTF8, "application/json");

            using var response = await Http.SendAsync(request).ConfigureAwait(false);
            // The body is read for failures too, so a server's error text reaches ErrorMessage.
            var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            return response.IsSuccessStatusCode
                ? new ApiResult<string> { StatusCode = (int)response.StatusCode, IsSuccess = true, Value = text }
                : new ApiResult<string>
                {
                    StatusCode = (int)response.StatusCode,
                    ErrorMessage = string.IsNullOrWhiteSpace(text) ? response.ReasonPhrase : text
                };
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or UriFormatException)
        {
            // The -1 status marks that no reply arrived; callers treat a status of zero or less as
            // an unreachable server.
            return new ApiResult<string> { StatusCode = -1, ErrorMessage = "در اتصال به سرور خطایی رخ داد: " + ex.Message };
        }
    }
}
