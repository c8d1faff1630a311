/*
 * Signs a user in and out of a remote account server and manages CRM integration tokens there.
 * Results go into the shared settings section and are saved through the store. Login is sent
 * without authentication. Every other call goes through the internal CallAsync, which requires a
 * stored login and sends the access token as a Bearer header. The private CallAsync turns the raw
 * HTTP result into the reply envelope's FetchData, or throws with the best message it can find.
 * The sync service reuses the internal CallAsync for its uploads.
 */
using System.Text.Json;
using CyviTec.Model;
using EvroNex.Core.Http;
using EvroNex.Core.Settings;

namespace EvroNex.Core.DalleVan;

/// <summary>
/// حساب پارسیان اندروید: ورود و خروج روی سرور <see cref="DalleVanSection.ServerUrl"/>، و توکن‌های اتصال پنل CRM
/// (فهرست، ساخت، لغو). نتیجه‌ها در <see cref="Current"/> نگه داشته و ذخیره می‌شوند.
/// </summary>
public sealed class DalleVanAuthService
{
    /// <summary>نام برنامه‌ای که توکن اتصال CRM به نامش ساخته می‌شود.</summary>
    public const string CrmAppName = "BrateRio";
    /// <summary>
    /// Property-name matching ignores case, so reply keys bind to these C# properties whatever
    /// their casing on the server.
    /// </summary>
    internal static readonly JsonSerializerOptions Json = new() { PropertyNameCaseInsensitive = true };

    private readonly AppSettings _settings;
    private readonly AppSettingsStore _store;

    public DalleVanAuthService(AppSettings settings, AppSettingsStore store)
    {
        _settings = settings;
        _store = store;
    }

    public DalleVanSection Current => _settings.DalleVan;

    /// <summary>Failures (wrong password, server unreachable) throw with the message to show.</summary>
    public async Task LoginAsync(string serverUrl, string userName, string password)
    {
        // The trimmed URL is used for the call and also stored, so later calls reach the same
        // server.
        serverUrl = serverUrl.Trim();
        // Login cannot use the guarded overload because IsLoggedIn is not yet true, so it sends no
        // auth header. A failure throws here, before any field of the section is changed.
        var login = await CallAsync<LoginData>(new BrateRioHttpClient(serverUrl), "api/v2/auth/login", AuthMode.None, "",
            new { UserName = userName.Trim(), Password = password });
        var section = Current;
        section.ServerUrl = serverUrl;
        section.UserName = userName.Trim();
        // Null fields from the server are stored as empty strings, so the saved section never
        // holds null text.
        section.AccessToken = login.Token ?? "";
        section.AdminId = login.AdminID;
        section.FullName = login.FullName ?? "";
        section.CompanyName = login.CompanyName ?? "";
        section.Mobile = login.Mobile ?? "";
        section.Status = login.Status ?? "";
        section.SoftwareUse = login.SoftwareUSE ?? "";
        section.AdminType = login.AdminType ?? "";
        section.Hesabs = login.Hesabs ?? "";
        section.LoggedInAt = InvariantDate.Stamp(DateTime.Now);
        // Saving once, after every field is set, persists the whole login together.
        _store.Save(_settings);
    }

    /// <summary>خروج فقط در همین کامپیوتر: توکن ورود و مشخصات حساب پاک می‌شود؛ نشانی سرور و نام کاربر می‌ماند.</summary>
    public void Logout()
    {
        var section = Current;
        section.AccessToken = "";
        // Only the login token and account details are cleared; the CRM integration token fields
        // are left untouched, so an issued token survives logout.
        section.AdminId = 0;
        section.FullName = section.CompanyName = section.Mobile = section.Status = "";
        section.SoftwareUse = section.AdminType = section.Hesabs = section.LoggedInAt = "";
        _store.Save(_settings);
    }

    /// <summary>
    /// The body is null, so this is a GET.
    /// </summary>
    public Task<List<DalleVanIntegrationTokenItem>> ListIntegrationTokensAsync() =>
        CallAsync<List<DalleVanIntegrationTokenItem>>("api/v2/integration-tokens", null);

    /// <summary>توکن تازهٔ CRM؛ سرور توکن‌های فعال قبلی همین برنامه را لغو می‌کند.</summary>
    public async Task IssueCrmIntegrationTokenAsync()
    {
        // This is a POST with the app name and this machine's name as the label. The returned
        // token replaces whatever token was stored before.
        var issued = await CallAsync<IssuedToken>("api/v2/integration-tokens", new { AppName = CrmAppName, Label = Environment.MachineName });
        var section = Current;
        section.CrmIntegrationToken = issued.Token ?? "";
        section.CrmIntegrationTokenJti = issued.Jti ?? "";
        section.CrmIntegrationTokenAdminId = issued.AdminID;
        section.CrmIntegrationTokenIssuedAt = InvariantDate.Stamp(issued.IssuedAt);
        _store.Save(_settings);
    }

    /// <summary>
    /// The jti is URL-escaped so it stays inside one path segment. The empty object body makes this
    /// a POST rather than a GET.
    /// </summary>
    public Task RevokeIntegrationTokenAsync(string jti) =>
        CallAsync<int>($"api/v2/integration-tokens/{Uri.EscapeDataString(jti)}/revoke", new { });

    /// <summary>A call with the login token: GET when <paramref name="body"/> is null, else POST.</summary>
    internal Task<T> CallAsync<T>(string path, object? body)
    {
        // Checked before any request, so a logged-out state fails with a readable message instead
        // of sending an unauthenticated call.
        if (!Current.IsLoggedIn)
            throw new InvalidOperationException("ابتدا وارد حساب پارسیان اندروید شوید.");
        // Each call builds a client from the current ServerUrl, so a new login's server is picked
        // up at once.
        return CallAsync<T>(new BrateRioHttpClient(Current.ServerUrl), path, AuthMode.Bearer, Current.AccessToken, body);
    }

    private static async Task<T> CallAsync<T>(BrateRioHttpClient http, string path, AuthMode mode, string token, object? body)
    {
        // A null body selects GET; any other body is posted as JSON.
        var result = body is null ? await http.GetRawAsync(path, mode, token) : await http.PostRawAsync(path, mode, token, body);
        ResponseApi<T>? response = null;
        try
        {
            // On failure the error body is parsed as the same envelope, so a server-side error
            // message can still be shown. An empty or non-JSON body leaves response null.
            if (!string.IsNullOrWhiteSpace(result.Value ?? result.ErrorMessage))
                response = JsonSerializer.Deserialize<ResponseApi<T>>(result.Value ?? result.ErrorMessage!, Json);
        }
        catch (JsonException)
        {
        }

        // Data is returned only when all three hold: the HTTP call succeeded, the envelope has no
        // error flag, and FetchData is present.
        if (result.IsSuccess && response is { HasError: false, FetchData: not null })
            return response.FetchData;
        // The message is chosen in order: the envelope's error, then no reply at all (the client
        // reports -1), then a generic text with the code. For example, a 502 with an HTML body
        // fails to parse and yields the text with HTTP 502.
        throw new InvalidOperationException(!string.IsNullOrWhiteSpace(response?.ErrorMessage) ? response.ErrorMessage
            : result.StatusCode <= 0 ? "سرور پارسیان اندروید در دسترس نیست: " + result.ErrorMessage
            : $"پاسخ نامعتبر از سرور پارسیان اندروید (HTTP {result.StatusCode}).");
    }

    /// <summary>
    /// Shape of the login reply's data; keys are matched case-insensitively.
    /// </summary>
    private sealed class LoginData
    {
        public string? Token { get; set; }
        public int AdminID { get; set; }
        public string? FullName { get; set; }
        public string? CompanyName { get; set; }
        public string? Mobile { get; set; }
        public string? Status { get; set; }
        public string? SoftwareUSE { get; set; }
        public string? AdminType { get; set; }
        public string? Hesabs { get; set; }
    }

    private sealed class IssuedToken
    {
        public string? Token { get; set; }
        public string? Jti { get; set; }
        public DateTime IssuedAt { get; set; }
        public int AdminID { get; set; }
    }
}

/// <summary>یک توکن اتصال در فهرست سرور.</summary>
public sealed class DalleVanIntegrationTokenItem
{
    public string Jti { get; set; } = "";
    public string AppName { get; set; } = "";
    public string Label { get; set; } = "";
    public DateTime IssuedAt { get; set; }
    public bool IsActive { get; set; }
}
