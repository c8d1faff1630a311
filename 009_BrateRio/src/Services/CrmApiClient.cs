/*
 * Wraps the CRM public accounting API. Each call builds a fresh RestApi carrying the X-API-Key
 * header and returns the ResultApi from RestApi unchanged. The base URL and key are fixed at
 * construction: the base is trimmed and given a trailing slash, and the key is trimmed. Every
 * request method first checks for a blank key, and if it finds one it returns a local 401 failure
 * without any network call. Lookup methods turn paging and filter arguments into query
 * dictionaries, while ToUserMessage turns status codes and error text into Persian messages for
 * display.
 */
using CyviTec.Model;
using CyviTec.WebService;
using BrateRio.Models.Api;
using BrateRio.Models.Api.Dto;

namespace BrateRio.Services;

/// <summary>
/// کلینت Public API — بدون مودال و Operation. هدر X-API-Key در هر درخواست.
/// </summary>
public class CrmApiClient
{
    /// <summary>
    /// These paths are relative to the base URL. Detail, sync-job and accounting-code calls append
    /// an id and further segments to them.
    /// </summary>
    public const string TenantPath = "api/public/v1/accounting/tenant";
    public const string CustomersBulkPath = "api/public/v1/accounting/customers/bulk-upsert";
    public const string ProductsBulkPath = "api/public/v1/accounting/products/bulk-upsert";
    public const string CustomersLookupPath = "api/public/v1/accounting/customers/lookup";
    public const string ProductsLookupPath = "api/public/v1/accounting/products/lookup";
    public const string SyncJobPath = "api/public/v1/accounting/sync-jobs";
    public const string InvoicesLookupPath = "api/public/v1/accounting/invoices/lookup";
    public const string QuotesLookupPath = "api/public/v1/accounting/quotes/lookup";
    public const string InvoicesPath = "api/public/v1/accounting/invoices";
    public const string QuotesPath = "api/public/v1/accounting/quotes";

    /// <summary>
    /// Holds the normalized base URL, which always ends with a slash.
    /// </summary>
    private readonly string _baseUrl;
    /// <summary>
    /// Never null: a null key becomes empty, and a blank key makes every request short-circuit to
    /// FailUnauth.
    /// </summary>
    private readonly string _apiKey;

    public CrmApiClient(string baseUrl, string apiKey)
    {
        _baseUrl = NormalizeBaseUrl(baseUrl);
        _apiKey = apiKey?.Trim() ?? string.Empty;
    }

    /// <summary>
    /// Behaves the same as the constructor, with a null key passed on as empty.
    /// </summary>
    public static CrmApiClient Create(string baseUrl, string apiKey)
        => new(baseUrl, apiKey ?? string.Empty);

    /// <summary>
    /// A new RestApi is built for each request, so the header always carries the key stored at
    /// construction.
    /// </summary>
    private RestApi CreateApi() => RestApi.With(new()
    {
        new KeyValue("X-API-Key", _apiKey)
    });

    public async Task<ResultApi<CrmTenantApiResponse>> GetTenantAsync()
    {
        // The key check runs before any request is built, so a blank key returns 401 with no call
        // made.
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmTenantApiResponse>();
        return await CreateApi().RunService<CrmTenantApiResponse>(
            RESTType.RestType_GET, _baseUrl, TenantPath);
    }

    public async Task<ResultApi<CrmBulkUpsertResponse>> PostCustomersBulkAsync(
        CrmBulkUpsertRequest<CrmCustomerDto> body)
    {
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmBulkUpsertResponse>();
        return await CreateApi().RunService<CrmBulkUpsertResponse>(
            RESTType.RestType_POST, _baseUrl, CustomersBulkPath, body);
    }

    public async Task<ResultApi<CrmBulkUpsertResponse>> PostProductsBulkAsync(
        CrmBulkUpsertRequest<CrmProductDto> body)
    {
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmBulkUpsertResponse>();
        return await CreateApi().RunService<CrmBulkUpsertResponse>(
            RESTType.RestType_POST, _baseUrl, ProductsBulkPath, body);
    }

    public async Task<ResultApi<CrmSyncJobResponse>> GetSyncJobAsync(long jobId)
    {
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmSyncJobResponse>();
        // jobId goes straight into the path, so 42 gives api/public/v1/accounting/sync-jobs/42.
        var path = $"{SyncJobPath}/{jobId}";
        return await CreateApi().RunService<CrmSyncJobResponse>(
            RESTType.RestType_GET, _baseUrl, path);
    }

    public async Task<ResultApi<CrmSyncJobErrorsResponse>> GetSyncJobErrorsAsync(
        long jobId, int page = 1, int perPage = 100)
    {
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmSyncJobErrorsResponse>();
        // Paging is written into the path string itself rather than passed as a query dictionary,
        // and page and perPage are not clamped. For example, job 42 at page 2 gives
        // .../sync-jobs/42/errors?page=2&per_page=100.
        var path = $"{SyncJobPath}/{jobId}/errors?page={page}&per_page={perPage}";
        return await CreateApi().RunService<CrmSyncJobErrorsResponse>(
            RESTType.RestType_GET, _baseUrl, path);
    }

    public async Task<ResultApi<CrmLookupResponse>> GetCustomersLookupAsync(
        int limit = 500, long? cursor = null, string q = null, bool? active = null)
    {
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmLookupResponse>();
        // Customer and product lookups share BuildLookupQuery, so both follow the same limit
        // clamping and cursor rules.
        var query = BuildLookupQuery(limit, cursor, q, active);
        return await CreateApi().RunService<CrmLookupResponse>(
            RESTType.RestType_GET, _baseUrl, CustomersLookupPath, query);
    }

    public async Task<ResultApi<CrmLookupResponse>> GetProductsLookupAsync(
        int limit = 500, long? cursor = null, string q = null, bool? active = null)
    {
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmLookupResponse>();
        var query = BuildLookupQuery(limit, cursor, q, active);
        return await CreateApi().RunService<CrmLookupResponse>(
            RESTType.RestType_GET, _baseUrl, ProductsLookupPath, query);
    }

    public async Task<ResultApi<CrmDocumentLookupResponse>> GetInvoicesLookupAsync(
        int limit = 500, long? cursor = null, bool? accCodeMissing = null)
    {
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmDocumentLookupResponse>();
        // Document lookups use a separate builder that takes acc_code_missing instead of q and
        // active.
        var query = BuildDocumentLookupQuery(limit, cursor, accCodeMissing);
        return await CreateApi().RunService<CrmDocumentLookupResponse>(
            RESTType.RestType_GET, _baseUrl, InvoicesLookupPath, query);
    }

    public async Task<ResultApi<CrmDocumentLookupResponse>> GetQuotesLookupAsync(
        int limit = 500, long? cursor = null, bool? accCodeMissing = null)
    {
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmDocumentLookupResponse>();
        var query = BuildDocumentLookupQuery(limit, cursor, accCodeMissing);
        return await CreateApi().RunService<CrmDocumentLookupResponse>(
            RESTType.RestType_GET, _baseUrl, QuotesLookupPath, query);
    }

    public async Task<ResultApi<CrmDocumentDetailResponse>> GetInvoiceAsync(long id)
    {
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmDocumentDetailResponse>();
        return await CreateApi().RunService<CrmDocumentDetailResponse>(
            RESTType.RestType_GET, _baseUrl, $"{InvoicesPath}/{id}");
    }

    public async Task<ResultApi<CrmDocumentDetailResponse>> GetQuoteAsync(long id)
    {
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmDocumentDetailResponse>();
        return await CreateApi().RunService<CrmDocumentDetailResponse>(
            RESTType.RestType_GET, _baseUrl, $"{QuotesPath}/{id}");
    }

    public async Task<ResultApi<CrmAccountingCodeResponse>> PatchInvoiceAccountingCodeAsync(
        long id, CrmAccountingCodeRequest body)
    {
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmAccountingCodeResponse>();
        // Sends a PATCH to {id}/accounting-code with body as the payload. For example, id 7 gives
        // api/public/v1/accounting/invoices/7/accounting-code.
        return await CreateApi().RunService<CrmAccountingCodeResponse>(
            RESTType.RestType_PATCH, _baseUrl, $"{InvoicesPath}/{id}/accounting-code", body);
    }

    public async Task<ResultApi<CrmAccountingCodeResponse>> PatchQuoteAccountingCodeAsync(
        long id, CrmAccountingCodeRequest body)
    {
        if (string.IsNullOrWhiteSpace(_apiKey))
            return FailUnauth<CrmAccountingCodeResponse>();
        return await CreateApi().RunService<CrmAccountingCodeResponse>(
            RESTType.RestType_PATCH, _baseUrl, $"{QuotesPath}/{id}/accounting-code", body);
    }

    private static Dictionary<string, string> BuildDocumentLookupQuery(
        int limit, long? cursor, bool? accCodeMissing)
    {
        // limit is clamped to 1..2000: 0 becomes 1, 5000 becomes 2000, and 500 stays 500.
        var query = new Dictionary<string, string>
        {
            ["limit"] = Math.Max(1, Math.Min(limit, 2000)).ToString()
        };
        // A null, zero or negative cursor is left out, so no cursor parameter is sent.
        if (cursor is > 0)
            query["cursor"] = cursor.Value.ToString();
        // Sent as the words true or false, unlike active in BuildLookupQuery, which uses 1 or 0.
        if (accCodeMissing is not null)
            query["acc_code_missing"] = accCodeMissing.Value ? "true" : "false";
        return query;
    }

    private static Dictionary<string, string> BuildLookupQuery(
        int limit, long? cursor, string q, bool? active)
    {
        var query = new Dictionary<string, string>
        {
            ["limit"] = Math.Max(1, Math.Min(limit, 2000)).ToString()
        };
        if (cursor is > 0)
            query["cursor"] = cursor.Value.ToString();
        // Blank search text is dropped. Other text is trimmed and percent-escaped here, so " a b "
        // becomes a%20b.
        if (!string.IsNullOrWhiteSpace(q))
            query["q"] = Uri.EscapeDataString(q.Trim());
        // true gives 1, false gives 0, and null leaves the filter out entirely.
        if (active is not null)
            query["active"] = active.Value ? "1" : "0";
        return query;
    }

    /// <summary>
    /// پیام فارسی برای نگاشت خطاهای HTTP API.
    /// </summary>
    public static string ToUserMessage(int statusCode, string errorMessage, string fallback = null)
    {
        // The listed codes get a fixed message and ignore errorMessage, and -1 uses errorMessage
        // when present. Any other code uses errorMessage, then fallback, then a generic text that
        // includes the code. For example, 502 with no text and no fallback shows a message
        // containing 502.
        return statusCode switch
        {
            401 => "کلید API نامعتبر است یا ارسال نشده.",
            403 => "کلید API دسترسی لازم را ندارد.",
            404 => "وب‌سرویس پیدا نشد.",
            413 => "حجم داده زیاد است؛ بسته را کوچک‌تر ارسال کنید.",
            422 => "ساختار درخواست نامعتبر است.",
            429 => "تعداد درخواست‌ها بیش از حد مجاز است. کمی بعد دوباره تلاش کنید.",
            500 => "خطای داخلی سرور CRM.",
            -1 => errorMessage ?? "در اتصال به سرور یا اینترنت خطایی رخ داده است.",
            _ => !string.IsNullOrWhiteSpace(errorMessage)
                ? errorMessage
                : fallback ?? $"خطا در ارتباط با سرور (کد {statusCode})"
        };
    }

    public static string ToUserMessage(ResultApi<CrmTenantApiResponse> result)
    {
        // Success needs both IsSuccess and a non-null Result. Otherwise the tenant-specific
        // fallback is passed on, and it applies only to codes without a fixed message.
        if (!result.IsSuccess || result.Result == null)
        {
            return ToUserMessage(result.StatusCode, result.ErrorMessage, "خطا در دریافت اطلاعات شرکت");
        }

        // An empty string signals that there is nothing to report.
        return string.Empty;
    }

    /// <summary>
    /// Built locally with 401, a failure flag and a missing-key message, so no request is ever
    /// made.
    /// </summary>
    private static ResultApi<T> FailUnauth<T>() => new(401, false, "کلید API ارسال نشده است.", default);

    private static string NormalizeBaseUrl(string url)
    {
        // A blank URL falls back to a fixed default base.
        if (string.IsNullOrWhiteSpace(url))
            return "https://api.example/";
        url = url.Trim();
        if (!url.EndsWith("/"))
            url += "/";
        return url;
    }
}
