using System.Globalization;
using BrateRio.Services;
using BravoFen.Domains.Accounts;
using BravoFen.Domains.Products;
using BravoFen.Model;
using BravoFen.Services;
using CyviTec.Model;
using EvroNex.Core.Accounting.Models;
using EvroNex.Core.Accounting.Models.Api;
using EvroNex.Core.Http;
using EvroNex.Core.Settings;
using Newtonsoft.Json;
using Wire = BrateRio.Models.Api;
using WireMapper = BrateRio.Mapping.CrmAccountingMapper;

namespace EvroNex.Core.Accounting;

/// <summary>
/// دریافت مشتریان/کالاها از حسابداری و ارسال به CRM، و ثبت اسناد CRM در حسابداری.
/// تنظیمات از <see cref="AppSettings"/> خوانده و با <see cref="AppSettingsStore"/> ذخیره می‌شود.
/// The CRM paths BrateRio knows go through its CrmApiClient (linked from 009); the ones EvroNex
/// adds go through <see cref="BrateRioHttpClient"/> with the same X-API-Key.
/// </summary>
public class CrmSyncService
{
    public const int ChunkSize = 500;
    public static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(5);

    /// <summary>GET {id}، PATCH {id}/accounting-code، lookup?acc_code_missing=true</summary>
    public const string CustomersPath = "api/public/v1/accounting/customers";
    /// <summary>PATCH {id}/accounting-code، lookup?acc_code_missing=true</summary>
    public const string ProductsPath = "api/public/v1/accounting/products";
    /// <summary>POST بدنهٔ <see cref="CrmProductGroupsBulkRequest"/>؛ پاسخ مثل bulk-upsert کالاها (job).</summary>
    public const string ProductGroupsBulkPath = "api/public/v1/accounting/product-groups/bulk-upsert";

    private static readonly HashSet<string> InProgressStatuses = new(StringComparer.OrdinalIgnoreCase)
    {
        "queued", "processing"
    };

    private static readonly HashSet<string> FinalStatuses = new(StringComparer.OrdinalIgnoreCase)
    {
        "completed", "completed_with_errors", "failed", "already_processed"
    };

    private readonly AppSettings _settings;
    private readonly AppSettingsStore _store;
    private readonly BrateRioHttpClient _http;

    public CrmSyncService(AppSettings settings, AppSettingsStore store, BrateRioHttpClient http)
    {
        _settings = settings;
        _store = store;
        _http = http;
    }

    public event EventHandler<SyncProgressEventArgs>? ProgressChanged;

    private CrmSection Crm => _settings.Crm;
    private AccountingSection Acc => _settings.Accounting;

    /// <summary>
    /// Normalised on read and write: always ends with "/", and a blank value falls back to the
    /// default address.
    /// </summary>
    public string BaseUrl
    {
        get => NormalizeUrl(Crm.BaseUrl);
        set => Crm.BaseUrl = NormalizeUrl(value);
    }

    public string ApiKey
    {
        get => Crm.ApiKey;
        set => Crm.ApiKey = value ?? string.Empty;
    }

    public bool IsConfigured =>
        !string.IsNullOrWhiteSpace(Crm.BaseUrl) &&
        !string.IsNullOrWhiteSpace(ApiKey);

    public bool IsAccountingConfigured =>
        !string.IsNullOrWhiteSpace(Acc.Server) &&
        !string.IsNullOrWhiteSpace(Acc.Database) &&
        !string.IsNullOrWhiteSpace(Acc.Software);

    /// <summary>کد نوع فاکتور فروش (TitleCode).</summary>
    public int InvoiceTitleCode
    {
        get => Acc.InvoiceTitleCode;
        set => Acc.InvoiceTitleCode = value;
    }

    /// <summary>کد نوع پیش‌فاکتور فروش (TitleCode).</summary>
    public int QuoteTitleCode
    {
        get => Acc.QuoteTitleCode;
        set => Acc.QuoteTitleCode = value;
    }

    public string FactorWarehouseCode
    {
        get => Acc.FactorWarehouseCode;
        set => Acc.FactorWarehouseCode = value ?? string.Empty;
    }

    /// <summary>
    /// The two page toggles below are saved as soon as they change, since their pages never call
    /// SaveSettings.
    /// </summary>
    public bool SendCustomerCategoryAccTitle
    {
        get => Acc.SendCustomerCategoryAccTitle;
        set { Acc.SendCustomerCategoryAccTitle = value; SaveSettings(); }
    }

    public bool SyncProductGroups
    {
        get => Acc.SyncProductGroups;
        set { Acc.SyncProductGroups = value; SaveSettings(); }
    }

    /// <summary>گروهی که آخرین مشتری جدید زیر آن در حسابداری ساخته شد (کل، گروه).</summary>
    public (int kol, int group) LastNewCustomerGroup => (Acc.NewCustomerKolCode, Acc.NewCustomerGroupCode);

    /// <summary>
    /// Invoices and quotes each need their own TitleCode above zero.
    /// </summary>
    public bool IsFactorConfigured(bool isQuote) =>
        IsConfigured &&
        IsAccountingConfigured &&
        (isQuote ? QuoteTitleCode > 0 : InvoiceTitleCode > 0);

    public void SaveSettings() => _store.Save(_settings);

    public TenantInfo? GetSavedTenant()
    {
        // No saved tenant counts as "none" only when both name and title are blank.
        if (string.IsNullOrWhiteSpace(Crm.TenantName) && string.IsNullOrWhiteSpace(Crm.TenantTitle))
            return null;
        return new TenantInfo
        {
            Name = Crm.TenantName,
            Title = Crm.TenantTitle,
            Status = Crm.TenantStatus,
            Mobile = Crm.TenantMobile,
            Address = Crm.TenantAddress
        };
    }

    public void SaveTenant(TenantInfo tenant)
    {
        Crm.TenantName = tenant.Name;
        Crm.TenantTitle = tenant.Title;
        Crm.TenantStatus = tenant.Status;
        Crm.TenantMobile = tenant.Mobile;
        Crm.TenantAddress = tenant.Address;
        SaveSettings();
    }

    public ConnectionStringModel GetAccountingConnection() =>
        DatabaseService.ConnectionBuilder(Acc.Server, Acc.Database, Acc.User, Acc.Password, Acc.Software, Acc.YearCode, Acc.UserId);

    public void SaveAccountingConnection(ConnectionStringModel model)
    {
        Acc.Software = model.SoftwareName ?? string.Empty;
        Acc.Server = model.ServerName ?? string.Empty;
        Acc.Database = model.DataBaseName ?? string.Empty;
        Acc.User = model.User ?? string.Empty;
        Acc.Password = model.Password ?? string.Empty;
        Acc.YearCode = model.YearCode ?? string.Empty;
        Acc.UserId = model.AccUserId;
        SaveSettings();
    }

    /// <summary>
    /// False when no connection is saved, when the database does not answer, or when the test
    /// itself throws.
    /// </summary>
    public async Task<bool> TestAccountingConnectionAsync()
    {
        if (!IsAccountingConfigured)
            return false;
        try
        {
            return await DatabaseService.With(GetAccountingConnection()).TestConnect();
        }
        catch
        {
            return false;
        }
    }

    public SyncOperationResult GetCustomersSyncState() => ReadSavedState(Acc.Customers);

    public SyncOperationResult GetProductsSyncState() => ReadSavedState(Acc.Products);

    /// <summary>کد گروه‌های کالایی که تاکنون با موفقیت به CRM رفته‌اند.</summary>
    public HashSet<string> GetSyncedProductGroupCodes() =>
        new(Acc.SyncedProductGroupCodes, StringComparer.OrdinalIgnoreCase);

    /// <summary>خواندن و جستجوی افراد از نرم‌افزار حسابداری.</summary>
    public async Task<List<Account>> FetchPersonsAsync(string query = "", CancellationToken cancellationToken = default)
    {
        EnsureAccountingConfigured();
        cancellationToken.ThrowIfCancellationRequested();
        var response = await AccountService.With(GetAccountingConnection()).FetchPersons(query ?? string.Empty);
        return Unwrap(response, "خطا در خواندن افراد از حسابداری.");
    }

    /// <summary>گروه‌های اشخاص (کل / گروه تفصیلی) برای ساخت مشتری جدید.</summary>
    public async Task<List<PersonGroup>> FetchPersonGroupsAsync()
    {
        EnsureAccountingConfigured();
        var response = await AccountService.With(GetAccountingConnection()).FetchPersonGroups(string.Empty);
        return Unwrap(response, "خطا در خواندن گروه‌های اشخاص از حسابداری.");
    }

    /// <summary>خواندن و جستجوی کالاها از نرم‌افزار حسابداری.</summary>
    public async Task<List<Product>> FetchProductsAsync(string query = "", CancellationToken cancellationToken = default)
    {
        EnsureAccountingConfigured();
        cancellationToken.ThrowIfCancellationRequested();
        var response = await ProductService.With(GetAccountingConnection()).FetchList(query ?? string.Empty);
        return Unwrap(response, "خطا در خواندن کالاها از حسابداری.");
    }

    /// <summary>گروه‌های کالا از نرم‌افزار حسابداری.</summary>
    public async Task<List<Category>> FetchProductGroupsAsync()
    {
        EnsureAccountingConfigured();
        var response = await CategoryService.With(GetAccountingConnection()).FetchList(string.Empty);
        return Unwrap(response, "خطا در خواندن گروه‌های کالا از حسابداری.");
    }

    /// <summary>
    /// Whether a person with this name (or mobile) is in accounting; false also when that could
    /// not be checked (001's PersonExists swallows errors).
    /// </summary>
    public Task<bool> PersonExistsInAccountingAsync(string name, string mobile)
    {
        EnsureAccountingConfigured();
        return AccountService.With(GetAccountingConnection()).PersonExists(name, mobile);
    }

    /// <summary>همه کدهای حسابداری مشتریان موجود در CRM (صفحه‌بندی خودکار).</summary>
    public Task<HashSet<string>> FetchAllCustomerLookupAccCodesAsync(CancellationToken cancellationToken = default) =>
        FetchAllLookupAccCodesAsync("مشتریان", (client, cursor) => client.GetCustomersLookupAsync(ChunkSize, cursor, null, null), cancellationToken);

    /// <summary>همه کدهای حسابداری کالاهای موجود در CRM (صفحه‌بندی خودکار).</summary>
    public Task<HashSet<string>> FetchAllProductLookupAccCodesAsync(CancellationToken cancellationToken = default) =>
        FetchAllLookupAccCodesAsync("کالاها", (client, cursor) => client.GetProductsLookupAsync(ChunkSize, cursor, null, null), cancellationToken);

    private async Task<HashSet<string>> FetchAllLookupAccCodesAsync(
        string label,
        Func<CrmApiClient, long?, Task<ResultApi<Wire.CrmLookupResponse>>> fetch,
        CancellationToken cancellationToken)
    {
        EnsureConfigured();
        var client = CrmApiClient.Create(BaseUrl, ApiKey);
        var accCodes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        await ReadPagesAsync(label, cursor => fetch(client, cursor), page =>
        {
            foreach (var row in page.Data ?? new List<Wire.CrmLookupItem>())
            {
                // Codes are trimmed and blank ones dropped; "A1" and "a1" count as one code.
                var code = row.AccCode?.Trim();
                if (!string.IsNullOrWhiteSpace(code))
                    accCodes.Add(code);
            }
            return page.Meta?.NextCursor;
        }, cancellationToken);
        return accCodes;
    }

    /// <summary>
    /// مشتریان (یا کالاهای) CRM که هنوز کد حسابداری ندارند:
    /// GET …/{customers|products}/lookup?acc_code_missing=true (صفحه‌بندی خودکار).
    /// </summary>
    public async Task<List<CrmLookupItem>> FetchMissingAccCodeLookupAsync(bool products, CancellationToken cancellationToken)
    {
        EnsureConfigured();
        var path = (products ? ProductsPath : CustomersPath) + $"/lookup?limit={ChunkSize}&acc_code_missing=true";
        var items = new List<CrmLookupItem>();
        await ReadPagesAsync(products ? "کالاهای بدون کد" : "مشتریان بدون کد", async cursor =>
            Parse<Wire.CrmLookupResponse>(await _http.GetRawAsync(
                BaseUrl + path + (cursor is > 0 ? "&cursor=" + cursor : string.Empty), AuthMode.ApiKey, ApiKey)),
            page =>
            {
                items.AddRange((page.Data ?? new List<Wire.CrmLookupItem>())
                    .Select(r => new CrmLookupItem { Id = r.Id, AccCode = r.AccCode, Name = r.Name }));
                return page.Meta?.NextCursor;
            }, cancellationToken);
        return items;
    }

    /// <summary>دریافت لیست سبک فاکتور یا پیش‌فاکتور CRM.</summary>
    public async Task<List<CrmDocumentLookupItem>> FetchDocumentLookupAsync(
        bool isQuote,
        bool? accCodeMissing = true,
        CancellationToken cancellationToken = default)
    {
        EnsureConfigured();
        var client = CrmApiClient.Create(BaseUrl, ApiKey);
        var items = new List<CrmDocumentLookupItem>();
        await ReadPagesAsync(isQuote ? "پیش‌فاکتورها" : "فاکتورها", cursor => isQuote
                ? client.GetQuotesLookupAsync(ChunkSize, cursor, accCodeMissing)
                : client.GetInvoicesLookupAsync(ChunkSize, cursor, accCodeMissing),
            page =>
            {
                items.AddRange((page.Data ?? new List<Wire.CrmDocumentLookupItem>()).Select(d => new CrmDocumentLookupItem
                {
                    Id = d.Id,
                    DocumentNumber = d.DocumentNumber,
                    CustomerName = d.CustomerName,
                    TotalAmount = d.TotalAmount,
                    JalaliIssuedAt = d.JalaliIssuedAt,
                    AccCode = d.AccCode
                }));
                return page.Meta?.NextCursor;
            }, cancellationToken);
        return items;
    }

    /// <summary>
    /// Reads cursor pages until the cursor is missing or not positive. The page count is capped
    /// at ChunkSize, so a cursor that never ends throws rather than looping. The busy state is
    /// always cleared at the end (BrateRio's lookups left it set, which would keep EvroNex's busy
    /// overlay up).
    /// </summary>
    private async Task ReadPagesAsync<TPage>(
        string label,
        Func<long?, Task<ResultApi<TPage>>> fetch,
        Func<TPage, long?> read,
        CancellationToken cancellationToken)
    {
        long? cursor = null;
        var pageGuard = 0;
        try
        {
            while (true)
            {
                cancellationToken.ThrowIfCancellationRequested();
                pageGuard++;
                if (pageGuard > ChunkSize)
                    throw new InvalidOperationException($"تعداد صفحات lookup {label} از حد مجاز گذشت.");

                Report(isBusy: true,
                    message: cursor == null ? $"دریافت لیست سبک {label} از CRM…" : $"ادامه lookup {label} (صفحه {pageGuard})…",
                    percent: Math.Min(10 + pageGuard, 40));

                var response = await fetch(cursor);
                if (!response.IsSuccess || response.Result == null)
                    throw new InvalidOperationException(CrmApiClient.ToUserMessage(response.StatusCode, response.ErrorMessage, $"خطا در lookup {label}"));

                var next = read(response.Result);
                if (next == null || next.Value <= 0) break;
                cursor = next;
            }
        }
        finally
        {
            Report(isBusy: false, string.Empty, 0);
        }
    }

    /// <summary>صورت‌حساب کامل یک فاکتور یا پیش‌فاکتور CRM.</summary>
    public async Task<CrmDocumentDetail> FetchDocumentDetailAsync(long id, bool isQuote)
    {
        EnsureConfigured();
        var response = await GetDocumentDetailAsync(id, isQuote);
        if (!response.IsSuccess || response.Result?.Data == null)
            throw new InvalidOperationException(CrmApiClient.ToUserMessage(response.StatusCode, response.ErrorMessage, "خطا در دریافت سند از CRM"));
        return response.Result.Data;
    }

    private async Task<ResultApi<Envelope<CrmDocumentDetail>>> GetDocumentDetailAsync(long id, bool isQuote) =>
        Parse<Envelope<CrmDocumentDetail>>(await _http.GetRawAsync(
            $"{BaseUrl}{(isQuote ? CrmApiClient.QuotesPath : CrmApiClient.InvoicesPath)}/{id}", AuthMode.ApiKey, ApiKey));

    /// <summary>ثبت کد حسابداری یک مشتری CRM روی سرور: PATCH …/customers/{id}/accounting-code.</summary>
    public Task SetCustomerAccountingCodeAsync(long customerId, string accCode) =>
        PatchAccountingCodeAsync(CustomersPath, customerId, accCode, "مشتری");

    /// <summary>ثبت کد حسابداری یک کالای CRM روی سرور: PATCH …/products/{id}/accounting-code.</summary>
    public Task SetProductAccountingCodeAsync(long productId, string accCode) =>
        PatchAccountingCodeAsync(ProductsPath, productId, accCode, "کالا");

    private async Task PatchAccountingCodeAsync(string path, long id, string accCode, string label)
    {
        EnsureConfigured();
        var code = accCode?.Trim() ?? string.Empty;
        if (id <= 0 || code.Length == 0)
            throw new InvalidOperationException($"شناسهٔ {label} در CRM یا کد حسابداری خالی است.");

        var body = new Wire.CrmAccountingCodeRequest { AccCode = code, ExternalId = code, ExternalUpdatedAt = DateTimeOffset.Now };
        var response = Parse<Wire.CrmAccountingCodeResponse>(
            await _http.PatchRawAsync($"{BaseUrl}{path}/{id}/accounting-code", AuthMode.ApiKey, ApiKey, body));
        if (!response.IsSuccess)
            throw new InvalidOperationException(CrmApiClient.ToUserMessage(response.StatusCode, response.ErrorMessage, $"خطا در ثبت کد حسابداری {label} روی CRM"));
    }

    /// <summary>
    /// Creates the CRM customer as a new person under <paramref name="group"/> in accounting
    /// (001 InsertPerson), remembers the group for next time, and writes the new code back to the
    /// CRM customer. Returns the new accounting code.
    /// </summary>
    public async Task<string> CreateCustomerInAccountingAsync(long crmId, PersonGroup group)
    {
        EnsureReady();
        var response = Parse<Envelope<Wire.Dto.CrmCustomerDto>>(
            await _http.GetRawAsync($"{BaseUrl}{CustomersPath}/{crmId}", AuthMode.ApiKey, ApiKey));
        var customer = response.Result?.Data;
        if (!response.IsSuccess || customer == null)
            throw new InvalidOperationException(CrmApiClient.ToUserMessage(response.StatusCode, response.ErrorMessage, "خطا در دریافت مشتری از CRM"));

        var name = (customer.Name ?? string.Empty).Trim();
        var insert = await AccountService.With(GetAccountingConnection()).InsertPerson(new NewPersonInput
        {
            Name = name,
            KolCode = group.KolCode,
            GroupCode = group.GroupCode,
            Tel = customer.Tel,
            Mobile = customer.Mobile,
            Address = customer.Address,
            CodeNat = customer.CodeNat,
            CodePost = customer.CodePost,
            CodeEco = customer.CodeEco,
            MaxCredit = customer.MaxCredit
        });
        if (insert.HasError || string.IsNullOrWhiteSpace(insert.Response))
            throw new InvalidOperationException(insert.ErrorMessage ?? "ثبت شخص در حسابداری انجام نشد.");

        Acc.NewCustomerKolCode = group.KolCode;
        Acc.NewCustomerGroupCode = group.GroupCode;
        SaveSettings();

        // SolrirexPlus answers with the new tafsili number only; the CRM gets the person's code as the
        // persons list shows it under the chosen kol (e.g. "10-1-0-3"), the code invoices are booked on.
        var newCode = insert.Response.Trim();
        var persons = await FetchPersonsAsync(name);
        var code = persons.FirstOrDefault(p => p.Code?.Trim() == newCode)?.Code.Trim()
                   ?? persons.FirstOrDefault(p => p.KolCode == group.KolCode.ToString(CultureInfo.InvariantCulture)
                                                  && (p.Code ?? string.Empty).Trim().EndsWith("-" + newCode))?.Code.Trim()
                   ?? newCode;
        try
        {
            await SetCustomerAccountingCodeAsync(crmId, code);
        }
        catch (InvalidOperationException ex)
        {
            // The person already exists in accounting: creating it again would make a duplicate.
            throw new InvalidOperationException(
                $"شخص با کد {code} در حسابداری ساخته شد اما ثبت کد روی CRM ناموفق بود: {ex.Message} — دوباره نسازید، «تعیین کد» را با همین کد بزنید.");
        }
        return code;
    }

    /// <summary>
    /// Books CRM documents into accounting and writes each new code back to the CRM. Codes picked
    /// in the preview (<paramref name="accCodeOverrides"/>, by document id) fill the blanks of the
    /// fetched document. Every failure of one document is a result with Ok false, so one bad
    /// document never stops the rest.
    /// </summary>
    public async Task<List<FactorSyncResult>> RegisterDocumentsAsync(
        IEnumerable<long> crmIds,
        bool isQuote,
        IReadOnlyDictionary<long, CrmDocumentAccCodeOverrides>? accCodeOverrides = null,
        CancellationToken cancellationToken = default)
    {
        if (!IsFactorConfigured(isQuote))
            throw new InvalidOperationException("ابتدا کد نوع فاکتور و اتصال حسابداری را در تنظیمات وارد کنید.");

        // The accounting user's access is checked once for the whole batch.
        if (!await AccService.With(GetAccountingConnection()).CheckAccUserAsync(Acc.UserId))
            throw new InvalidOperationException("کاربر نرم افزار حسابداری را در صفحه تنظیمات مشخص کنید.");

        // Duplicate ids are removed so one run cannot book the same document twice.
        var ids = crmIds?.Distinct().ToList() ?? new List<long>();
        var results = new List<FactorSyncResult>();
        if (ids.Count == 0) return results;

        var titleCode = isQuote ? QuoteTitleCode : InvoiceTitleCode;
        var warehouseCode = FactorWarehouseCode;
        var client = CrmApiClient.Create(BaseUrl, ApiKey);
        var conn = GetAccountingConnection();

        try
        {
            for (var i = 0; i < ids.Count; i++)
            {
                cancellationToken.ThrowIfCancellationRequested();
                var id = ids[i];
                Report(isBusy: true,
                       message: $"ثبت سند {i + 1}/{ids.Count} (شناسه {id})…",
                       percent: (int)(100.0 * (i + 1) / ids.Count));

                CrmDocumentAccCodeOverrides? overrides = null;
                accCodeOverrides?.TryGetValue(id, out overrides);
                results.Add(await RegisterOneDocumentAsync(client, conn, id, isQuote, titleCode, warehouseCode, overrides));
            }
        }
        finally
        {
            Report(isBusy: false, string.Empty, 0);
        }
        return results;
    }

    private async Task<FactorSyncResult> RegisterOneDocumentAsync(
        CrmApiClient client,
        ConnectionStringModel conn,
        long id,
        bool isQuote,
        int titleCode,
        string warehouseCode,
        CrmDocumentAccCodeOverrides? overrides)
    {
        // ۱) دریافت سند از CRM
        var detailResponse = await GetDocumentDetailAsync(id, isQuote);
        if (!detailResponse.IsSuccess || detailResponse.Result?.Data == null)
            return Failed(id, string.Empty, CrmApiClient.ToUserMessage(
                detailResponse.StatusCode, detailResponse.ErrorMessage, "خطا در دریافت سند از CRM"));

        var doc = detailResponse.Result.Data;
        var docNumber = doc.DocumentNumber ?? id.ToString();

        // A document the CRM already shows with an accounting code was booked before; booking it
        // again would make a second accounting document.
        if (!string.IsNullOrWhiteSpace(doc.AccCode))
            return Failed(id, docNumber, $"این سند قبلاً با کد {doc.AccCode.Trim()} در حسابداری ثبت شده است و دوباره ثبت نمی‌شود.");

        // ۲) کدهای انتخاب‌شده در پیش‌نمایش و بررسی کد حسابداری
        overrides?.ApplyTo(doc);
        var wireDoc = CrmAccountingMapper.ToWireDocument(doc);
        if (!WireMapper.CanMapFactor(wireDoc))
            return Failed(id, docNumber, "کد حسابداری مشتری یا یکی از کالاهای سند ثبت نشده است (AccCode).");

        // ۳) تبدیل به مدل حسابداری و ۴) ثبت در حسابداری
        var head = WireMapper.ToFactorHeadInput(wireDoc, titleCode, warehouseCode);
        var rows = WireMapper.ToFactorRowInputs(wireDoc, titleCode, warehouseCode);
        ResponseAcc<string> insertResult;
        try
        {
            insertResult = await FactorService.With(conn).InsertFactor(head, rows, "");
        }
        catch (Exception ex)
        {
            return Failed(id, docNumber, $"خطا در ثبت سند در حسابداری: {ex.Message}");
        }

        if (insertResult.HasError)
            return Failed(id, docNumber, insertResult.ErrorMessage ?? "خطا در ثبت سند در حسابداری");

        // ۵) بازنویسی کد حسابداری روی CRM: شماره فاکتور از پاسخ «شماره-شماره سند-شماره سند پرداخت»
        var parts = (insertResult.Response ?? string.Empty).Split('-');
        int.TryParse(parts[0], out var factorNum);
        var docNum = parts.Length > 1 && int.TryParse(parts[1], out var d) ? d : 0;
        var accCode = factorNum > 0 ? factorNum.ToString(CultureInfo.InvariantCulture) : insertResult.Response ?? string.Empty;

        var patchRequest = new Wire.CrmAccountingCodeRequest
        {
            AccCode = accCode,
            ExternalId = insertResult.Response ?? string.Empty,
            ExternalUpdatedAt = DateTimeOffset.Now
        };
        var patchResult = isQuote
            ? await client.PatchQuoteAccountingCodeAsync(id, patchRequest)
            : await client.PatchInvoiceAccountingCodeAsync(id, patchRequest);

        if (!patchResult.IsSuccess)
        {
            var patchMsg = CrmApiClient.ToUserMessage(patchResult.StatusCode, patchResult.ErrorMessage, "خطا در بازنویسی کد حسابداری روی CRM");
            var failed = Failed(id, docNumber,
                $"سند با شماره {factorNum} در حسابداری ثبت شد اما بازنویسی کد روی CRM ناموفق بود: {patchMsg} — این سند را دوباره ثبت نکنید، فقط بازنویسی کد را تکرار کنید.");
            failed.AccCode = accCode;
            return failed;
        }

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

    private static FactorSyncResult Failed(long id, string docNumber, string message) =>
        new() { CrmId = id, DocumentNumber = docNumber, Ok = false, Message = message };

    /// <summary>خواندن نام شرکت/مشتری (tenant) از CRM با کلید API.</summary>
    public async Task<TenantInfo> FetchTenantInfoAsync(CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(ApiKey))
            throw new InvalidOperationException("ابتدا API Key را وارد کنید.");
        cancellationToken.ThrowIfCancellationRequested();

        var response = await CrmApiClient.Create(BaseUrl, ApiKey).GetTenantAsync();
        if (!response.IsSuccess || response.Result == null)
        {
            var message = CrmApiClient.ToUserMessage(response);
            // The exception detail is added only when short and not already in the message.
            if (!string.IsNullOrWhiteSpace(response.ErrorExceptions) &&
                response.ErrorExceptions.Length < 300 &&
                message.IndexOf(response.ErrorExceptions, StringComparison.Ordinal) < 0)
                message += "\n" + response.ErrorExceptions;
            throw new InvalidOperationException(message);
        }

        var dto = response.Result;
        // A reply counts as failed only when Success is false and neither a company nor a tenant
        // came back.
        if (!dto.Success && dto.Company == null && dto.Tenant == null)
            throw new InvalidOperationException(string.IsNullOrWhiteSpace(dto.Message) ? "پاسخ سرور موفقیت‌آمیز نبود." : dto.Message);

        // The company name wins over the tenant name; the chosen title is both Name and Title.
        var companyName = dto.Company?.Name?.Trim();
        var title = !string.IsNullOrWhiteSpace(companyName) ? companyName! : (dto.Tenant?.Name?.Trim() ?? string.Empty);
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

    /// <summary>ارسال مشتریان انتخاب‌شده به CRM در بچ‌های ۵۰۰ تایی (با Job).</summary>
    public async Task<SyncOperationResult> SendSelectedCustomersAsync(
        IEnumerable<Account> selected,
        CancellationToken cancellationToken = default)
    {
        EnsureReady();
        Report(isBusy: true, message: "آماده‌سازی مشتریان انتخاب‌شده…", percent: 5);
        try
        {
            var customers = CrmAccountingMapper.MapCustomers(selected, SendCustomerCategoryAccTitle);
            if (customers.Count == 0)
                throw new InvalidOperationException("هیچ مشتری معتبری با کد و نام برای ارسال انتخاب نشده است.");

            Report(isBusy: true, message: $"ارسال {customers.Count:N0} مشتری انتخاب‌شده…", percent: 15);
            var client = CrmApiClient.Create(BaseUrl, ApiKey);
            var result = await SendInChunksAsync(customers, "customers", client.PostCustomersBulkAsync, cancellationToken);
            SaveState(Acc.Customers, result);
            return result;
        }
        catch (Exception ex)
        {
            // The failure replaces the saved state with no job id, so it is not resumed; the
            // exception still reaches the caller.
            SaveState(Acc.Customers, new SyncOperationResult { Ok = false, Status = "failed", Message = ex.Message, FinishedAt = DateTime.Now });
            throw;
        }
        finally
        {
            Report(isBusy: false, string.Empty, 0);
        }
    }

    /// <summary>فقط استعلام وضعیت Job مشتریان با JobId ذخیره‌شده.</summary>
    public async Task<SyncOperationResult> QueryCustomersJobAsync(CancellationToken cancellationToken = default)
    {
        var state = GetCustomersSyncState();
        if (state.JobId is null or <= 0)
            throw new InvalidOperationException("شناسه job مشتریان برای استعلام وجود ندارد.");

        Report(isBusy: true, message: $"استعلام وضعیت مشتریان (job {state.JobId})…", percent: 30);
        // No catch: a polling error leaves the saved state as it was, so a later query retries.
        try
        {
            var result = await PollJobAsync(CrmApiClient.Create(BaseUrl, ApiKey), state.JobId.Value, cancellationToken);
            SaveState(Acc.Customers, result);
            return result;
        }
        finally
        {
            Report(isBusy: false, string.Empty, 0);
        }
    }

    /// <summary>
    /// Sends the ticked product groups (only while <see cref="SyncProductGroups"/> is on) and then
    /// the ticked products. Groups that reach the CRM are remembered (GetSyncedProductGroupCodes).
    /// A failed group send stops before the products; with both sent, the message tells both.
    /// </summary>
    public async Task<SyncOperationResult> SendCatalogAsync(
        List<Category> groups,
        List<Category> allGroups,
        List<Product> products,
        CancellationToken cancellationToken = default)
    {
        EnsureReady();
        Report(isBusy: true, message: "آماده‌سازی گروه‌ها و کالاهای انتخاب‌شده…", percent: 5);
        try
        {
            SyncOperationResult? groupResult = null;
            if (SyncProductGroups && groups.Count > 0)
            {
                var groupDtos = CrmAccountingMapper.MapGroups(groups, allGroups, GetSyncedProductGroupCodes());
                if (groupDtos.Count > 0)
                {
                    Report(isBusy: true, message: $"ارسال {groupDtos.Count:N0} گروه کالا…", percent: 10);
                    groupResult = await SendInChunksAsync(groupDtos, "product-groups", async request =>
                        Parse<Wire.CrmBulkUpsertResponse>(await _http.PostRawAsync(BaseUrl + ProductGroupsBulkPath, AuthMode.ApiKey, ApiKey,
                            new CrmProductGroupsBulkRequest { BatchId = request.BatchId, Items = request.Items })), cancellationToken);
                    SaveState(Acc.ProductGroups, groupResult);
                    if (groupResult.Ok)
                    {
                        var synced = GetSyncedProductGroupCodes();
                        synced.UnionWith(groupDtos.Select(g => g.AccCode));
                        Acc.SyncedProductGroupCodes = synced.ToList();
                        SaveSettings();
                    }
                    if (!groupResult.Ok || products.Count == 0)
                        return groupResult;
                }
            }

            var productDtos = CrmAccountingMapper.MapProducts(products, SyncProductGroups);
            if (productDtos.Count == 0)
                throw new InvalidOperationException("هیچ کالای معتبری با کد و نام برای ارسال انتخاب نشده است.");

            Report(isBusy: true, message: $"ارسال {productDtos.Count:N0} کالای انتخاب‌شده…", percent: 15);
            var result = await SendInChunksAsync(productDtos, "products", async request =>
                Parse<Wire.CrmBulkUpsertResponse>(await _http.PostRawAsync(BaseUrl + CrmApiClient.ProductsBulkPath, AuthMode.ApiKey, ApiKey, request)),
                cancellationToken);
            if (groupResult != null)
                result.Message = $"گروه‌ها: {groupResult.Message} | کالاها: {result.Message}";
            SaveState(Acc.Products, result);
            return result;
        }
        catch (Exception ex)
        {
            SaveState(Acc.Products, new SyncOperationResult { Ok = false, Status = "failed", Message = ex.Message, FinishedAt = DateTime.Now });
            throw;
        }
        finally
        {
            Report(isBusy: false, string.Empty, 0);
        }
    }

    /// <summary>
    /// Sends items in batches of ChunkSize and follows each batch's job to its end. A transport
    /// error throws; a batch whose final status is "failed" stops the rest. With several batches
    /// the summary holds the totals of all of them.
    /// </summary>
    private async Task<SyncOperationResult> SendInChunksAsync<TItem>(
        List<TItem> items,
        string entityPrefix,
        Func<Wire.CrmBulkUpsertRequest<TItem>, Task<ResultApi<Wire.CrmBulkUpsertResponse>>> post,
        CancellationToken cancellationToken)
    {
        var total = items.Count;
        var chunks = Chunk(items, ChunkSize).ToList();
        SyncOperationResult? combined = null;
        int inserted = 0, updated = 0, failed = 0;

        for (var i = 0; i < chunks.Count; i++)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var batch = chunks[i];
            // e.g. "customers-20240101-120000-002" for the second customer batch of a run.
            var batchId = $"{entityPrefix}-{DateTime.Now:yyyyMMdd-HHmmss}-{(i + 1):D3}";
            var percent = 20 + (int)(70.0 * (i + 1) / chunks.Count);
            Report(isBusy: true, message: $"ارسال بسته {i + 1}/{chunks.Count} ({batch.Count:N0} ردیف)…", percent: percent);

            var response = await post(new Wire.CrmBulkUpsertRequest<TItem> { BatchId = batchId, Mode = "upsert", Items = batch });
            if (!response.IsSuccess || response.Result == null)
                throw new InvalidOperationException(
                    CrmApiClient.ToUserMessage(response.StatusCode, response.ErrorMessage, "خطا در ارسال به سرور") +
                    (string.IsNullOrWhiteSpace(response.ErrorExceptions) ? string.Empty : "\n" + response.ErrorExceptions));

            var r = response.Result;
            if (IsInProgress(r.Status) && r.SyncJobId is > 0)
            {
                Report(isBusy: true, message: $"در صف پردازش — job {r.SyncJobId}…", percent: Math.Min(percent, 85));
                combined = await PollJobAsync(CrmApiClient.Create(BaseUrl, ApiKey), r.SyncJobId!.Value, cancellationToken);
            }
            else
            {
                combined = ToResult(r, total);
            }

            if (combined.Summary != null)
            {
                inserted += combined.Summary.Inserted;
                updated += combined.Summary.Updated;
                failed += combined.Summary.Failed;
            }

            if (string.Equals(combined.Status, "failed", StringComparison.OrdinalIgnoreCase))
                break;
        }

        combined ??= new SyncOperationResult { Ok = false, Status = "failed", Message = "نتیجه‌ای دریافت نشد." };
        combined.TotalItems = total;
        var multi = chunks.Count > 1;
        if (multi && failed > 0 && string.Equals(combined.Status, "completed", StringComparison.OrdinalIgnoreCase))
            combined.Status = "completed_with_errors";
        if (multi || combined.Summary == null)
            combined.Summary = new Wire.CrmSyncJobSummary
            {
                Total = total,
                Inserted = inserted,
                Updated = updated,
                Failed = failed,
                Processed = inserted + updated + failed
            };
        // Any final status other than "failed" counts as success, "completed_with_errors" included.
        combined.Ok = !string.Equals(combined.Status, "failed", StringComparison.OrdinalIgnoreCase);
        if ((multi && combined.Ok) || string.IsNullOrWhiteSpace(combined.Message))
            combined.Message = FormatSummary(combined.Status, combined.Summary);

        Report(isBusy: true, message: combined.Message, percent: 100);
        return combined;
    }

    /// <summary>
    /// Polls the job every PollInterval until a final status; an unknown status keeps polling.
    /// On errors the first error page adds up to three sample messages.
    /// </summary>
    private async Task<SyncOperationResult> PollJobAsync(CrmApiClient client, long jobId, CancellationToken cancellationToken)
    {
        while (true)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var response = await client.GetSyncJobAsync(jobId);
            if (!response.IsSuccess || response.Result == null)
                throw new InvalidOperationException(
                    CrmApiClient.ToUserMessage(response.StatusCode, response.ErrorMessage, "خطا در استعلام وضعیت job"));

            var job = response.Result;
            var status = job.Status ?? string.Empty;
            Report(isBusy: true, message: $"وضعیت job {jobId}: {TranslateStatus(status)}", percent: 80);

            if (IsFinal(status))
            {
                var result = ToResult(job);
                if (string.Equals(status, "completed_with_errors", StringComparison.OrdinalIgnoreCase) ||
                    (job.Summary?.Failed ?? 0) > 0)
                {
                    var errPage = await client.GetSyncJobErrorsAsync(jobId, page: 1, perPage: 100);
                    if (errPage.IsSuccess && errPage.Result?.Errors is { Count: > 0 } errors)
                        result.Message += " — نمونه خطا: " + string.Join(" | ", errors.Take(3).Select(e => e.Message ?? e.Identifier ?? "خطا"));
                }
                return result;
            }

            await Task.Delay(PollInterval, cancellationToken);
        }
    }

    private static SyncOperationResult ToResult(Wire.CrmBulkUpsertResponse dto, int totalItems)
    {
        // With no status in the reply, Success decides between completed and failed.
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

    private static SyncOperationResult ToResult(Wire.CrmSyncJobResponse dto)
    {
        // A job reply with no status counts as failed.
        var status = dto.Status ?? "failed";
        return new SyncOperationResult
        {
            Ok = !string.Equals(status, "failed", StringComparison.OrdinalIgnoreCase),
            Status = status,
            JobId = dto.SyncJobId,
            Message = string.IsNullOrWhiteSpace(dto.Message) ? FormatSummary(status, dto.Summary) : dto.Message,
            Summary = dto.Summary,
            TotalItems = dto.Summary?.Total ?? 0,
            FinishedAt = DateTime.Now
        };
    }

    private static string FormatSummary(string? status, Wire.CrmSyncJobSummary? s) =>
        s == null
            ? TranslateStatus(status)
            : $"{TranslateStatus(status)} — کل {s.Total:N0} | جدید {s.Inserted:N0} | به‌روزرسانی {s.Updated:N0} | خطا {s.Failed:N0}";

    public static string TranslateStatus(string? status) =>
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

    private static bool IsInProgress(string? status) =>
        !string.IsNullOrWhiteSpace(status) && InProgressStatuses.Contains(status);

    private static bool IsFinal(string? status) =>
        !string.IsNullOrWhiteSpace(status) && FinalStatuses.Contains(status);

    /// <summary>
    /// The saved time is read back with the invariant culture it was written with; an unreadable
    /// or empty one gives DateTime.MinValue. A job id of zero reads as no job.
    /// </summary>
    private static SyncOperationResult ReadSavedState(SyncJobStatus saved)
    {
        DateTime.TryParse(saved.LastAt, CultureInfo.InvariantCulture, DateTimeStyles.None, out var finished);
        return new SyncOperationResult
        {
            Ok = IsFinal(saved.LastStatus) && !string.Equals(saved.LastStatus, "failed", StringComparison.OrdinalIgnoreCase),
            JobId = saved.LastJobId > 0 ? saved.LastJobId : null,
            Status = saved.LastStatus,
            Message = saved.LastMessage,
            FinishedAt = finished == default ? DateTime.MinValue : finished
        };
    }

    private void SaveState(SyncJobStatus target, SyncOperationResult r)
    {
        target.LastJobId = r.JobId ?? 0;
        target.LastStatus = r.Status ?? string.Empty;
        target.LastMessage = r.Message;
        target.LastAt = r.FinishedAt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        SaveSettings();
    }

    private static IEnumerable<List<T>> Chunk<T>(List<T> source, int size)
    {
        for (var i = 0; i < source.Count; i += size)
            yield return source.GetRange(i, Math.Min(size, source.Count - i));
    }

    private static List<T> Unwrap<T>(ResponseAcc<List<T>> response, string fallback)
    {
        if (response.HasError)
            throw new InvalidOperationException(response.ErrorMessage ?? fallback);
        return response.Response ?? new List<T>();
    }

    /// <summary>A raw reply read with Newtonsoft into the wire models, as CrmApiClient reads its own.</summary>
    private static ResultApi<T> Parse<T>(ApiResult<string> raw)
    {
        if (!raw.IsSuccess)
            return new ResultApi<T>(raw.StatusCode, false, raw.ErrorMessage, default);
        try
        {
            return new ResultApi<T>(raw.StatusCode, true, null, JsonConvert.DeserializeObject<T>(raw.Value ?? string.Empty));
        }
        catch (JsonException ex)
        {
            return new ResultApi<T>(raw.StatusCode, false, "پاسخ سرور قابل خواندن نیست", default) { ErrorExceptions = ex.Message };
        }
    }

    private static string NormalizeUrl(string url)
    {
        if (string.IsNullOrWhiteSpace(url))
            return "https://crm.example/";
        url = url.Trim();
        return url.EndsWith("/") ? url : url + "/";
    }

    private void EnsureReady()
    {
        EnsureConfigured();
        EnsureAccountingConfigured();
    }

    private void EnsureConfigured()
    {
        if (!IsConfigured)
            throw new InvalidOperationException("ابتدا URL و API Key را در تنظیمات وارد کنید.");
    }

    private void EnsureAccountingConfigured()
    {
        if (!IsAccountingConfigured)
            throw new InvalidOperationException("ابتدا اتصال حسابداری را در تنظیمات ثبت کنید.");
    }

    /// <summary>Percent is clamped to 0–100.</summary>
    private void Report(bool isBusy, string message, int percent) =>
        ProgressChanged?.Invoke(this, new SyncProgressEventArgs
        {
            IsBusy = isBusy,
            Message = message,
            Percent = Math.Max(0, Math.Min(percent, 100))
        });

    /// <summary>پاسخ‌های تکی CRM: {"Data": …}</summary>
    private sealed class Envelope<T>
    {
        public T? Data { get; set; }
    }
}
