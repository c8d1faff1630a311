/*
 * Moves data between an accounting database and a remote CRM web API in both directions. Customers
 * and products go out: they are read from accounting, mapped, and posted as upsert batches of
 * ChunkSize items; when the server queues a batch, its sync job is polled until it reaches a final
 * status. Invoices and quotes come in: cursor-paged CRM lookups list them, then each one is
 * fetched, inserted into accounting, and the resulting number is patched back onto the CRM record.
 * All settings, and the last job state for customers and for products, live in application
 * Settings, so a queued job can be resumed later. Progress is reported through ProgressChanged,
 * and the send and query operations reset it to idle in a finally block.
 */
using BrateRio.Mapping;
using BrateRio.Models;
using BrateRio.Models.Api;
using BrateRio.Models.Api.Dto;
using BrateRio.Properties;
using BravoFen.Domains.Accounts;
using BravoFen.Domains.Products;
using BravoFen.Model;
using BravoFen.Services;
using System.Globalization;

namespace BrateRio.Services;

/// <summary>دریافت مشتریان/کالاها از حسابداری و ارسال به پارسیان CRM.</summary>
public class CrmSyncService
{
    /// <summary>
    /// Used three ways: as the item count of each upsert batch, as the page size of every CRM
    /// lookup request, and as the maximum number of lookup pages before a lookup aborts. Changing
    /// it changes all three.
    /// </summary>
    public const int ChunkSize = 500;
    /// <summary>
    /// Delay between sync job status requests in PollJobAsync. Polling has no overall time limit,
    /// so only cancellation, an error or a final status ends it.
    /// </summary>
    public static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(5);

    /// <summary>
    /// Compared case-insensitively. A status found in neither this set nor FinalStatuses is not
    /// treated as in progress when a batch returns, yet PollJobAsync keeps polling it because it is
    /// not final.
    /// </summary>
    private static readonly HashSet<string> InProgressStatuses = new(StringComparer.OrdinalIgnoreCase)
    {
        "queued", "processing"
    };

    /// <summary>
    /// Statuses that end polling. Of these, only "failed" makes a result not Ok;
    /// "already_processed" counts as a success.
    /// </summary>
    private static readonly HashSet<string> FinalStatuses = new(StringComparer.OrdinalIgnoreCase)
    {
        "completed", "completed_with_errors", "failed", "already_processed"
    };

    /// <summary>
    /// Raised inline from Report, on whatever thread the operation is running at that moment.
    /// Percent arrives already clamped to 0–100.
    /// </summary>
    public event EventHandler<SyncProgressEventArgs>? ProgressChanged;

    public string BaseUrl
    {
        // Both accessors normalize the value, so reads are never blank, and storing a blank value
        // through the setter saves the default address instead of an empty string.
        get => NormalizeUrl(Settings.Default.CrmUrl);
        set => Settings.Default.CrmUrl = NormalizeUrl(value);
    }

    public string ApiKey
    {
        get => Settings.Default.ApiKey;
        // Null is stored as an empty string, which IsConfigured treats as not configured.
        set => Settings.Default.ApiKey = value ?? string.Empty;
    }

    /// <summary>
    /// Checks the raw stored URL rather than BaseUrl, because BaseUrl substitutes a default and is
    /// never blank.
    /// </summary>
    public bool IsConfigured =>
        !string.IsNullOrWhiteSpace(Settings.Default.CrmUrl) &&
        !string.IsNullOrWhiteSpace(ApiKey);

    /// <summary>
    /// Only server, database and software name are required here; user, password, year code and
    /// user id may be blank.
    /// </summary>
    public bool IsAccountingConfigured =>
        !string.IsNullOrWhiteSpace(Settings.Default.AccServer) &&
        !string.IsNullOrWhiteSpace(Settings.Default.AccDatabase) &&
        !string.IsNullOrWhiteSpace(Settings.Default.AccSoftware);

    /// <summary>کد نوع فاکتور فروش (TitleCode).</summary>
    public int InvoiceTitleCode
    {
        // Must be positive for IsFactorConfigured to allow invoices to be registered.
        get => Settings.Default.InvoiceTitleCode;
        set => Settings.Default.InvoiceTitleCode = value;
    }

    /// <summary>کد نوع پیش‌فاکتور فروش (TitleCode).</summary>
    public int QuoteTitleCode
    {
        // Must be positive for IsFactorConfigured to allow quotes to be registered.
        get => Settings.Default.QuoteTitleCode;
        set => Settings.Default.QuoteTitleCode = value;
    }

    public string FactorWarehouseCode
    {
        get => Settings.Default.FactorWarehouseCode;
        // Null becomes empty. The value is passed to the mapper for every document as it stands,
        // even when empty.
        set => Settings.Default.FactorWarehouseCode = value ?? string.Empty;
    }

    /// <summary>
    /// Requires both the CRM and the accounting settings, plus the title code for the chosen
    /// document kind. FactorWarehouseCode is not checked and may be empty.
    /// </summary>
    public bool IsFactorConfigured(bool isQuote) =>
        IsConfigured &&
        IsAccountingConfigured &&
        (isQuote ? QuoteTitleCode > 0 : InvoiceTitleCode > 0);

    /// <summary>
    /// Persists all pending changes. The property setters above change Settings only in memory
    /// until this is called.
    /// </summary>
    public void SaveSettings() => Settings.Default.Save();

    public TenantInfo? GetSavedTenant()
    {
        // Returns null only when both name and title are blank. Otherwise the remaining fields
        // come back exactly as stored, even if they are empty.
        if (string.IsNullOrWhiteSpace(Settings.Default.TenantName) && string.IsNullOrWhiteSpace(Settings.Default.TenantTitle))
            return null;
        return new TenantInfo
        {
            Name = Settings.Default.TenantName,
            Title = Settings.Default.TenantTitle,
            Status = Settings.Default.TenantStatus,
            Mobile = Settings.Default.TenantMobile,
            Address = Settings.Default.TenantAddress
        };
    }

    public void SaveTenant(TenantInfo tenant)
    {
        Settings.Default.TenantName = tenant.Name;
        Settings.Default.TenantTitle = tenant.Title;
        Settings.Default.TenantStatus = tenant.Status;
        Settings.Default.TenantMobile = tenant.Mobile;
        Settings.Default.TenantAddress = tenant.Address;
        // Saves immediately, unlike the property setters.
        Settings.Default.Save();
    }

    /// <summary>
    /// Rebuilt from Settings on every call, so a connection saved with SaveAccountingConnection
    /// takes effect on the next operation.
    /// </summary>
    public ConnectionStringModel GetAccountingConnection() =>
        DatabaseService.ConnectionBuilder(
            Settings.Default.AccServer,
            Settings.Default.AccDatabase,
            Settings.Default.AccUser,
            Settings.Default.AccPassword,
            Settings.Default.AccSoftware,
            Settings.Default.AccYearCode,
            Settings.Default.AccUserId);

    public void SaveAccountingConnection(ConnectionStringModel model)
    {
        // Nulls are stored as empty strings, so the blank checks in IsAccountingConfigured always
        // see a string. The values are saved at once.
        Settings.Default.AccSoftware = model.SoftwareName ?? string.Empty;
        Settings.Default.AccServer = model.ServerName ?? string.Empty;
        Settings.Default.AccDatabase = model.DataBaseName ?? string.Empty;
        Settings.Default.AccUser = model.User ?? string.Empty;
        Settings.Default.AccPassword = model.Password ?? string.Empty;
        Settings.Default.AccYearCode = model.YearCode ?? string.Empty;
        Settings.Default.AccUserId = model.AccUserId;
        Settings.Default.Save();
    }

    /// <summary>بررسی محدودیت دسترسی کاربر نرم‌افزار حسابداری.</summary>
    public Task<bool> CheckAccUserAsync() =>
        BravoFen.Services.AccService.With(GetAccountingConnection())
            .CheckAccUserAsync(Settings.Default.AccUserId);

    /// <summary>وضعیت آخرین ارسال (و job queue) ذخیره‌شده برای Job تب مشتریان.</summary>
    public SyncOperationResult GetCustomersSyncState() =>
        ReadSavedState(
            Settings.Default.CustomersLastJobId,
            Settings.Default.CustomersLastStatus,
            Settings.Default.CustomersLastMessage,
            Settings.Default.CustomersLastAt);

    /// <summary>وضعیت آخرین ارسال (و job queue) ذخیره‌شده برای Job تب کالاها.</summary>
    public SyncOperationResult GetProductsSyncState() =>
        ReadSavedState(
            Settings.Default.ProductsLastJobId,
            Settings.Default.ProductsLastStatus,
            Settings.Default.ProductsLastMessage,
            Settings.Default.ProductsLastAt);

    /// <summary>خواندن و جستجوی افراد از نرم‌افزار حسابداری (پیش‌نمایش قبل از ارسال).</summary>
    public async Task<List<Account>> FetchPersonsAsync(
        string query = "",
        CancellationToken cancellationToken = default)
    {
        // Both checks run before any database call. The token is checked only here, so a read that
        // has already started is not interrupted. A null query is sent as empty, and a null
        // response list becomes an empty list.
        EnsureAccountingConfigured();
        cancellationToken.ThrowIfCancellationRequested();
        var response = await AccountService
            .With(GetAccountingConnection())
            .FetchPersons(query ?? string.Empty);
        if (response.HasError)
            throw new InvalidOperationException(response.ErrorMessage ?? "خطا در خواندن افراد از حسابداری.");
        return response.Response ?? new List<Account>();
    }

    /// <summary>همه کدهای حسابداری مشتریان موجود در CRM (صفحه‌بندی خودکار).</summary>
    public async Task<HashSet<string>> FetchAllCustomerLookupAccCodesAsync(
        CancellationToken cancellationToken = default)
    {
        // Collects every CRM customer AccCode by following the cursor chain. Codes are trimmed and
        // the set ignores case, so "A1 " and "a1" count once; blank codes are skipped.
        EnsureConfigured();
        var client = CrmApiClient.Create(BaseUrl, ApiKey);
        var accCodes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        long? cursor = null;
        var pageGuard = 0;
        while (true)
        {
            cancellationToken.ThrowIfCancellationRequested();
            pageGuard++;
            // Stops after ChunkSize pages (500 pages of 500 rows), so a server that keeps
            // returning a cursor cannot keep the loop running forever.
            if (pageGuard > ChunkSize)
                throw new InvalidOperationException("تعداد صفحات lookup مشتریان از حد مجاز گذشت.");

            // Progress rises by one point per page, starting at 11, and stays at 40 from page 30
            // onward.
            Report(isBusy: true,
                message: cursor == null ? "دریافت لیست سبک مشتریان از CRM…" : $"ادامه lookup مشتریان (صفحه {pageGuard})…",
                percent: Math.Min(10 + pageGuard, 40));

            var response = await client.GetCustomersLookupAsync(ChunkSize, cursor, null, null);
            if (!response.IsSuccess || response.Result == null)
                throw new InvalidOperationException(CrmApiClient.ToUserMessage(response.StatusCode, response.ErrorMessage, "خطا در lookup مشتریان"));

            var data = response.Result;
            if (data.Data != null)
                foreach (var row in data.Data)
                {
                    var code = row.AccCode?.Trim();
                    if (!string.IsNullOrWhiteSpace(code))
                        accCodes.Add(code);
                }

            var next = data.Meta?.NextCursor;
            // A missing or non-positive next cursor marks the last page.
            if (next == null || next.Value <= 0) break;
            cursor = next;
        }

        return accCodes;
    }

    /// <summary>خواندن و جستجوی کالاها از نرم‌افزار حسابداری (پیش‌نمایش قبل از ارسال).</summary>
    public async Task<List<Product>> FetchProductsAsync(
        string query = "",
        CancellationToken cancellationToken = default)
    {
        EnsureAccountingConfigured();
        cancellationToken.ThrowIfCancellationRequested();
        var response = await ProductService
            .With(GetAccountingConnection())
            .FetchList(query ?? string.Empty);
        if (response.HasError)
            throw new InvalidOperationException(response.ErrorMessage ?? "خطا در خواندن کالاها از حسابداری.");
        return response.Response ?? new List<Product>();
    }

    /// <summary>همه کدهای حسابداری کالاهای موجود در CRM (صفحه‌بندی خودکار).</summary>
    public async Task<HashSet<string>> FetchAllProductLookupAccCodesAsync(
        CancellationToken cancellationToken = default)
    {
        // Same cursor walk as the customer lookup, run over the products endpoint, with the same
        // page cap, trimming and case-insensitive set.
        EnsureConfigured();
        var client = CrmApiClient.Create(BaseUrl, ApiKey);
        var accCodes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        long? cursor = null;
        var pageGuard = 0;
        while (true)
        {
            cancellationToken.ThrowIfCancellationRequested();
            pageGuard++;
            if (pageGuard > ChunkSize)
                throw new InvalidOperationException("تعداد صفحات lookup کالاها از حد مجاز گذشت.");

            Report(isBusy: true,
                message: cursor == null ? "دریافت لیست سبک کالاها از CRM…" : $"ادامه lookup کالاها (صفحه {pageGuard})…",
                percent: Math.Min(10 + pageGuard, 40));

            var response = await client.GetProductsLookupAsync(ChunkSize, cursor, null, null);
            if (!response.IsSuccess || response.Result == null)
                throw new InvalidOperationException(CrmApiClient.ToUserMessage(response.StatusCode, response.ErrorMessage, "خطا در lookup کالاها"));

            var data = response.Result;
            if (data.Data != null)
                foreach (var row in data.Data)
                {
                    var code = row.AccCode?.Trim();
                    if (!string.IsNullOrWhiteSpace(code))
                        accCodes.Add(code);
                }

            var next = data.Meta?.NextCursor;
            if (next == null || next.Value <= 0) break;
            cursor = next;
        }

        return accCodes;
    }

    /// <summary>دریافت لیست سبک فاکتور یا پیش‌فاکتور CRM.</summary>
    public async Task<List<CrmDocumentLookupItem>> FetchDocumentLookupAsync(
        bool isQuote,
        bool? accCodeMissing = true,
        CancellationToken cancellationToken = default)
    {
        // Only CRM settings are needed. Unlike the customer and product lookups, this keeps whole
        // rows and does not remove duplicates. accCodeMissing is passed to the server unchanged,
        // including null.
        EnsureConfigured();
        var client = CrmApiClient.Create(BaseUrl, ApiKey);
        var items = new List<CrmDocumentLookupItem>();
        long? cursor = null;
        var pageGuard = 0;
        var label = isQuote ? "پیش‌فاکتورها" : "فاکتورها";
        while (true)
        {
            cancellationToken.ThrowIfCancellationRequested();
            pageGuard++;
            if (pageGuard > ChunkSize)
                throw new InvalidOperationException($"تعداد صفحات lookup {label} از حد مجاز گذشت.");

            Report(isBusy: true,
                message: cursor == null ? $"دریافت لیست سبک {label} از CRM…" : $"ادامه lookup {label} (صفحه {pageGuard})…",
                percent: Math.Min(10 + pageGuard, 40));

            // Quotes and invoices use separate endpoints but share the cursor, the page cap and
            // the error handling below.
            var response = isQuote
                ? await client.GetQuotesLookupAsync(ChunkSize, cursor, accCodeMissing)
                : await client.GetInvoicesLookupAsync(ChunkSize, cursor, accCodeMissing);
            if (!response.IsSuccess || response.Result == null)
                throw new InvalidOperationException(CrmApiClient.ToUserMessage(response.StatusCode, response.ErrorMessage, $"خطا در lookup {label}"));

            var data = response.Result;
            if (data.Data != null)
                items.AddRange(data.Data);

            var next = data.Meta?.NextCursor;
            if (next == null || next.Value <= 0) break;
            cursor = next;
        }

        return items;
    }

    /// <summary>ثبت چند فاکتور یا پیش‌فاکتور در حسابداری بر اساس شماره‌های سند CRM.</summary>
    public async Task<List<FactorSyncResult>> RegisterDocumentsAsync(
        IEnumerable<long> crmIds,
        bool isQuote,
        CancellationToken cancellationToken = default)
    {
        // The configuration check and the accounting-user check both throw before any document is
        // touched. After that, problems with a single document are returned in the result list
        // instead of being thrown.
        if (!IsFactorConfigured(isQuote))
            throw new InvalidOperationException("ابتدا کد نوع فاکتور و اتصال حسابداری را در تنظیمات وارد کنید.");

        if (!await CheckAccUserAsync())
            throw new InvalidOperationException("کاربر نرم افزار حسابداری را در صفحه تنظیمات مشخص کنید.");

        // Duplicate ids are removed, so a document is registered at most once per run. Null input
        // is treated as empty and returns an empty list without reporting progress.
        var ids = crmIds?.Distinct().ToList() ?? new List<long>();
        var results = new List<FactorSyncResult>();
        if (ids.Count == 0) return results;

        // Title and warehouse codes are read once, so every document in the run uses the same
        // values even if the settings change meanwhile.
        var titleCode = isQuote ? QuoteTitleCode : InvoiceTitleCode;
        var warehouseCode = FactorWarehouseCode;

        var client = CrmApiClient.Create(BaseUrl, ApiKey);
        var conn = GetAccountingConnection();

        for (var i = 0; i < ids.Count; i++)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var id = ids[i];
            // Percent counts the document being started; with three ids it reports 33, 66 and 100.
            var percent = (int)(100.0 * (i + 1) / ids.Count);
            Report(isBusy: true,
                   message: $"ثبت سند {i + 1}/{ids.Count} (شناسه {id})…",
                   percent: percent);

            results.Add(await RegisterOneDocumentAsync(
                client, conn, id, isQuote, titleCode, warehouseCode, cancellationToken));
        }

        // Returns the indicator to idle once every document has a result.
        Report(isBusy: false, string.Empty, 0);
        return results;
    }

    private async Task<FactorSyncResult> RegisterOneDocumentAsync(
        CrmApiClient client,
        ConnectionStringModel conn,
        long id,
        bool isQuote,
        int titleCode,
        string warehouseCode,
        CancellationToken cancellationToken)
    {
        // ۱) دریافت سند از CRM
        var detailResponse = isQuote
            ? await client.GetQuoteAsync(id)
            : await client.GetInvoiceAsync(id);

        // Each failing step returns a result with Ok false instead of throwing, so one bad
        // document does not stop the run. Only the accounting insert is wrapped in try/catch;
        // exceptions from other calls reach the caller.
        if (!detailResponse.IsSuccess || detailResponse.Result?.Data == null)
            return new FactorSyncResult
            {
                CrmId = id,
                Ok = false,
                Message = CrmApiClient.ToUserMessage(
                    detailResponse.StatusCode,
                    detailResponse.ErrorMessage,
                    "خطا در دریافت سند از CRM")
            };

        var doc = detailResponse.Result.Data;
        // Falls back to the CRM id as text when the document has no number, so every later result
        // can name the document.
        var docNumber = doc.DocumentNumber ?? id.ToString();

        // ۲) بررسی کد حسابداری
        if (!CrmAccountingMapper.CanMapFactor(doc))
            return new FactorSyncResult
            {
                CrmId = id,
                DocumentNumber = docNumber,
                Ok = false,
                Message = "کد حسابداری مشتری یا یکی از کالاهای سند ثبت نشده است (AccCode)."
            };

        // ۳) تبدیل به مدل حسابداری
        var head = CrmAccountingMapper.ToFactorHeadInput(doc, titleCode, warehouseCode);
        // Head and rows are built only after CanMapFactor accepts the document, and both use the
        // same title and warehouse codes.
        var rows = CrmAccountingMapper.ToFactorRowInputs(doc, titleCode, warehouseCode);

        // ۴) ثبت در حسابداری
        BravoFen.Model.ResponseAcc<string> insertResult;
        try
        {
            // Any exception from the insert becomes a failed result, so the run continues with the
            // next document.
            insertResult = await FactorService
                .With(conn)
                .InsertFactor(head, rows, "");
        }
        catch (Exception ex)
        {
            return new FactorSyncResult
            {
                CrmId = id,
                DocumentNumber = docNumber,
                Ok = false,
                Message = $"خطا در ثبت سند در حسابداری: {ex.Message}"
            };
        }

        // When the insert reports an error, CRM is not touched for this document.
        if (insertResult.HasError)
            return new FactorSyncResult
            {
                CrmId = id,
                DocumentNumber = docNumber,
                Ok = false,
                Message = insertResult.ErrorMessage ?? "خطا در ثبت سند در حسابداری"
            };

        // ۵) بازنویسی کد حسابداری روی CRM
        ParseInsertResultIds(insertResult.Response, out var factorNum, out var docNum, out var payDocNum);
        // Uses the first dash-separated number of the insert response as the CRM accounting code;
        // "1203-455-0" gives "1203". If that part is not a positive integer, the whole raw
        // response is used instead.
        var accCode = factorNum > 0
            ? factorNum.ToString(CultureInfo.InvariantCulture)
            : insertResult.Response;

        // ExternalId keeps the full raw response, so all the returned numbers are recorded on CRM.
        // The timestamp is local time with its offset.
        var patchRequest = new CrmAccountingCodeRequest
        {
            AccCode = accCode,
            ExternalId = insertResult.Response,
            ExternalUpdatedAt = DateTimeOffset.Now
        };

        var patchResult = isQuote
            ? await client.PatchQuoteAccountingCodeAsync(id, patchRequest)
            : await client.PatchInvoiceAccountingCodeAsync(id, patchRequest);

        // The insert has already succeeded at this point, so the result is not Ok but still
        // carries AccCode. Its message tells the user to repeat only the code write-back, not the
        // registration.
        if (!patchResult.IsSuccess)
        {
            var patchMsg = CrmApiClient.ToUserMessage(
                patchResult.StatusCode,
                patchResult.ErrorMessage,
                "خطا در بازنویسی کد حسابداری روی CRM");
            return new FactorSyncResult
            {
                CrmId = id,
                DocumentNumber = docNumber,
                Ok = false,
                AccCode = accCode,
                Message = $"سند با شماره {factorNum} در حسابداری ثبت شد اما بازنویسی کد روی CRM ناموفق بود: {patchMsg} — این سند را دوباره ثبت نکنید، فقط بازنویسی کد را تکرار کنید."
            };
        }

        // The message includes the accounting document number only when the second part of the
        // response parsed to a positive value.
        return new FactorSyncResult
        {
            CrmId = id,
            DocumentNumber = docNumber,
            Ok = true,
            AccCode = accCode,
            Message = docNum > 0
                ? $"سند با شماره {factorNum} و شماره سند حسابداری {docNum} ثبت شد."
                : $"سند با شماره {factorNum} ثبت شد."
        };
    }

    /// <summary>InsertResult در حسابداری به‌صورت «شماره-شماره سند-شماره سند پرداخت» برمی‌گردد.</summary>
    private static void ParseInsertResultIds(string? response, out int factorNum, out int docNum, out int payDocNum)
    {
        // All three outputs start at 0, and any missing or non-numeric part stays 0 because
        // int.TryParse writes 0 on failure. "1203-455" gives 1203, 455 and 0; "abc" gives 0, 0 and
        // 0.
        factorNum = docNum = payDocNum = 0;
        if (string.IsNullOrWhiteSpace(response)) return;

        var parts = response.Split('-');
        if (parts.Length > 0) int.TryParse(parts[0], out factorNum);
        if (parts.Length > 1) int.TryParse(parts[1], out docNum);
        if (parts.Length > 2) int.TryParse(parts[2], out payDocNum);
    }

    /// <summary>خواندن نام شرکت/مشتری (tenant / company name) از CRM با کلید API.</summary>
    public async Task<TenantInfo> FetchTenantInfoAsync(CancellationToken cancellationToken = default)
    {
        // Only the API key is required. A blank stored URL still works here, because BaseUrl falls
        // back to the default address.
        if (string.IsNullOrWhiteSpace(ApiKey))
            throw new InvalidOperationException("ابتدا API Key را وارد کنید.");

        cancellationToken.ThrowIfCancellationRequested();

        var client = CrmApiClient.Create(BaseUrl, ApiKey);
        var response = await client.GetTenantAsync();
        if (!response.IsSuccess || response.Result == null)
        {
            var message = CrmApiClient.ToUserMessage(response);
            // The raw exception text is appended only when it is shorter than 300 characters and
            // not already part of the user message, which keeps long traces and repeated text out.
            if (!string.IsNullOrWhiteSpace(response.ErrorExceptions) &&
                response.ErrorExceptions.Length < 300 &&
                message.IndexOf(response.ErrorExceptions, StringComparison.Ordinal) < 0)
                message += "\n" + response.ErrorExceptions;
            throw new InvalidOperationException(message);
        }

        var dto = response.Result;
        // A reply with Success false is still accepted when it carries company or tenant data.
        // Only a failed reply with neither throws, using the server message when there is one.
        if (!dto.Success && dto.Company == null && dto.Tenant == null)
            throw new InvalidOperationException(string.IsNullOrWhiteSpace(dto.Message) ? "پاسخ سرور موفقیت‌آمیز نبود." : dto.Message);

        var companyName = dto.Company?.Name?.Trim();
        var tenantName = dto.Tenant?.Name?.Trim();
        // The company name wins over the tenant name, and both Name and Title get the same value.
        // Nothing is persisted here; the caller stores it with SaveTenant.
        var title = !string.IsNullOrWhiteSpace(companyName) ? companyName! : (tenantName ?? string.Empty);

        return new TenantInfo
        {
            Name = title,
            Title = title,
            Status = dto.Tenant?.Status?.Trim() ?? string.Empty,
            Mobile = dto.Company?.Phone?.Trim() ?? string.Empty,
            Address = dto.Company?.Address?.Trim() ?? string.Empty,
            Message = "اطلاعات شرکت با موفقیت دریافت و ذخیره شد."
        };
    }

    /// <summary>خواندن مشتریان از حسابداری و ارسال به CRM در بچ‌های ۵۰۰ تایی.</summary>
    public async Task<SyncOperationResult> SendCustomersAsync(CancellationToken cancellationToken = default)
    {
        // Checks both the CRM and the accounting settings before reporting progress, so a
        // configuration error throws without touching the saved state.
        EnsureReady();
        Report(isBusy: true, message: "در حال خواندن مشتریان از حسابداری…", percent: 5);

        try
        {
            // Reads all persons with an empty query. The token is not passed to this read, so
            // cancellation takes effect only once chunked sending starts.
            var accountResponse = await BravoFen.Services.AccountService
                .With(GetAccountingConnection())
                .FetchList(string.Empty);

            if (accountResponse.HasError)
                throw new InvalidOperationException(accountResponse.ErrorMessage ?? "خطا در خواندن مشتریان از حسابداری.");

            // The mapper decides which accounts are sent. An empty result throws, so a send is
            // never recorded with zero items.
            var customers = CrmAccountingMapper.MapCustomers(accountResponse.Response);
            if (customers.Count == 0)
                throw new InvalidOperationException("هیچ مشتری معتبری با AccCode برای ارسال یافت نشد.");

            Report(isBusy: true, message: $"ارسال {customers.Count:N0} مشتری…", percent: 15);

            var client = CrmApiClient.Create(BaseUrl, ApiKey);
            var result = await SendInChunksAsync(
                customers,
                entityPrefix: "customers",
                post: batch => client.PostCustomersBulkAsync(batch),
                cancellationToken: cancellationToken);

            // Saved on success so that ResumeCustomersJobIfNeededAsync and QueryCustomersJobAsync
            // can find the job id later.
            SaveCustomersState(result);
            return result;
        }
        catch (Exception ex)
        {
            // Any failure, including cancellation, is saved as status failed with no job id. This
            // replaces any earlier in-progress job, so Resume will not poll it again; the
            // exception is then rethrown.
            var failed = new SyncOperationResult
            {
                Ok = false,
                Status = "failed",
                Message = ex.Message,
                FinishedAt = DateTime.Now
            };
            SaveCustomersState(failed);
            throw;
        }
        finally
        {
            // Returns the progress indicator to idle after both success and failure.
            Report(isBusy: false, string.Empty, 0);
        }
    }

    /// <summary>ارسال فقط مشتریان انتخاب‌شده به CRM (با Job فقط پیشرفت دار).</summary>
    public async Task<SyncOperationResult> SendSelectedCustomersAsync(
        IEnumerable<Account> selected,
        CancellationToken cancellationToken = default)
    {
        // Same flow as SendCustomersAsync, except that the given accounts are mapped instead of
        // reading accounting. EnsureReady still requires the accounting settings.
        EnsureReady();
        Report(isBusy: true, message: "آماده‌سازی مشتریان انتخاب‌شده…", percent: 5);

        try
        {
            // Throws only when no rows remain after mapping.
            var customers = CrmAccountingMapper.MapCustomers(selected);
            if (customers.Count == 0)
                throw new InvalidOperationException("هیچ مشتری معتبری با کد و نام برای ارسال انتخاب نشده است.");

            Report(isBusy: true, message: $"ارسال {customers.Count:N0} مشتری انتخاب‌شده…", percent: 15);

            var client = CrmApiClient.Create(BaseUrl, ApiKey);
            var result = await SendInChunksAsync(
                customers,
                entityPrefix: "customers",
                post: batch => client.PostCustomersBulkAsync(batch),
                cancellationToken: cancellationToken);

            // Shares the saved customers slot with the full send, so a selected send replaces the
            // full send's last job state.
            SaveCustomersState(result);
            return result;
        }
        catch (Exception ex)
        {
            var failed = new SyncOperationResult
            {
                Ok = false,
                Status = "failed",
                Message = ex.Message,
                FinishedAt = DateTime.Now
            };
            SaveCustomersState(failed);
            throw;
        }
        finally
        {
            Report(isBusy: false, string.Empty, 0);
        }
    }

    /// <summary>ارسال فقط کالاهای انتخاب‌شده به CRM (با Job فقط پیشرفت دار).</summary>
    public async Task<SyncOperationResult> SendSelectedProductsAsync(
        IEnumerable<Product> selected,
        CancellationToken cancellationToken = default)
    {
        // Product counterpart of SendSelectedCustomersAsync. Results go to the products slot in
        // Settings.
        EnsureReady();
        Report(isBusy: true, message: "آماده‌سازی کالاهای انتخاب‌شده…", percent: 5);

        try
        {
            var products = CrmAccountingMapper.MapProducts(selected);
            if (products.Count == 0)
                throw new InvalidOperationException("هیچ کالای معتبری با کد و نام برای ارسال انتخاب نشده است.");

            Report(isBusy: true, message: $"ارسال {products.Count:N0} کالای انتخاب‌شده…", percent: 15);

            var client = CrmApiClient.Create(BaseUrl, ApiKey);
            var result = await SendInChunksAsync(
                products,
                entityPrefix: "products",
                post: batch => client.PostProductsBulkAsync(batch),
                cancellationToken: cancellationToken);

            SaveProductsState(result);
            return result;
        }
        catch (Exception ex)
        {
            var failed = new SyncOperationResult
            {
                Ok = false,
                Status = "failed",
                Message = ex.Message,
                FinishedAt = DateTime.Now
            };
            SaveProductsState(failed);
            throw;
        }
        finally
        {
            Report(isBusy: false, string.Empty, 0);
        }
    }

    /// <summary>خواندن کالاها از حسابداری و ارسال به CRM در بچ‌های ۵۰۰ تایی.</summary>
    public async Task<SyncOperationResult> SendProductsAsync(CancellationToken cancellationToken = default)
    {
        // Product counterpart of SendCustomersAsync, with the same saving on success, saving of a
        // failed state followed by rethrow, and reset to idle.
        EnsureReady();
        Report(isBusy: true, message: "در حال خواندن کالاها از حسابداری…", percent: 5);

        try
        {
            var productResponse = await BravoFen.Services.ProductService
                .With(GetAccountingConnection())
                .FetchList(string.Empty);

            if (productResponse.HasError)
                throw new InvalidOperationException(productResponse.ErrorMessage ?? "خطا در خواندن کالاها از حسابداری.");

            var products = CrmAccountingMapper.MapProducts(productResponse.Response);
            if (products.Count == 0)
                throw new InvalidOperationException("هیچ کالای معتبری با AccCode برای ارسال یافت نشد.");

            Report(isBusy: true, message: $"ارسال {products.Count:N0} کالا…", percent: 15);

            var client = CrmApiClient.Create(BaseUrl, ApiKey);
            var result = await SendInChunksAsync(
                products,
                entityPrefix: "products",
                post: batch => client.PostProductsBulkAsync(batch),
                cancellationToken: cancellationToken);

            SaveProductsState(result);
            return result;
        }
        catch (Exception ex)
        {
            var failed = new SyncOperationResult
            {
                Ok = false,
                Status = "failed",
                Message = ex.Message,
                FinishedAt = DateTime.Now
            };
            SaveProductsState(failed);
            throw;
        }
        finally
        {
            Report(isBusy: false, string.Empty, 0);
        }
    }

    /// <summary>ادامه استعلام job مشتریان در صورت وجود JobId در حال پیشرفت.</summary>
    public async Task<SyncOperationResult?> ResumeCustomersJobIfNeededAsync(
        CancellationToken cancellationToken = default)
    {
        var state = GetCustomersSyncState();
        // Returns null without any network call when no job id was saved or the saved status is
        // neither queued nor processing, as after a completed or failed send.
        if (state.JobId is null or <= 0 || !IsInProgress(state.Status))
            return null;

        return await QueryCustomersJobAsync(cancellationToken);
    }

    /// <summary>ادامه استعلام job کالاها در صورت وجود JobId در حال پیشرفت.</summary>
    public async Task<SyncOperationResult?> ResumeProductsJobIfNeededAsync(
        CancellationToken cancellationToken = default)
    {
        // Same rule as the customers resume, applied to the products slot.
        var state = GetProductsSyncState();
        if (state.JobId is null or <= 0 || !IsInProgress(state.Status))
            return null;

        return await QueryProductsJobAsync(cancellationToken);
    }

    /// <summary>فقط استعلام وضعیت Job مشتریان با JobId ذخیره‌شده.</summary>
    public async Task<SyncOperationResult> QueryCustomersJobAsync(
        CancellationToken cancellationToken = default)
    {
        var state = GetCustomersSyncState();
        // Throws when no job id was saved, which includes a send that failed before the server
        // returned a job.
        if (state.JobId is null or <= 0)
            throw new InvalidOperationException("شناسه job مشتریان برای استعلام وجود ندارد.");

        Report(isBusy: true, message: $"استعلام وضعیت مشتریان (job {state.JobId})…", percent: 30);

        try
        {
            var client = CrmApiClient.Create(BaseUrl, ApiKey);
            // Waits until the job reaches a final status. Only a finished poll is saved, so a
            // polling error or cancellation leaves the earlier in-progress state in place for a
            // later resume.
            var result = await PollJobAsync(client, state.JobId.Value, cancellationToken);
            SaveCustomersState(result);
            return result;
        }
        finally
        {
            Report(isBusy: false, string.Empty, 0);
        }
    }

    /// <summary>فقط استعلام وضعیت Job کالاها با JobId ذخیره‌شده.</summary>
    public async Task<SyncOperationResult> QueryProductsJobAsync(
        CancellationToken cancellationToken = default)
    {
        var state = GetProductsSyncState();
        if (state.JobId is null or <= 0)
            throw new InvalidOperationException("شناسه job کالاها برای استعلام وجود ندارد.");

        Report(isBusy: true, message: $"استعلام وضعیت کالاها (job {state.JobId})…", percent: 30);

        try
        {
            var client = CrmApiClient.Create(BaseUrl, ApiKey);
            // Same flow as QueryCustomersJobAsync, saving into the products slot.
            var result = await PollJobAsync(client, state.JobId.Value, cancellationToken);
            SaveProductsState(result);
            return result;
        }
        finally
        {
            Report(isBusy: false, string.Empty, 0);
        }
    }

    /// <summary>
    /// Sends items in batches of ChunkSize. A transport error throws, and a batch whose final
    /// status is "failed" stops the remaining batches. The returned result carries the last
    /// batch's status and job id; with several batches its Summary holds the totals of all of them.
    /// </summary>
    private async Task<SyncOperationResult> SendInChunksAsync<TItem>(
        List<TItem> items,
        string entityPrefix,
        Func<CrmBulkUpsertRequest<TItem>, Task<CyviTec.Model.ResultApi<CrmBulkUpsertResponse>>> post,
        CancellationToken cancellationToken)
    {
        // Totals are added up across batches because each batch result carries only its own
        // summary.
        var total = items.Count;
        var chunks = Chunk(items, ChunkSize).ToList();
        SyncOperationResult? combined = null;
        var inserted = 0;
        var updated = 0;
        var failed = 0;

        for (var i = 0; i < chunks.Count; i++)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var batch = chunks[i];
            // Built per batch from the prefix, the current local time to the second and the
            // 1-based batch number padded to three digits; the seventh batch ends in "-007".
            var batchId = $"{entityPrefix}-{DateTime.Now:yyyyMMdd-HHmmss}-{(i + 1):D3}";
            // Spreads the batches over 20–90 percent; three batches report 43, 66 and 90.
            var percent = 20 + (int)(70.0 * (i + 1) / chunks.Count);
            Report(isBusy: true,
                   message: $"ارسال بسته {i + 1}/{chunks.Count} ({batch.Count:N0} ردیف)…",
                   percent: percent);

            var request = new CrmBulkUpsertRequest<TItem>
            {
                BatchId = batchId,
                Mode = "upsert",
                Items = batch
            };

            var response = await post(request);
            // A transport or HTTP failure throws and abandons the remaining batches. Nothing sent
            // in earlier batches is undone here.
            if (!response.IsSuccess || response.Result == null)
            {
                throw new InvalidOperationException(
                    CrmApiClient.ToUserMessage(response.StatusCode, response.ErrorMessage, "خطا در ارسال به سرور") +
                    (string.IsNullOrWhiteSpace(response.ErrorExceptions)
                        ? string.Empty
                        : "\n" + response.ErrorExceptions));
            }

            var r = response.Result;

            // در صف یا در حال پردازش: با همان Job polling تا انتها ادامه بده
            if (IsInProgress(r.Status ?? string.Empty) && r.SyncJobId is > 0)
            {
                Report(isBusy: true,
                       message: $"در صف پردازش — job {r.SyncJobId}…",
                       percent: Math.Min(percent, 85));
                var jobClient = CrmApiClient.Create(BaseUrl, ApiKey);
                combined = await PollJobAsync(jobClient, r.SyncJobId!.Value, cancellationToken);
            }
            else
            {
                combined = ToResult(r, total);
            }

            // A result without a summary adds nothing to the totals.
            if (combined.Summary != null)
            {
                inserted += combined.Summary.Inserted;
                updated += combined.Summary.Updated;
                failed += combined.Summary.Failed;
            }

            // اگر خطای جدی رخ داد، ادامه بسته‌های بعدی را متوقف کن
            if (string.Equals(combined.Status, "failed", StringComparison.OrdinalIgnoreCase))
                break;
        }

        // Still null only when items was empty, because every loop pass assigns combined; the send
        // methods throw on an empty list before reaching this.
        combined ??= new SyncOperationResult { Ok = false, Status = "failed", Message = "نتیجه‌ای دریافت نشد." };
        combined.TotalItems = total;
        // A send of several batches reports the totals of all of them, not the last batch's.
        var multi = chunks.Count > 1;
        // Batch 1 completes with 0 failures and batch 2 completes with 3. The last status is
        // completed, but the 3 summed failures turn it into completed_with_errors.
        if (multi && failed > 0 && string.Equals(combined.Status, "completed", StringComparison.OrdinalIgnoreCase))
            combined.Status = "completed_with_errors";
        // A single-batch send keeps the server's own summary unless it is missing. A multi-batch
        // send always gets the summed one, with Processed as inserted plus updated plus failed.
        if (multi || combined.Summary == null)
            combined.Summary = new CrmSyncJobSummary
            {
                Total = total,
                Inserted = inserted,
                Updated = updated,
                Failed = failed,
                Processed = inserted + updated + failed
            };
        // Ok is recomputed from the final status alone, so a completed_with_errors result still
        // counts as Ok.
        combined.Ok = !string.Equals(combined.Status, "failed", StringComparison.OrdinalIgnoreCase);
        // The server's message describes only the last batch, so a successful multi-batch send
        // replaces it with a summary line. A failed send keeps the server's message unless it is
        // blank.
        if ((multi && combined.Ok) || string.IsNullOrWhiteSpace(combined.Message))
            combined.Message = FormatSummary(combined);

        // Leaves isBusy true at 100 percent; the calling send method resets to idle in its finally
        // block.
        Report(isBusy: true, message: combined.Message, percent: 100);
        return combined;
    }

    private async Task<SyncOperationResult> PollJobAsync(
        CrmApiClient client,
        long jobId,
        CancellationToken cancellationToken)
    {
        // Requests the job status and waits PollInterval between requests until the status is
        // final. A transport error throws at once, without a retry.
        while (true)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var response = await client.GetSyncJobAsync(jobId);
            if (!response.IsSuccess || response.Result == null)
            {
                throw new InvalidOperationException(
                    CrmApiClient.ToUserMessage(response.StatusCode, response.ErrorMessage, "خطا در استعلام وضعیت job"));
            }

            var job = response.Result;
            var status = job.Status ?? string.Empty;
            // Percent stays at 80 on every poll; only the translated status text changes.
            Report(isBusy: true, message: $"وضعیت job {jobId}: {TranslateStatus(status)}", percent: 80);

            if (IsFinal(status))
            {
                var result = ToResult(job);
                // Errors are fetched when the status says so or when the summary counts failures,
                // even if the status is plain completed.
                if (string.Equals(status, "completed_with_errors", StringComparison.OrdinalIgnoreCase) ||
                    (job.Summary?.Failed ?? 0) > 0)
                {
                    try
                    {
                        // Only the first page of up to 100 errors is requested, and at most three
                        // messages are appended, each falling back to its identifier and then to a
                        // generic word. Any failure here is swallowed, so the job result is still
                        // returned.
                        var errPage = await client.GetSyncJobErrorsAsync(jobId, page: 1, perPage: 100);
                        if (errPage.IsSuccess && errPage.Result?.Errors is { Count: > 0 } errors)
                        {
                            var sample = string.Join(" | ",
                                errors.Take(3).Select(e => e.Message ?? e.Identifier ?? "خطا"));
                            result.Message += " — نمونه خطا: " + sample;
                        }
                    }
                    catch { /* اختیاری */ }
                }

                return result;
            }

            // Cancellation during the wait throws and ends the poll.
            await Task.Delay(PollInterval, cancellationToken);
        }
    }

    private void EnsureReady()
    {
        // Checks the CRM settings first, then the accounting settings. The send methods use this
        // because they need both.
        if (!IsConfigured)
            throw new InvalidOperationException("ابتدا URL و API Key را در تنظیمات وارد کنید.");
        EnsureAccountingConfigured();
    }

    private void EnsureConfigured()
    {
        // CRM-only check for the lookups, which never touch accounting.
        if (!IsConfigured)
            throw new InvalidOperationException("ابتدا URL و API Key را در تنظیمات وارد کنید.");
    }

    private void EnsureAccountingConfigured()
    {
        if (!IsAccountingConfigured)
            throw new InvalidOperationException("ابتدا اتصال حسابداری را در تنظیمات ثبت کنید.");
    }

    /// <summary>
    /// Clamps percent into 0–100 and does nothing when no handler is attached.
    /// </summary>
    private void Report(bool isBusy, string message, int percent) =>
        ProgressChanged?.Invoke(this, new SyncProgressEventArgs
        {
            IsBusy = isBusy,
            Message = message,
            Percent = Math.Max(0, Math.Min(percent, 100))
        });

    private static SyncOperationResult ToResult(CrmBulkUpsertResponse dto, int totalItems)
    {
        // A missing status is derived from Success: true gives completed, false gives failed. Ok
        // needs both Success and a status other than failed, so Success false with status
        // processing is not Ok.
        var status = dto.Status ?? (dto.Success ? "completed" : "failed");
        return new SyncOperationResult
        {
            Ok = dto.Success && !string.Equals(status, "failed", StringComparison.OrdinalIgnoreCase),
            Status = status,
            JobId = dto.SyncJobId,
            Message = string.IsNullOrWhiteSpace(dto.Message) ? TranslateStatus(status) : dto.Message,
            Summary = dto.Summary,
            TotalItems = totalItems,
            FinishedAt = DateTime.Now
        };
    }

    private static SyncOperationResult ToResult(CrmSyncJobResponse dto)
    {
        // A job without a status is treated as failed. A blank message is replaced by the
        // formatted status and summary, and TotalItems comes from the summary total, or 0 when
        // there is no summary.
        var status = dto.Status ?? "failed";
        var message = string.IsNullOrWhiteSpace(dto.Message)
            ? FormatSummaryFrom(status, dto.Summary)
            : dto.Message;

        return new SyncOperationResult
        {
            Ok = !string.Equals(status, "failed", StringComparison.OrdinalIgnoreCase),
            Status = status,
            JobId = dto.SyncJobId,
            Message = message,
            Summary = dto.Summary,
            TotalItems = dto.Summary?.Total ?? 0,
            FinishedAt = DateTime.Now
        };
    }

    private static string FormatSummary(SyncOperationResult r) =>
        FormatSummaryFrom(r.Status, r.Summary);

    private static string FormatSummaryFrom(string status, CrmSyncJobSummary? s)
    {
        // Without a summary, only the translated status is returned. Otherwise the four counts are
        // appended with thousands separators.
        if (s == null)
            return TranslateStatus(status);
        return $"{TranslateStatus(status)} — کل {s.Total:N0} | جدید {s.Inserted:N0} | به‌روزرسانی {s.Updated:N0} | خطا {s.Failed:N0}";
    }

    /// <summary>
    /// Matching ignores case because the status is lowercased first. Unknown statuses come back
    /// unchanged, and null or blank gives the unknown label.
    /// </summary>
    public static string TranslateStatus(string status) =>
        status?.ToLowerInvariant() switch
        {
            "queued" => "در صف",
            "processing" => "در حال پردازش",
            "completed" => "موفق",
            "completed_with_errors" => "کامل با خطا",
            "failed" => "ناموفق",
            "already_processed" => "قبلاً پردازش شده",
            _ => string.IsNullOrWhiteSpace(status) ? "نامشخص" : status
        };

    /// <summary>
    /// Null or blank is never in progress, so a missing saved status disables Resume.
    /// </summary>
    public static bool IsInProgress(string? status) =>
        !string.IsNullOrWhiteSpace(status) && InProgressStatuses.Contains(status);

    public static bool IsFinal(string? status) =>
        !string.IsNullOrWhiteSpace(status) && FinalStatuses.Contains(status);

    /// <summary>
    /// A stored job id of 0 means none and becomes null. Ok is true only for a final status other
    /// than failed. An empty or unparsable timestamp yields DateTime.MinValue.
    /// </summary>
    private static SyncOperationResult ReadSavedState(long jobId, string? status, string? message, string? at)
    {
        DateTime.TryParse(at, out var finished);

        return new SyncOperationResult
        {
            Ok = IsFinal(status) && !string.Equals(status, "failed", StringComparison.OrdinalIgnoreCase),
            JobId = jobId > 0 ? jobId : null,
            Status = status,
            Message = message,
            FinishedAt = finished == default ? DateTime.MinValue : finished
        };
    }

    private void SaveCustomersState(SyncOperationResult r)
    {
        // Writes all four fields and saves at once. A null job id is stored as 0, and the
        // timestamp uses a fixed pattern that ReadSavedState parses back.
        Settings.Default.CustomersLastJobId = r.JobId ?? 0;
        Settings.Default.CustomersLastStatus = r.Status;
        Settings.Default.CustomersLastMessage = r.Message;
        Settings.Default.CustomersLastAt = r.FinishedAt.ToString("yyyy-MM-dd HH:mm:ss");
        Settings.Default.Save();
    }

    private void SaveProductsState(SyncOperationResult r)
    {
        // Products counterpart of SaveCustomersState, writing the products slot.
        Settings.Default.ProductsLastJobId = r.JobId ?? 0;
        Settings.Default.ProductsLastStatus = r.Status;
        Settings.Default.ProductsLastMessage = r.Message;
        Settings.Default.ProductsLastAt = r.FinishedAt.ToString("yyyy-MM-dd HH:mm:ss");
        Settings.Default.Save();
    }

    private static IEnumerable<List<T>> Chunk<T>(List<T> source, int size)
    {
        // Yields consecutive copies of at most size items; 1,234 items with size 500 give chunks
        // of 500, 500 and 234. An empty list yields nothing.
        for (var i = 0; i < source.Count; i += size)
            yield return source.GetRange(i, Math.Min(size, source.Count - i));
    }

    private static string NormalizeUrl(string url)
    {
        // A blank value returns the built-in default address. Any other value is trimmed and given
        // a trailing slash if it lacks one, so " host/api " becomes "host/api/".
        if (string.IsNullOrWhiteSpace(url))
            return "https://sync-portal.example/";
        url = url.Trim();
        return url.EndsWith("/") ? url : url + "/";
    }
}
