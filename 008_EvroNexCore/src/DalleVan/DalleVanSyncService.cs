/*
 * Uploads accounting data to the account server one data code at a time. For each supported code,
 * a builder reading the stored accounting connection produces one or more JSON payloads. These are
 * posted page by page through the auth service's logged-in call. Each code's outcome replaces its
 * previous entry in the settings' sync status list. The settings are saved once, after all codes.
 * Progress raises a text before each code is sent.
 */
using System.Text.Json;
using BravoFen.DalleVanSync;
using BravoFen.Services;
using EvroNex.Core.Settings;

namespace EvroNex.Core.DalleVan;

/// <summary>
/// ارسال داده‌های حسابداری به پارسیان اندروید: برای هر کد <see cref="SupportedCodes"/> داده با
/// <see cref="DalleVanSyncBuilder"/> از اتصال حسابداریِ ذخیره‌شده ساخته و صفحه‌به‌صفحه بارگذاری می‌شود؛
/// آخرین نتیجهٔ هر کد در <see cref="DalleVanSection.SyncStatus"/> می‌ماند.
/// </summary>
public sealed class DalleVanSyncService
{
    private readonly AppSettings _settings;
    private readonly AppSettingsStore _store;
    private readonly DalleVanAuthService _auth;

    public DalleVanSyncService(AppSettings settings, AppSettingsStore store, DalleVanAuthService auth)
    {
        _settings = settings;
        _store = store;
        _auth = auth;
    }

    public event EventHandler<string>? Progress;

    /// <summary>
    /// The builder's list sets both which codes are sent and their order.
    /// </summary>
    public static IEnumerable<int> SupportedCodes => DalleVanSyncBuilder.SupportedCodes;

    /// <summary>
    /// Null when the code has no recorded sync.
    /// </summary>
    public DalleVanSyncStatus? LastStatus(int code) => _settings.DalleVan.SyncStatus.FirstOrDefault(s => s.Code == code);

    /// <summary>Each code is sent on its own: one code's failure is its result's message, and the others still go.</summary>
    public async Task<List<DalleVanSyncResult>> SyncAllAsync()
    {
        // Checked up front, so no builder or connection is made while logged out.
        if (!_auth.Current.IsLoggedIn)
            throw new InvalidOperationException("ابتدا وارد حساب پارسیان اندروید شوید.");
        var acc = _settings.Accounting;
        // One builder serves every code; CompanyId is the logged-in AdminId.
        var builder = new DalleVanSyncBuilder(
            DatabaseService.ConnectionBuilder(acc.Server, acc.Database, acc.User, acc.Password, acc.Software, acc.YearCode, acc.UserId),
            new DalleVanSyncOptions { CompanyId = _auth.Current.AdminId });

        var results = new List<DalleVanSyncResult>();
        foreach (var code in SupportedCodes)
        {
            var result = new DalleVanSyncResult { Code = code, Title = DalleVanSyncCodes.Title(code) };
            Progress?.Invoke(this, $"ارسال {result.Title}…");
            try
            {
                var pages = await PayloadsAsync(builder, code);
                // Pages are numbered from one; three pages are sent as page=1&pages=3 through
                // page=3&pages=3.
                for (var i = 0; i < pages.Count; i++)
                {
                    // Each payload string is parsed so that its root element is serialized as raw
                    // JSON rather than as a quoted string. The document is disposed after its
                    // post.
                    using var page = JsonDocument.Parse(pages[i]);
                    await _auth.CallAsync<int>($"api/v2/sync/{code}?page={i + 1}&pages={pages.Count}", page.RootElement);
                }
                result.Ok = true;
            }
            catch (Exception ex)
            {
                // A failure on a later page leaves the earlier pages already sent, while Ok stays
                // false.
                result.Message = ex.Message;
            }

            results.Add(result);
            // Removing before adding keeps at most one status entry per code.
            _settings.DalleVan.SyncStatus.RemoveAll(s => s.Code == code);
            _settings.DalleVan.SyncStatus.Add(new DalleVanSyncStatus
            {
                Code = code, Ok = result.Ok, Message = result.Message, At = InvariantDate.Stamp(DateTime.Now),
            });
        }

        // Statuses are persisted only here, so an interruption during the loop saves none of them.
        _store.Save(_settings);
        return results;
    }

    /// <summary>The builder's payloads for one code; the table transfers go in pages of <see cref="DalleVanSyncBuilder.PageSize"/> rows.</summary>
    private static async Task<IReadOnlyList<string>> PayloadsAsync(DalleVanSyncBuilder builder, int code)
    {
        switch (code)
        {
            case DalleVanSyncCodes.Goods:
                // A non-empty string from this check becomes the failure message, and nothing is
                // sent for goods.
                var longDescriptions = await builder.CheckGoodsOtherLengthAsync();
                if (longDescriptions.Length > 0) throw new InvalidOperationException(longDescriptions);
                return [await builder.BuildGoodsAsync()];
            case DalleVanSyncCodes.Inventory:
                return [await builder.BuildInventoryAsync()];
            case DalleVanSyncCodes.AccountCard:
                // Table data is split into pages of PageSize rows under the given key; the
                // single-payload codes always send exactly one page.
                return DalleVanSyncBuilder.Paginate(await builder.BuildAccountCardTableAsync(), "ACards");
            case DalleVanSyncCodes.Forosh:
                // The sales payload covers the builder's default date range.
                var (from, to) = DalleVanSyncBuilder.DefaultForoshRange();
                return [await builder.BuildForoshAsync(from, to)];
            case DalleVanSyncCodes.FactorHeaders:
                return DalleVanSyncBuilder.Paginate(await builder.BuildFactorHeadersTableAsync(), "FHeaders");
            case DalleVanSyncCodes.FactorRows:
                return DalleVanSyncBuilder.Paginate(await builder.BuildFactorRowsTableAsync(), "FRows");
            default:
                // The throw is caught in SyncAllAsync and becomes that code's failure message.
                throw new InvalidOperationException("این نوع داده پشتیبانی نمی‌شود: " + code);
        }
    }
}

/// <summary>نتیجهٔ ارسال یک نوع داده.</summary>
public sealed class DalleVanSyncResult
{
    public int Code { get; set; }
    public bool Ok { get; set; }
    public string Title { get; set; } = "";
    public string Message { get; set; } = "";
}
