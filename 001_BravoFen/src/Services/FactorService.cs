/*
 * Routes factor operations to a per-package reader or writer, chosen by comparing
 * DbConnection.SoftwareName with "Solrirex", "SolrirexPlus" or "Prireren". Each method tests those
 * names in its own order. When no branch matches, it falls back to null, -1, false, an empty list
 * or an error response. SolrirexPlus objects are created with using declarations, so they are
 * disposed when their branch returns. The havale flow has two steps: BuildSnapshotAsync or
 * FetchHavaleAsync produce a HavaleSnapshot, then FillSnapshotDetailsAsync adds rows through
 * FetchRows and customer and driver data through AccountService.
 */
using BravoFen.AccountingEntitiy.SolrirexPlus;
using BravoFen.AccountingEntitiy.Prireren;
using BravoFen.Domains.Accounts;
using BravoFen.Domains.Factors;
using BravoFen.Model;
using BravoFen.Model.Filters;

namespace BravoFen.Services;

/// <summary>
/// Holds no state of its own beyond the inherited DbConnection, so each call builds fresh package
/// objects from that connection.
/// </summary>
public class FactorService : BaseService, IDomainService<FactorRowView>
{
    /// <summary>
    /// Same as calling the constructor; it only allows a call chain such as
    /// FactorService.With(conn).FetchRows(...).
    /// </summary>
    public static FactorService With(ConnectionStringModel dbConnection) => new(dbConnection);

    public FactorService(ConnectionStringModel dbConnection) : base(dbConnection)
    {
    }

    /// <summary>
    /// The three packages use differently named reader methods (FetchRow, FetchRows,
    /// FetchRowsAsync), but all return the same FactorRowView list.
    /// </summary>
    public async Task<List<FactorRowView>?> FetchRows(int factornum, int factortype)
    {
        // String == is an exact, case-sensitive comparison, so a SoftwareName of "solrirex"
        // matches no branch here or in any other method.
        if (DbConnection.SoftwareName == "Solrirex")
        {
            // This reader is not disposed here, unlike the SolrirexPlus one.
            var db = new AccountingEntitiy.Solrirex.SolrirexFactor(DbConnection);
            return await db.FetchRow(factornum, factortype);
        }

        if (DbConnection.SoftwareName == "SolrirexPlus")
        {
            using var db = new SolrirexPlusFactor(DbConnection);
            return await db.FetchRows(factornum, factortype);
        }

        if (DbConnection.SoftwareName == "Prireren")
        {
            return await new PrirerenFactorReader(DbConnection).FetchRowsAsync(factornum, factortype);
        }

        // Unlike FetchList, an unknown package yields null here. Callers must handle it;
        // FillSnapshotDetailsAsync replaces it with an empty list.
        return null;
    }

    /// <summary>
    /// Only Solrirex supports listing. Other packages get an empty list, not an error.
    /// </summary>
    public async Task<List<FactorHeadView>?> FetchList(FactorHeadParameters filter)
    {
        if (DbConnection.SoftwareName == "Solrirex")
        {
            var db = new AccountingEntitiy.Solrirex.SolrirexFactor(DbConnection);
            return await db.FetchList(filter);
        }

        return new List<FactorHeadView>();
    }

    // ---- حواله تجمیعی فاکتورهای فروش ----

    private bool IsHavaleSupported =>
        DbConnection.SoftwareName == "SolrirexPlus"
        || DbConnection.SoftwareName == "Solrirex"
        || DbConnection.SoftwareName == "Prireren";

    /// <summary>لیست سرفاکتورهای بازه برای انواع فاکتور انتخاب‌شده.</summary>
    public async Task<ResponseAcc<List<FactorHeadView>>> FetchFactorListAsync(string sDate, string eDate, int[] titleCodes)
    {
        // Validation runs before any database object is created. A null or empty array returns
        // error code 5 whatever the package.
        if (titleCodes == null || titleCodes.Length == 0)
            return GetErrorReturn<List<FactorHeadView>>(5, true, "نوع فاکتور انتخاب نشده است");

        if (DbConnection.SoftwareName == "SolrirexPlus")
        {
            using var db = SolrirexPlusFactor.With(DbConnection);
            var rows = await db.FetchHeadsAsync(sDate, eDate, titleCodes);
            return GetSuccessReturn(rows);
        }

        if (DbConnection.SoftwareName == "Solrirex")
        {
            var db = new AccountingEntitiy.Solrirex.SolrirexFactor(DbConnection);
            var rows = await db.FetchHeadsAsync(sDate, eDate, titleCodes);
            return GetSuccessReturn(rows);
        }

        if (DbConnection.SoftwareName == "Prireren")
        {
            var rows = await new PrirerenFactorReader(DbConnection).FetchHeadsAsync(sDate, eDate, titleCodes);
            return GetSuccessReturn(rows);
        }

        // The three names checked above are the same as those in IsHavaleSupported, but this
        // method tests them directly. Unmatched packages get code 2.
        return GetErrorReturn<List<FactorHeadView>>(2, true, "حواله تجمیعی برای این نرم افزار حسابداری پشتیبانی نمی‌شود");
    }

    /// <summary>
    /// از فاکتورهای انتخاب‌شده (نوع+شماره) یک اسنپ‌شات حواله می‌سازد: هد، ردیف‌ها،
    /// حساب مشتری و موبایل راننده.
    /// </summary>
    public async Task<ResponseAcc<HavaleSnapshot>> BuildSnapshotAsync(List<(int TitleCode, long FactorNumber)> factors)
    {
        if (!IsHavaleSupported)
            return GetErrorReturn<HavaleSnapshot>(2, true, "حواله تجمیعی برای این نرم افزار حسابداری پشتیبانی نمی‌شود");

        if (factors == null || factors.Count == 0)
            return GetErrorReturn<HavaleSnapshot>(5, true, "هیچ فاکتوری انتخاب نشده است");

        // GUID format "N" gives 32 hex digits with no hyphens, so every call makes a new key, even
        // for the same factor selection.
        var snapshot = new HavaleSnapshot { HavaleKey = "panel:" + Guid.NewGuid().ToString("N") };

        // فاکتورهای انتخاب‌شده
        foreach (var pair in factors.Distinct())
        {
            // Distinct on the tuple compares both fields: (2, 100) listed twice is fetched once,
            // while (3, 100) is still fetched separately.
            var head = await FetchHeadAsync(pair.TitleCode, pair.FactorNumber);
            // A factor that cannot be found is skipped without an error. The method fails only if
            // every selected factor is missing.
            if (head == null) continue;
            snapshot.Factors.Add(new HavaleFactor { Head = head });
        }

        if (snapshot.Factors.Count == 0)
            return GetErrorReturn<HavaleSnapshot>(5, true, "فاکتورهای انتخاب‌شده در حسابداری پیدا نشدند");

        // Max on strings uses the default string comparer and skips null dates. It returns null
        // only when every date is null, which becomes an empty string. It picks the latest date
        // only if all dates share one fixed-width format.
        snapshot.HavaleDate = snapshot.Factors
            .Select(f => f.Head.FactorDate)
            .Max() ?? string.Empty;

        // Rows and accounts are loaded only after the factor list is final, so skipped factors
        // cost no further queries.
        await FillSnapshotDetailsAsync(snapshot);
        return GetSuccessReturn(snapshot);
    }

    /// <summary>بارگذاری حواله کامل شماره وارد شده.</summary>
    public async Task<ResponseAcc<HavaleSnapshot>> FetchHavaleAsync(long havaleNum)
    {
        // Only SolrirexPlus and Solrirex can load a havale by number. Prireren, although listed in
        // IsHavaleSupported, reaches the error below and must use BuildSnapshotAsync instead.
        ResponseAcc<HavaleSnapshot> res;
        if (DbConnection.SoftwareName == "SolrirexPlus")
        {
            using var db = SolrirexPlusFactor.With(DbConnection);
            res = await db.FetchHavaleHeaderAsync(havaleNum);
        }
        else if (DbConnection.SoftwareName == "Solrirex")
        {
            var db = new AccountingEntitiy.Solrirex.SolrirexFactor(DbConnection);
            res = await db.FetchHavaleHeaderAsync(havaleNum);
        }
        else
        {
            return GetErrorReturn<HavaleSnapshot>(2, true, "بارگذاری شماره حواله برای این نرم افزار حسابداری پشتیبانی نمی‌شود؛ فاکتورها را انتخاب کنید");
        }

        // Errors and empty responses are returned unchanged, without loading rows or accounts.
        if (res.HasError || res.Response == null) return res;

        // Details are written into res.Response in place, so the same response object comes back
        // filled.
        await FillSnapshotDetailsAsync(res.Response);
        return res;
    }

    /// <summary>
    /// Every package other than SolrirexPlus and Prireren falls through to the Solrirex reader. Callers
    /// are expected to check IsHavaleSupported first.
    /// </summary>
    private async Task<FactorHeadView?> FetchHeadAsync(int titleCode, long factorNum)
    {
        if (DbConnection.SoftwareName == "SolrirexPlus")
        {
            using var db = SolrirexPlusFactor.With(DbConnection);
            return await db.FetchHeadAsync(titleCode, factorNum);
        }
        if (DbConnection.SoftwareName == "Prireren")
        {
            return await new PrirerenFactorReader(DbConnection).FetchHeadAsync(titleCode, factorNum);
        }

        var db2 = new AccountingEntitiy.Solrirex.SolrirexFactor(DbConnection);
        return await db2.FetchHeadAsync(titleCode, factorNum);
    }

    /// <summary>
    /// Fills each factor's Rows and Customer, then the driver's mobile and name, all by mutating
    /// the given snapshot.
    /// </summary>
    private async Task FillSnapshotDetailsAsync(HavaleSnapshot snapshot)
    {
        var accounts = AccountService.With(DbConnection);
        // Failed lookups are cached as null too. If three factors share one account code, Fetch
        // runs once, and a failing code is not retried.
        var cache = new Dictionary<string, Account?>();

        foreach (var factor in snapshot.Factors)
        {
            // Arguments go in FetchRows' order, number then type. A null result becomes an empty
            // list, so Rows is never null afterwards.
            factor.Rows = await FetchRows(factor.Head.FactorNumber, factor.Head.TitleCode) ?? new List<FactorRowView>();

            var code = factor.Head.AccountCode;
            // Factors with a blank account code keep whatever Customer they already had.
            if (string.IsNullOrWhiteSpace(code)) continue;

            if (!cache.TryGetValue(code, out var acc))
            {
                var res = await accounts.Fetch(code);
                acc = res.HasError ? null : res.Response;
                cache[code] = acc;
            }
            factor.Customer = acc;
        }

        // Driver is dereferenced without a null check. It is looked up only when its mobile is
        // blank and an account code exists, and this lookup does not use the customer cache.
        var driver = snapshot.Driver;
        if (string.IsNullOrWhiteSpace(driver.Mobile) && !string.IsNullOrWhiteSpace(driver.AccCode))
        {
            var res = await accounts.Fetch(driver.AccCode);
            if (!res.HasError && res.Response != null)
            {
                // The account's mobile replaces the blank one. The name is filled only when empty,
                // so an existing driver name is kept.
                driver.Mobile = res.Response.Mobile ?? string.Empty;
                if (string.IsNullOrWhiteSpace(driver.Name))
                    driver.Name = res.Response.Name ?? string.Empty;
            }
        }
    }

    /// <summary>
    /// Returns the same FactorTypes shape for all three packages. Only the SolrirexPlus branch maps
    /// an error from its source into code 5.
    /// </summary>
    public async Task<ResponseAcc<List<FactorTypes>?>> FetchFactorTypes()
    {
        if (DbConnection.SoftwareName == "Solrirex")
        {
            var db = new AccountingEntitiy.Solrirex.SolrirexFactorKind(DbConnection);
            return await db.FetchList();
        }

        if (DbConnection.SoftwareName == "SolrirexPlus")
        {
            using var db = SolrirexPlusFactorKind.With(DbConnection);
            // The null argument is passed straight through to SolrirexPlusFactorKind.FetchList.
            var ret = await db.FetchList(null);
            if (ret.HasError || ret.Response == null)
                return GetErrorReturn<List<FactorTypes>?>(5, true, ret.ErrorMessage ?? "خطا در دریافت انواع فاکتور");
            // Null fields from SolrirexPlus default to 0, false or an empty title, so the list
            // never carries nulls.
            var list = ret.Response.Select(k => new FactorTypes
            {
                Code = k.Code,
                Group = k.FactorKind ?? 0,
                Title = k.FactorName ?? string.Empty,
                Active = k.Active ?? false,
                InOutType = k.Io ?? 0,
                HaveDocument = k.SabtSanad ?? false
            }).ToList();
            return GetSuccessReturn<List<FactorTypes>?>(list);
        }

        if (DbConnection.SoftwareName == "Prireren")
        {
            var reader = new PrirerenFactorReader(DbConnection);
            // Every code gets Group 1 and InOutType 2. For example, code 5 becomes the title
            // "فاکتور فروش (نوع 5)", while code 2 gets the plain title.
            var types = await reader.FetchSaleTypesAsync();
            // Prireren has no type table here, so titles are built from the code. Code 2 gets the
            // plain sale title, and every type is marked as an active sale that creates a
            // document.
            return GetSuccessReturn<List<FactorTypes>?>(types.Select(t => new FactorTypes
            {
                Code = t,
                Group = 1,
                Title = t == 2 ? "فاکتور فروش" : "فاکتور فروش (نوع " + t + ")",
                Active = true,
                InOutType = 2,
                HaveDocument = true
            }).ToList());
        }

        // Unknown packages get code 2, the same code BuildSnapshotAsync uses for an unsupported
        // package.
        return GetErrorReturn<List<FactorTypes>?>(2, true, "نرم افزار حسابداری پیدا نشد");
    }

    /// <summary>
    /// For Solrirex the type string is passed through unparsed. For SolrirexPlus both factortype
    /// and DbConnection.YearCode must parse as int, or the method falls through to -1.
    /// </summary>
    public async Task<int> GetNewFactorNumber(string factortype)
    {
        if (DbConnection.SoftwareName == "Solrirex")
        {
            var db = new AccountingEntitiy.Solrirex.SolrirexFactor(DbConnection);
            return await db.GetNewFactorNum(factortype);
        }

        if (DbConnection.SoftwareName == "SolrirexPlus" && int.TryParse(factortype, out var type) && int.TryParse(DbConnection.YearCode, out var year))
        {
            using var db = SolrirexPlusFactor.With(DbConnection);
            var num = await db.GetNewFactorNumAsync(year, type);
            // A number above int.MaxValue, such as 3,000,000,000, is reported as -1. That is the
            // same value as an unsupported package, so callers cannot tell the two apart.
            return num > int.MaxValue ? -1 : (int)num;
        }

        return -1;
    }

    /// <summary>
    /// Only SolrirexPlus with a numeric YearCode gets a document number. Every other case returns
    /// -1, with the same overflow rule as GetNewFactorNumber.
    /// </summary>
    public async Task<int> GetNewDocumentNumberAsync()
    {
        if (DbConnection.SoftwareName == "SolrirexPlus" && int.TryParse(DbConnection.YearCode, out var year))
        {
            using var db = SolrirexPlusFactor.With(DbConnection);
            var num = await db.GetNewSanadNumAsync(year);
            return num > int.MaxValue ? -1 : (int)num;
        }

        return -1;
    }

    /// <summary>
    /// softPath is used only by the Prireren writer. The other packages ignore it.
    /// </summary>
    public async Task<ResponseAcc<string>> InsertFactor(FactorHeadInput factorHead, List<FactorRowInput> factorRows, string softPath = "")
    {
        if (DbConnection.SoftwareName == "Solrirex")
        {
            var db = new AccountingEntitiy.Solrirex.SolrirexFactor(DbConnection);
            return await db.InsertFactor(factorHead, factorRows);
        }

        if (DbConnection.SoftwareName == "SolrirexPlus")
        {
            using var db = SolrirexPlusFactor.With(DbConnection);
            return await db.InsertFactor(factorHead, factorRows);
        }

        if (DbConnection.SoftwareName == "Prireren")
        {
            var db = new PrirerenFactor(DbConnection);
            return await db.InsertFactorDatabase(factorHead, factorRows, softPath);
        }

        return GetErrorReturn<string>(101, true, "نرم افزار حسابداری پیدا نشد");
    }

    /// <summary>
    /// Receipts are supported for SolrirexPlus and Solrirex only. Every other package gets code
    /// 101.
    /// </summary>
    public async Task<ResponseAcc<List<FactorReceiptResult>?>> RegisterReceiptsAsync(int titleCode, long factorNumber, string customerCode, string payDate, string comment, int userId, List<FactorReceiptInput> receipts)
    {
        if (DbConnection.SoftwareName == "SolrirexPlus")
        {
            using var db = SolrirexPlusPayment.With(DbConnection);
            return await db.SaveFactorReceiptsAsync(titleCode, factorNumber, customerCode, payDate, comment, userId, receipts);
        }

        if (DbConnection.SoftwareName == "Solrirex")
        {
            var db = AccountingEntitiy.Solrirex.SolrirexDocument.With(DbConnection);
            // The Solrirex path saves receipts by customer only. The title code, factor number and
            // user are not passed to it.
            return await db.SaveFactorReceiptsAsync(customerCode, payDate, comment, receipts);
        }

        return GetErrorReturn<List<FactorReceiptResult>?>(101, true, "ثبت دریافت/پرداخت حواله در این نرم‌افزار حسابداری هنوز پشتیبانی نمی‌شود");
    }

    /// <summary>
    /// Only Solrirex handles this variant. dealerPersent, transCode and agentPay go straight to
    /// InsertPayFactor without checks here.
    /// </summary>
    public async Task<ResponseAcc<string>> InsertPAFactor(FactorHeadInput factorHead, List<FactorRowInput> factorRows, double dealerPersent, string transCode, bool agentPay)
    {
        if (DbConnection.SoftwareName == "Solrirex")
        {
            var db = new AccountingEntitiy.Solrirex.SolrirexFactor(DbConnection);
            return await db.InsertPayFactor(factorHead, factorRows, dealerPersent, transCode, agentPay);
        }

        return GetErrorReturn<string>(101, true, "نرم افزار حسابداری پیدا نشد");
    }

    #region گزارش حواله و دپو (فقط SolrirexPlus)

    /// <summary>لیست سرجمع فاکتورهای حواله در بازه.</summary>
    public async Task<System.Data.DataTable?> GetAllTransfareStrhAsync(string sDate, string eDate, bool showAllTransferred, int strhCode)
    {
        if (DbConnection.SoftwareName == "SolrirexPlus")
        {
            using var db = SolrirexPlusFactor.With(DbConnection);
            return await db.GetAllTransfareStrhAsync(sDate, eDate, showAllTransferred, strhCode);
        }

        return null;
    }

    /// <summary>پیش‌نمایش مجموع ردیف‌های فاکتورهای انتخاب‌شده.</summary>
    public async Task<System.Data.DataTable?> GetSumSelectTransfareAsync(string factorNumsCsv, int strhCode)
    {
        if (DbConnection.SoftwareName == "SolrirexPlus")
        {
            using var db = SolrirexPlusFactor.With(DbConnection);
            return await db.GetSumSelectTransfareAsync(factorNumsCsv, strhCode);
        }

        return null;
    }

    /// <summary>ثبت وضعیت حواله‌شده روی فاکتورها.</summary>
    public async Task<bool> UpdateTransfareStrhAsync(string factorNumsCsv)
    {
        if (DbConnection.SoftwareName == "SolrirexPlus")
        {
            using var db = SolrirexPlusFactor.With(DbConnection);
            return await db.UpdateTransfareStrhAsync(factorNumsCsv);
        }

        return false;
    }

    /// <summary>گزارش فاکتورهای دپوداران در بازه.</summary>
    public async Task<System.Data.DataTable?> GetDealerFactorsAsync(string kolsCsv, string moeensCsv, string tafsilsCsv, string tafsils2Csv, string sDate, string eDate)
    {
        if (DbConnection.SoftwareName == "SolrirexPlus")
        {
            using var db = SolrirexPlusFactor.With(DbConnection);
            return await db.GetDealerFactorsAsync(kolsCsv, moeensCsv, tafsilsCsv, tafsils2Csv, sDate, eDate);
        }

        return null;
    }

    /// <summary>کاردکس کالای دپوداران.</summary>
    public async Task<System.Data.DataTable?> GetDealerGoodKardexAsync(string kolsCsv, string moeensCsv, string tafsilsCsv, string tafsils2Csv, string sDate, string eDate)
    {
        if (DbConnection.SoftwareName == "SolrirexPlus")
        {
            using var db = SolrirexPlusFactor.With(DbConnection);
            return await db.GetDealerGoodKardexAsync(kolsCsv, moeensCsv, tafsilsCsv, tafsils2Csv, sDate, eDate);
        }

        return null;
    }

    #endregion
}
