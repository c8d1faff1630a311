/*
 * Writes invoices (factors) into an accounting database through an Entity Framework Core context,
 * and reads invoices, store transfers, dealer reports and aggregated deliveries back as view
 * models or DataTables. InsertFactor checks the input and resolves the kind and accounts. Then,
 * inside one transaction, it takes a table lock, draws the invoice number and sequence id, and
 * saves the header, rows and an optional dealer line. The document, transfer factor and embedded
 * payment steps are optional and run through helper services on the same context, so everything
 * commits or rolls back together. The read methods filter by the year code held in DbConnection
 * and join their query results in memory. UpdateTransfareStrhAsync is the only other method that
 * saves. An instance keeps an account code cache that FetchHeadsAsync fills in bulk and
 * FindHcodeAsync fills one key at a time.
 */
using CyviTec.Tools;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Domains.Factors;
using BravoFen.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System.Data;

namespace BravoFen.AccountingEntitiy.SolrirexPlus
{
    /// <summary>
    /// Works through the context, DbConnection, SetDbConnection and GenerateResponse that it
    /// inherits from BaseEntity. Every method here uses that one EF Core context, so one instance
    /// must not run two calls at the same time.
    /// </summary>
    public class SolrirexPlusFactor : BaseEntity
    {
        /// <summary>
        /// Title code that FetchHavaleHeaderAsync uses to find the aggregated delivery header by
        /// its FactorNum.
        /// </summary>
        public const int HavaleTitleCode = 200;
        /// <summary>
        /// Per-instance cache from a four-part account key (Kol, Moeen, T1, T2) to its account code
        /// string. FetchHeadsAsync fills it in bulk and FindHcodeAsync fills single keys, storing
        /// an empty string when a key has no row. Within this class entries are only added or
        /// overwritten, never removed.
        /// </summary>
        private readonly Dictionary<(int Kol, int Moeen, long T1, long T2), string> _hcodeCache = new();

        /// <summary>
        /// Shorthand for the constructor that takes a connection, so calls can chain as
        /// With(connection).InsertFactor(...).
        /// </summary>
        public static SolrirexPlusFactor With(Model.ConnectionStringModel dbConnection)
        {
            return new SolrirexPlusFactor(dbConnection);
        }

        /// <summary>
        /// Leaves DbConnection unset. In that state InsertFactor returns the year error and the Get
        /// methods return empty tables, while FetchRows and the Fetch head methods read
        /// DbConnection.YearCode directly.
        /// </summary>
        public SolrirexPlusFactor()
        {

        }
        /// <summary>
        /// Hands the connection model to SetDbConnection. Every year-code check below reads
        /// DbConnection afterwards.
        /// </summary>
        public SolrirexPlusFactor(Model.ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }

        /// <summary>
        /// On success it returns "FactorNum-SanadNum-PaySanadNum", with 0 for a document or payment
        /// that was not created; for example "57-0-0" is an invoice with neither. On failure it
        /// returns a response with the error flag set and a message.
        /// </summary>
        public async Task<ResponseAcc<string>> InsertFactor(FactorHeadInput factorHead, List<FactorRowInput> factorRows)
        {
            if (factorHead == null) return GenerateResponse<string>(null, 0, true, "اطلاعات سربرگ فاکتور نامعتبر است");
            if (factorRows == null || factorRows.Count == 0) return GenerateResponse<string>(null, 0, true, "سطر فاکتور وجود ندارد");
            // These checks run in order and return an error with code 0 before any query. The year
            // code must parse to a positive int.
            if (!int.TryParse(DbConnection?.YearCode, out int yearCode) || yearCode <= 0) return GenerateResponse<string>(null, 0, true, "سال مالی مشخص نیست");

            try
            {
                // The title code selects the kind row, and its flags drive the rest. ShowHesab
                // requires an account, IsCalcTax keeps row taxes, Io is stamped on each row, and
                // SabtSanad allows the accounting document.
                var kind = await solrirexSoftDBContext.TblFactorKinds.AsNoTracking().FirstOrDefaultAsync(x => x.Code == factorHead.TitleCode);
                if (kind == null) return GenerateResponse<string>(null, 0, true, "نوع فاکتور پیدا نشد");

                // An empty or all-zero account code resolves to (0,0,0,0). That result is rejected
                // only when the kind's ShowHesab flag is true.
                var account = await ResolveAccountPartsAsync(factorHead.AccountCode);
                if (kind.ShowHesab == true && account.Kol <= 0) return GenerateResponse<string>(null, 0, true, "حساب فاکتور نامشخص است یا وجود ندارد");

                bool calcTax = kind.IsCalcTax == true;
                // Registration date and time come from the server clock and are stored as text,
                // with the date converted to the Shamsi calendar by DateUtils.
                string nowDate = DateUtils.GetShamsiDate(DateTime.Now);
                string nowTime = DateTime.Now.ToString("HH:mm:ss");
                // A null Io on the kind becomes 0, and that value is copied onto every detail row.
                short io = kind.Io ?? 0;
                // The destination store is the transfer destination when a transfer factor is
                // requested and that store is positive. Otherwise it is the header's StrhCode
                // parsed to int, which becomes 0 when the text is not numeric.
                int storeMaghsad = factorHead.CreateTransferFactor && factorHead.TransferDestinationStore > 0 ? factorHead.TransferDestinationStore : ParseInt(factorHead.StrhCode);
                // The counter account comes from the settings row for AndroidFactorKind: 2 maps to
                // Buy, 4 to BackSale and any other value to Sale.
                var taraf = await ResolveTarafAccountAsync(factorHead.AndroidFactorKind);

                // The lookups above run outside the transaction. Every write below belongs to this
                // transaction, including those made by the document, transfer and payment
                // services, which receive the same context.
                var transaction = await solrirexSoftDBContext.Database.BeginTransactionAsync();
                try
                {
                    // FactorNum is max+1 per year and title code. It is read inside the transaction
                    // after taking an exclusive table lock that is held until the transaction ends,
                    // so concurrent inserts wait and never read the same max.
                    await solrirexSoftDBContext.Database.ExecuteSqlRawAsync("SELECT TOP 0 1 FROM tbl_FactorHeader WITH (TABLOCKX, HOLDLOCK)");
                    // With the lock held, the new number is the year's maximum for this title code
                    // plus one.
                    long factorNum = await GetNewFactorNumAsync(yearCode, factorHead.TitleCode);
                    // FactorId comes from a database sequence. A sequence value drawn here is not
                    // returned on rollback, so FactorIds can skip values.
                    long factorId = await GetNextSequenceValueAsync("seq_FactorID");
                    // Number holds the caller's own invoice number as text, or an empty string
                    // when it is zero or less. DiscontPercent relates the header discount to the
                    // gross of all rows passed in; for example, 150 off a gross of 6000 gives 2.5.
                    var header = new TblFactorHeader
                    {
                        FactorId = factorId,
                        UserIdReg = DbConnection.AccUserId,
                        YearCode = yearCode,
                        FactorNum = factorNum,
                        FactorDate = factorHead.FactorDate,
                        TitleCode = factorHead.TitleCode,
                        Number = factorHead.FactorNumber > 0 ? factorHead.FactorNumber.ToString() : string.Empty,
                        HesabK = account.Kol,
                        HesabM = account.Moeen,
                        HesabT1 = account.T1,
                        HesabT2 = account.T2,
                        TarafK = taraf.Kol,
                        TarafM = taraf.Moeen,
                        TarafT1 = taraf.T1,
                        TarafT2 = taraf.T2,
                        StoreMaghsad = storeMaghsad,
                        DiscontPercent = CalcPercent(factorHead.FactorDiscount, SumRowsGross(factorRows)),
                        TotalDiscont = factorHead.FactorDiscount,
                        FactorComment = StringUtils.NormalizePersianNumber(factorHead.FactorComment ?? string.Empty),
                        CalcTax = calcTax,
                        DateReg = nowDate,
                        TimeReg = nowTime,
                        Tabdil = false
                    };
                    // Rows with a blank product code are dropped. If none remain, the transaction
                    // is rolled back before anything was added, and the finally block still
                    // disposes it.
                    var details = BuildFactorDetails(factorRows, factorHead, yearCode, factorId, io, calcTax);
                    if (details.Count == 0)
                    {
                        await transaction.RollbackAsync();
                        return GenerateResponse<string>(null, 0, true, "هیچ سطر معتبری برای ثبت وجود ندارد");
                    }
                    // Header and rows are only staged in the change tracker here. They reach the
                    // database at the SaveChangesAsync below.
                    await solrirexSoftDBContext.TblFactorHeaders.AddAsync(header);
                    await solrirexSoftDBContext.TblFactorDetails.AddRangeAsync(details);
                    // A dealer line is written only for a non-empty dealer code other than 0-0-0.
                    // Its percent is the dealer value over the net from SumRowsNet; for example,
                    // 300 on a net of 5700 gives 5.26.
                    if (!string.IsNullOrWhiteSpace(factorHead.DealerCode) && factorHead.DealerCode != "0-0-0")
                    {
                        var y = await ResolveAccountPartsAsync(factorHead.DealerCode);
                        // The dealer table takes int tafsili codes, so the long parts are narrowed
                        // to int here.
                        await solrirexSoftDBContext.TblDealers.AddAsync(new TblDealer { YearCode = yearCode, FactorId = factorId, KolCode = y.Kol, MoeenCode = y.Moeen, Taf1Code = (int)y.T1, Taf2Code = (int)y.T2, Prct = CalcPercent(factorHead.DealerValue, SumRowsNet(factorRows, factorHead.FactorDiscount)), Prc = factorHead.DealerValue, CalcKind = factorHead.DealerCalcKind });
                    }
                    // Header, rows and dealer are written here, still uncommitted, before the
                    // optional steps. Each optional step then saves its own changes.
                    await solrirexSoftDBContext.SaveChangesAsync();

                    long sanadNum = 0;
                    // A document is created only when the kind's SabtSanad flag and the service's
                    // check on AndroidFactorKind both agree. Otherwise sanadNum stays 0 in the
                    // result.
                    if (kind.SabtSanad == true && SolrirexPlusFactorDocumentService.ShouldCreateDocument(factorHead.AndroidFactorKind))
                    {
                        var documentService = new SolrirexPlusFactorDocumentService(solrirexSoftDBContext);
                        // The service gets a delegate instead of an id, so it draws document ids
                        // from the sequence through this class, on the same connection and
                        // transaction.
                        sanadNum = await documentService.SaveDocumentByFactorTotalAsync(factorId, factorHead.AndroidFactorKind, factorHead.AndroidFactorTitle, () => GetNextSequenceValueAsync("seq_DocumentID"));
                        await solrirexSoftDBContext.SaveChangesAsync();
                    }

                    if (factorHead.CreateTransferFactor)
                    {
                        var transferService = new SolrirexPlusFactorTransferService(solrirexSoftDBContext);
                        // The transfer factor takes its FactorId the same way, through the
                        // seq_FactorID delegate.
                        await transferService.CreateTransferFactorAsync(factorId, () => GetNextSequenceValueAsync("seq_FactorID"));
                        await solrirexSoftDBContext.SaveChangesAsync();
                    }

                    // اگر دریافت/پرداخت در همان فاکتور ارسال شده باشد، با همین تراکنش ثبت می‌شود تا یک‌یکپارچه کامیت یا رول‌بک شود.
                    // در این حالت حساب تفصیلی فاکتور و حساب همسان آن، حساب طرف حساب فاکتور معرفی می‌شوند.
                    long paySanadNum = 0;
                    // The payment is dated with the saved header's FactorDate. If it fails, the
                    // invoice, document and transfer written above roll back, and the response
                    // carries the payment's message or a default one.
                    if (HasEmbeddedPayment(factorHead))
                    {
                        var payInput = BuildEmbeddedPaymentInput(factorHead, factorId, header.FactorDate);
                        var paymentResult = await SolrirexPlusPayment
                            .ForContext(solrirexSoftDBContext, DbConnection)
                            .SavePaymentWithinTransactionAsync(payInput, yearCode);
                        if (paymentResult.HasError)
                        {
                            await transaction.RollbackAsync();
                            return GenerateResponse<string>(null, 0, true, paymentResult.ErrorMessage ?? "خطا در ثبت دریافت/پرداخت همراه فاکتور");
                        }
                        paySanadNum = paymentResult.Response.SanadNum;
                    }

                    // The commit happens only after every optional step has succeeded.
                    await transaction.CommitAsync();
                    return GenerateResponse($"{factorNum}-{sanadNum}-{paySanadNum}", 0, false, "");
                }
                catch
                {
                    // Any exception rolls back everything done in this transaction and is
                    // rethrown. The outer catch then logs only the message and returns a generic
                    // error response.
                    await transaction.RollbackAsync();
                    throw;
                }
                finally
                {
                    // Runs on every exit path, including the early returns after a rollback.
                    if (transaction != null) await transaction.DisposeAsync();
                }
            }
            catch (Exception ex)
            {
                LogUtils.WriteException(ex.Message, "SolrirexPlusFactor.InsertFactor", "BravoFen");
                return GenerateResponse<string>(null, 0, true, "خطا در ثبت فاکتور در پارسیان پلاس");
            }
        }

        /// <summary>
        /// Next invoice number for a year and title code: the maximum plus one, or 1 when the pair
        /// has no invoice yet; for example, a maximum of 41 gives 42. The nullable cast lets
        /// MaxAsync return null on an empty set instead of throwing. Numbers stay unique only while
        /// the table lock that InsertFactor takes first is held.
        /// </summary>
        public async Task<long> GetNewFactorNumAsync(int yearCode, int titleCode)
        {
            return (await solrirexSoftDBContext.TblFactorHeaders
                            .Where(x => x.YearCode == yearCode && x.TitleCode == titleCode)
                            .MaxAsync(x => (long?)x.FactorNum) ?? 0) + 1;
        }

        /// <summary>
        /// Same max-plus-one rule for document numbers, taken over all document headers of the
        /// year; the result is 1 when the year has none.
        /// </summary>
        public async Task<long> GetNewSanadNumAsync(int yearCode)
        {
            return (await solrirexSoftDBContext.TblDocumentHeaders
                            .Where(x => x.YearCode == yearCode)
                            .MaxAsync(x => (long?)x.SanadNum) ?? 0) + 1;
        }

        /// <summary>
        /// Builds one detail per row that has a product code, all sharing the header's FactorId,
        /// year and Io. The store falls back from the row's store to the header's, then to 1 when
        /// both are missing or not positive. TedadFari is Count divided by Equal rounded to three
        /// places (10 with Equal 3 gives 3.333), or Count itself when Equal is zero or less.
        /// </summary>
        private static List<TblFactorDetail> BuildFactorDetails(List<FactorRowInput> factorRows, FactorHeadInput factorHead, int yearCode, long factorId, short io, bool calcTax)
        {
            var details = new List<TblFactorDetail>();
            foreach (var row in factorRows)
            {
                if (string.IsNullOrWhiteSpace(row.ProductCode)) continue;
                int storeCode = ParseInt(row.StrhCode);
                if (storeCode <= 0) storeCode = ParseInt(factorHead.StrhCode);
                // The row discount percent uses Price times Count as its base; for example, 20 off
                // 4 items at 50 gives 10. Row taxes are kept only when the kind calculates tax and
                // are 0 otherwise.
                decimal rowGross = row.Price * row.Count;
                details.Add(new TblFactorDetail
                {
                    YearCode = yearCode,
                    FactorId = factorId,
                    StoreCode = storeCode > 0 ? storeCode : 1,
                    Io = io,
                    GoodsCode = row.ProductCode,
                    Tedad = row.Count,
                    TedadFari = row.Equal > 0 ? Math.Round(row.Count / (decimal)row.Equal, 3) : row.Count,
                    Price = row.Price,
                    PercentDiscont = CalcPercent(row.RowDiscont, rowGross),
                    GoodsDiscont = row.RowDiscont,
                    Taxgoods = calcTax ? row.VatRowValue : 0,
                    AvarezTax = calcTax ? row.TaxRowValue : 0,
                    OtherTax = 0,
                    GoodsComment = StringUtils.NormalizePersianNumber(row.RowComment ?? string.Empty)
                });
            }
            return details;
        }

        /// <summary>
        /// Reads the next value of a named sequence on the context's own connection, opening it
        /// first if needed. The command is enlisted in the current EF transaction because SqlClient
        /// refuses a command without one while the connection has a pending local transaction.
        /// Outside a transaction the Transaction property stays null. The name goes into brackets
        /// in the SQL text, and every caller here passes a literal name.
        /// </summary>
        private async Task<long> GetNextSequenceValueAsync(string sequenceName)
        {
            var connection = solrirexSoftDBContext.Database.GetDbConnection();
            if (connection.State != ConnectionState.Open) await connection.OpenAsync();
            using var command = connection.CreateCommand();
            command.CommandText = $"SELECT NEXT VALUE FOR [{sequenceName}]";
            command.Transaction = solrirexSoftDBContext.Database.CurrentTransaction?.GetDbTransaction();
            object? result = await command.ExecuteScalarAsync();
            return Convert.ToInt64(result);
        }

        /// <summary>
        /// Missing or null setting parts become 0.
        /// </summary>
        private async Task<(int Kol, int Moeen, long T1, long T2)> ResolveTarafAccountAsync(int androidFactorKind)
        {
            string kindCode = androidFactorKind switch { 2 => "Buy", 4 => "BackSale", _ => "Sale" };
            var setting = await solrirexSoftDBContext.TblAccSettings.AsNoTracking().FirstOrDefaultAsync(x => x.KindCode == kindCode);
            return setting == null ? (0, 0, 0, 0) : (setting.KolCode ?? 0, setting.MoeenCode ?? 0, setting.FirstTafasiliCode ?? 0, setting.SecondTafsiliCode ?? 0);
        }

        /// <summary>
        /// Turns a hyphen-separated account code into (Kol, Moeen, T1, T2). Blank, 0-0-0 and
        /// 0-0-0-0 give zeros without a query, and a code found in VwHcodeTotals returns that row's
        /// parts.
        /// </summary>
        private async Task<(int Kol, int Moeen, long T1, long T2)> ResolveAccountPartsAsync(string hcode)
        {
            if (string.IsNullOrWhiteSpace(hcode) || hcode == "0-0-0" || hcode == "0-0-0-0") return (0, 0, 0, 0);
            var row = await solrirexSoftDBContext.VwHcodeTotals.AsNoTracking().FirstOrDefaultAsync(x => x.Hcode == hcode);
            if (row != null) return (row.Kol, row.Moeen, row.FirstTafsili, row.SecondTafsili);
            // Otherwise the text is read from its end: the last segment is Kol, the one before it
            // Moeen, then T1, and T2 when there are four or more segments. For example, "7-3-12"
            // gives (12, 3, 7, 0). Non-numeric segments become 0, and fewer than three segments
            // give zeros.
            string[] parts = hcode.Split('-');
            if (parts.Length >= 3) return (ParseInt(parts[^1]), ParseInt(parts[^2]), ParseInt(parts[^3]), parts.Length >= 4 ? ParseInt(parts[^4]) : 0);
            return (0, 0, 0, 0);
        }

        // فاکتور با دریافت/پرداخت همراه فقط زمانی این شاخه را اجرا می کند که مبلغ یا چک ارسال شده باشد.
        private static bool HasEmbeddedPayment(FactorHeadInput factorHead)
        {
            // Cash and bank count only as positive amounts, but any check in the list counts, even
            // one whose Money BuildEmbeddedPaymentInput later drops.
            return factorHead.CashValue > 0
                || factorHead.BankValue > 0
                || (factorHead.Checks != null && factorHead.Checks.Count > 0);
        }

        // تبدیل DTO فاکتور به ورودی دریافت/پرداخت.
        // این تابع با Include هیچ حساب جدیدی تعریف نمی کند و فقط حساب های ارسال شده از سمت اندروید/سرور را منتقل می کند.
        private static SolrirexPlusPaymentInput BuildEmbeddedPaymentInput(FactorHeadInput factorHead, long factorId, string factorDate)
        {
            // Every AndroidFactorKind other than 2 is treated as a sale and gets PayKind 1; kind 2
            // gets PayKind 2. Checks with zero or negative Money are left out. For sales each
            // check's BankAccountCode is cleared, so only non-sale checks carry a bank account.
            bool sale = factorHead.AndroidFactorKind != 2;
            var checks = new List<SolrirexPlusPaymentCheckInput>();
            if (factorHead.Checks != null)
            {
                foreach (var check in factorHead.Checks)
                {
                    if (check.Money <= 0) continue;
                    checks.Add(new SolrirexPlusPaymentCheckInput
                    {
                        CheckNumber = check.CheckNumber,
                        SayadNumber = check.SayadNumber,
                        Money = check.Money,
                        SarResidDate = check.SarResidDate,
                        SodorDate = check.SodorDate,
                        AccountNumber = check.AccountNumber,
                        TarafAccountCode = check.TarafAccountCode,
                        BankAccountCode = sale ? string.Empty : check.BankAccountCode,
                        BankName = check.BankName,
                        Comment = check.Comment
                    });
                }
            }

            return new SolrirexPlusPaymentInput
            {
                PayKind = sale ? (short)1 : (short)2,
                PayDate = factorDate,
                AccountCode = factorHead.AccountCode,
                SanadComment = factorHead.FactorComment,
                FactorId = factorId,
                CashAmount = factorHead.CashValue,
                CashAccountCode = factorHead.CashCode,
                BankAmount = factorHead.BankValue,
                BankAccountCode = factorHead.BankCode,
                Checks = checks
            };
        }

        /// <summary>
        /// Gross of all rows given, Price times Count, with no discount or tax; an empty list gives
        /// 0.
        /// </summary>
        private static decimal SumRowsGross(IEnumerable<FactorRowInput> rows)
        {
            return rows.Sum(x => x.Price * x.Count);
        }

        /// <summary>
        /// Net used for the dealer percent: gross minus row discounts minus the header discount,
        /// floored at 0. For example, 6000 - 200 - 100 gives 5700.
        /// </summary>
        private static decimal SumRowsNet(IEnumerable<FactorRowInput> rows, decimal headDiscount)
        {
            decimal gross = SumRowsGross(rows);
            decimal rowDiscount = rows.Sum(x => x.RowDiscont);
            return Math.Max(0, gross - rowDiscount - headDiscount);
        }

        /// <summary>
        /// Percent of amount in base, rounded to two places; for example, 1 of 3 gives 33.33. A
        /// zero or negative amount or base gives 0, which also avoids dividing by zero.
        /// </summary>
        private static decimal CalcPercent(decimal amount, decimal baseAmount)
        {
            if (baseAmount <= 0 || amount <= 0) return 0;
            return Math.Round((amount * 100m) / baseAmount, 2);
        }

        /// <summary>
        /// Lists transfer invoices of the current year within a date range that touch the given
        /// store. A transfer is a header whose title code has FactorKind 9 or that carries an
        /// EnteghalFactorId. Dates compare as strings, so sDate and eDate must use the same
        /// fixed-width format as FactorDate.
        /// </summary>
        public async Task<DataTable> GetAllTransfareStrhAsync(string sDate, string eDate, bool showAllTransferred, int strhCode)
        {
            DataTable dt = CreateTransfareListTable();
            // A missing or non-numeric year code, or a store code of zero or less, returns the
            // empty table with its columns.
            if (!int.TryParse(DbConnection?.YearCode, out int yearCode) || strhCode <= 0) return dt;

            List<int> transferTitleCodes = await solrirexSoftDBContext.TblFactorKinds
                .AsNoTracking()
                .Where(x => x.FactorKind == 9)
                .Select(x => x.Code)
                .ToListAsync();

            var headerQuery = solrirexSoftDBContext.TblFactorHeaders
                .AsNoTracking()
                .Where(x => x.YearCode == yearCode
                    && x.FactorNum > 0
                    && (transferTitleCodes.Contains(x.TitleCode) || x.EnteghalFactorId != null)
                    && string.Compare(x.FactorDate, sDate) >= 0
                    && string.Compare(x.FactorDate, eDate) <= 0);
            // Unless all are requested, headers already marked as transferred (Tabdil true) are
            // hidden; a null Tabdil still shows.
            if (!showAllTransferred) headerQuery = headerQuery.Where(x => x.Tabdil != true);
            List<TblFactorHeader> headers = await headerQuery.ToListAsync();
            if (headers.Count == 0) return dt;

            var factorIds = headers.Select(x => x.FactorId).ToList();
            var details = await solrirexSoftDBContext.TblFactorDetails.AsNoTracking().Where(x => factorIds.Contains(x.FactorId)).ToListAsync();
            // Detail rows and store names are loaded once here and matched to headers in memory.
            var stores = await solrirexSoftDBContext.TblStoreHouses.AsNoTracking().ToDictionaryAsync(x => x.Code, x => x.Cname ?? string.Empty);

            foreach (var header in headers)
            {
                int from = header.StoreMaghsad ?? 0;
                // The second store comes from the header's first detail row; a header without rows
                // gets 0. A header is kept when either its StoreMaghsad or that store equals the
                // requested one.
                int to = details.Where(x => x.FactorId == header.FactorId).Select(x => x.StoreCode).FirstOrDefault();
                if (from != strhCode && to != strhCode) continue;
                // The text names the detail-row store first and the StoreMaghsad store second,
                // each by name when known and by number otherwise. A StoreMaghsad of 0 leaves the
                // second name empty.
                string fromName = stores.TryGetValue(to, out var targetName) ? targetName : to.ToString();
                string toName = from > 0 && stores.TryGetValue(from, out var sourceName) ? sourceName : (from > 0 ? from.ToString() : string.Empty);
                // Status is * for a header marked transferred and a blank otherwise.
                dt.Rows.Add(header.FactorNum, header.Tabdil == true ? "*" : " ", header.FactorDate, "از " + fromName + " به " + toName, header.FactorComment ?? string.Empty);
            }
            return dt;
        }

        /// <summary>
        /// Sums goods over the chosen transfer numbers as seen from one store. Lines whose
        /// StoreMaghsad is the store add their counts, lines whose StoreCode is the store subtract
        /// them, and the two sides merge per GoodsCode. For example, 10 of a good on one side and 4
        /// on the other net to 6, and goods that net to zero are dropped.
        /// </summary>
        public async Task<DataTable> GetSumSelectTransfareAsync(string factorNumsCsv, int strhCode)
        {
            DataTable dt = CreateTransfareSumTable();
            // Empty input, the -100000 value and a store of zero or less all return the empty
            // table.
            if (string.IsNullOrWhiteSpace(factorNumsCsv) || factorNumsCsv == "-100000" || strhCode <= 0) return dt;
            if (!int.TryParse(DbConnection?.YearCode, out int yearCode)) return dt;

            // Entries that are not numbers or not positive are ignored and duplicates are removed.
            // If nothing is left, the table stays empty.
            List<long> factorNums = factorNumsCsv.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => long.TryParse(x.Trim(), out long n) ? n : 0)
                .Where(x => x > 0).Distinct().ToList();
            if (factorNums.Count == 0) return dt;

            // Only the lines of the transfers the list shows: invoices of other types share these numbers.
            List<int> transferTitleCodes = await solrirexSoftDBContext.TblFactorKinds.AsNoTracking().Where(x => x.FactorKind == 9).Select(x => x.Code).ToListAsync();
            // Numbers match only within the current year and only on transfer headers, using the
            // same rule as the list.
            List<long> transferIds = await solrirexSoftDBContext.TblFactorHeaders.AsNoTracking().Where(x => x.YearCode == yearCode && factorNums.Contains(x.FactorNum) && (transferTitleCodes.Contains(x.TitleCode) || x.EnteghalFactorId != null)).Select(x => x.FactorId).ToListAsync();
            var lines = await solrirexSoftDBContext.VwFactors.AsNoTracking().Where(x => transferIds.Contains(x.FactorId)).ToListAsync();
            var exported = lines.Where(x => x.StoreMaghsad == strhCode)
                .GroupBy(x => x.GoodsCode)
                .Select(g => new
                {
                    GoodsCode = g.Key,
                    GoodName = g.Select(z => z.GoodsName).FirstOrDefault(n => !string.IsNullOrEmpty(n)) ?? string.Empty,
                    Tedad = g.Sum(z => z.Tedad ?? 0),
                    Price = g.Where(z => z.Price != null).Select(z => z.Price!.Value).DefaultIfEmpty(0).Average()
                });
            var imported = lines.Where(x => x.StoreCode == strhCode)
                .GroupBy(x => x.GoodsCode)
                .Select(g => new
                {
                    GoodsCode = g.Key,
                    GoodName = g.Select(z => z.GoodsName).FirstOrDefault(n => !string.IsNullOrEmpty(n)) ?? string.Empty,
                    Tedad = -g.Sum(z => z.Tedad ?? 0),
                    Price = g.Where(z => z.Price != null).Select(z => z.Price!.Value).DefaultIfEmpty(0).Average()
                });
            // The merged price is the average of the positive side averages, or 0 when neither
            // side has a price.
            var result = exported.Concat(imported)
                .GroupBy(x => x.GoodsCode)
                .Select(g => new { GoodsCode = g.Key, GoodName = g.Select(x => x.GoodName).FirstOrDefault(n => !string.IsNullOrEmpty(n)) ?? string.Empty, Tedad = g.Sum(x => x.Tedad), Price = g.Where(x => x.Price > 0).Select(x => x.Price).DefaultIfEmpty(0).Average() })
                .Where(x => x.Tedad != 0);

            foreach (var row in result)
            {
                // GoodsCode is stored as long in the table, and a non-numeric code becomes 0.
                long code = long.TryParse(row.GoodsCode, out long n) ? n : 0;
                dt.Rows.Add(code, row.GoodName, row.Tedad, row.Price);
            }
            return dt;
        }

        /// <summary>
        /// Marks the listed transfers of the current year as transferred by setting Tabdil to true.
        /// It returns false for empty or unparsable input, a missing year code or no matching
        /// transfer, and true after saving.
        /// </summary>
        public async Task<bool> UpdateTransfareStrhAsync(string factorNumsCsv)
        {
            if (string.IsNullOrWhiteSpace(factorNumsCsv) || !int.TryParse(DbConnection?.YearCode, out int yearCode)) return false;
            List<long> factorNums = factorNumsCsv.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => long.TryParse(x.Trim(), out long n) ? n : 0)
                .Where(x => x > 0).Distinct().ToList();
            if (factorNums.Count == 0) return false;
            List<int> transferTitleCodes = await solrirexSoftDBContext.TblFactorKinds
                .AsNoTracking()
                .Where(x => x.FactorKind == 9)
                .Select(x => x.Code)
                .ToListAsync();

            // These headers are loaded with tracking, unlike the reads above, so that
            // SaveChangesAsync writes the Tabdil change.
            var headers = await solrirexSoftDBContext.TblFactorHeaders
                .Where(x => x.YearCode == yearCode
                    && factorNums.Contains(x.FactorNum)
                    && (transferTitleCodes.Contains(x.TitleCode) || x.EnteghalFactorId != null))
                .ToListAsync();
            if (headers.Count == 0) return false;
            headers.ForEach(x => x.Tabdil = true);
            await solrirexSoftDBContext.SaveChangesAsync();
            return true;
        }

        /// <summary>
        /// Column order must match the values added in GetAllTransfareStrhAsync, because
        /// DataRowCollection.Add fills columns by position.
        /// </summary>
        private static DataTable CreateTransfareListTable() => new()
        {
            Columns = { { "Factor_Num", typeof(long) }, { "Status", typeof(string) }, { "Factor_Date", typeof(string) }, { "StrhTransfare", typeof(string) }, { "FactorComment", typeof(string) } }
        };

        /// <summary>
        /// Column order must match the values added in GetSumSelectTransfareAsync.
        /// </summary>
        private static DataTable CreateTransfareSumTable() => new()
        {
            Columns = { { "GoodsCode", typeof(long) }, { "GoodName", typeof(string) }, { "Tedad", typeof(decimal) }, { "Price", typeof(decimal) } }
        };

        /// <summary>
        /// Lists invoices linked to dealers whose account parts match the given lists, one row per
        /// matching dealer per header in the date range. The Kol, Moeen and first tafsili lists are
        /// required, and an empty one returns the empty table. An empty second tafsili list applies
        /// no filter, and null codes in the dealer table compare as 0.
        /// </summary>
        public async Task<DataTable> GetDealerFactorsAsync(string kolsCsv, string moeensCsv, string tafsilsCsv, string tafsils2Csv, string sDate, string eDate)
        {
            DataTable dt = CreateDealerFactorsTable();
            if (!int.TryParse(DbConnection?.YearCode, out int yearCode)) return dt;
            List<int> kols = ParseIntList(kolsCsv);
            List<int> moeens = ParseIntList(moeensCsv);
            List<int> tafsils = ParseIntList(tafsilsCsv);
            List<int> tafsils2 = ParseIntList(tafsils2Csv);
            if (kols.Count == 0 || moeens.Count == 0 || tafsils.Count == 0) return dt;

            List<TblDealer> dealers = await solrirexSoftDBContext.TblDealers.AsNoTracking()
                .Where(x => x.YearCode == yearCode && kols.Contains(x.KolCode ?? 0) && moeens.Contains(x.MoeenCode ?? 0) && tafsils.Contains(x.Taf1Code ?? 0) && (tafsils2.Count == 0 || tafsils2.Contains(x.Taf2Code ?? 0)))
                .ToListAsync();
            if (dealers.Count == 0) return dt;

            List<long> factorIds = dealers.Select(x => x.FactorId).Distinct().ToList();
            List<TblFactorHeader> headers = await solrirexSoftDBContext.TblFactorHeaders.AsNoTracking()
                .Where(x => factorIds.Contains(x.FactorId) && string.Compare(x.FactorDate, sDate) >= 0 && string.Compare(x.FactorDate, eDate) <= 0)
                .ToListAsync();
            if (headers.Count == 0) return dt;
            List<long> headerIds = headers.Select(x => x.FactorId).ToList();

            List<VwFactor> lines = await solrirexSoftDBContext.VwFactors.AsNoTracking()
                .Where(x => headerIds.Contains(x.FactorId))
                .ToListAsync();

            var kindNames = await solrirexSoftDBContext.TblFactorKinds.AsNoTracking().ToDictionaryAsync(x => x.Code, x => x.FactorName ?? string.Empty);
            // استرداد لینک واقعی سند: TblDocumentHeader.FactorId به TblFactorHeader.FactorId وصل است.
            var documentIdByFactorId = await solrirexSoftDBContext.TblDocumentHeaders
                .AsNoTracking()
                .Where(x => x.FactorId != null && headerIds.Contains(x.FactorId.Value))
                .ToDictionaryAsync(x => x.FactorId!.Value, x => x.SanadNum);

            foreach (var header in headers)
            {
                var lineRows = lines.Where(x => x.FactorId == header.FactorId).ToList();
                // Headers with no view lines are skipped.
                if (lineRows.Count == 0) continue;
                // Total is the sum of line amounts before discount. Pure subtracts the header
                // discount from the after-discount line sum and floors at 0; for example, 5000
                // less 200 gives 4800.
                decimal total = lineRows.Sum(x => x.TotRowBeforDis ?? 0);
                decimal pure = Math.Max(0, lineRows.Sum(x => x.TotalRowAfterDis ?? 0) - (header.TotalDiscont ?? 0));
                // The header name is the first non-empty account name among its lines.
                string headerName = lineRows.Select(x => x.HesabName).FirstOrDefault(n => !string.IsNullOrEmpty(n)) ?? string.Empty;
                string factorKindName = kindNames.TryGetValue(header.TitleCode, out var name) ? name : string.Empty;
                // Invoices without a document show 0. The lookup above is keyed by FactorId, so
                // two document headers for one invoice would make ToDictionaryAsync throw.
                long documentNumber = documentIdByFactorId.TryGetValue(header.FactorId, out var docId) ? docId : 0;
                foreach (var dealer in dealers.Where(x => x.FactorId == header.FactorId))
                {
                    dt.Rows.Add(header.FactorNum, header.FactorDate, headerName, total, pure, dealer.KolCode ?? 0, dealer.MoeenCode ?? 0, dealer.Taf1Code ?? 0, dealer.Prct ?? 0, factorKindName, documentNumber);
                }
            }
            return dt;
        }

        /// <summary>
        /// Uses the same dealer and date filters as GetDealerFactorsAsync, but gives one row per
        /// invoice and good. Each row holds the summed count, the average non-null line price, and
        /// the year and month from the first two slash-separated parts of FactorDate, which are 0
        /// when missing or not numeric.
        /// </summary>
        public async Task<DataTable> GetDealerGoodKardexAsync(string kolsCsv, string moeensCsv, string tafsilsCsv, string tafsils2Csv, string sDate, string eDate)
        {
            DataTable dt = CreateDealerGoodKardexTable();
            if (!int.TryParse(DbConnection?.YearCode, out int yearCode)) return dt;
            List<int> kols = ParseIntList(kolsCsv);
            List<int> moeens = ParseIntList(moeensCsv);
            List<int> tafsils = ParseIntList(tafsilsCsv);
            List<int> tafsils2 = ParseIntList(tafsils2Csv);
            if (kols.Count == 0 || moeens.Count == 0 || tafsils.Count == 0) return dt;

            var dealers = await solrirexSoftDBContext.TblDealers.AsNoTracking()
                .Where(x => x.YearCode == yearCode && kols.Contains(x.KolCode ?? 0) && moeens.Contains(x.MoeenCode ?? 0) && tafsils.Contains(x.Taf1Code ?? 0) && (tafsils2.Count == 0 || tafsils2.Contains(x.Taf2Code ?? 0)))
                .ToListAsync();
            if (dealers.Count == 0) return dt;
            // Only the first dealer of each invoice is kept, so an invoice with several matching
            // dealers counts its goods once, under that dealer's account.
            var dealerByFactor = dealers.GroupBy(x => x.FactorId).Select(g => g.First()).ToDictionary(x => x.FactorId);
            List<long> factorIds = dealers.Select(x => x.FactorId).Distinct().ToList();
            List<TblFactorHeader> headers = await solrirexSoftDBContext.TblFactorHeaders.AsNoTracking().Where(x => factorIds.Contains(x.FactorId) && string.Compare(x.FactorDate, sDate) >= 0 && string.Compare(x.FactorDate, eDate) <= 0).ToListAsync();
            if (headers.Count == 0) return dt;
            var headerById = headers.ToDictionary(x => x.FactorId);
            List<long> headerIds = headers.Select(x => x.FactorId).ToList();
            var rows = await solrirexSoftDBContext.VwFactors.AsNoTracking().Where(x => headerIds.Contains(x.FactorId)).ToListAsync();
            foreach (var goodGroup in rows.GroupBy(x => new { x.FactorId, x.GoodsCode }))
            {
                if (!dealerByFactor.TryGetValue(goodGroup.Key.FactorId, out var dealer) || !headerById.TryGetValue(goodGroup.Key.FactorId, out var header)) continue;
                var parts = (header.FactorDate ?? string.Empty).Split('/');
                int year = parts.Length > 0 && int.TryParse(parts[0], out int y) ? y : 0;
                int month = parts.Length > 1 && int.TryParse(parts[1], out int m) ? m : 0;
                // GoodsCode becomes a double, or 0 when it is not numeric.
                dt.Rows.Add(dealer.KolCode ?? 0, dealer.MoeenCode ?? 0, dealer.Taf1Code ?? 0, double.TryParse(goodGroup.Key.GoodsCode, out var g) ? g : 0, goodGroup.Sum(x => x.Tedad ?? 0), goodGroup.Where(x => x.Price != null).Select(x => x.Price!.Value).DefaultIfEmpty(0).Average(), year, month);
            }
            return dt;
        }

        /// <summary>
        /// Splits a comma list into ints, skipping blank and non-numeric entries. Null or blank
        /// input gives an empty list.
        /// </summary>
        private static List<int> ParseIntList(string csv) => string.IsNullOrWhiteSpace(csv) ? new List<int>() : csv.Split(',').Select(x => int.TryParse(x.Trim(), out int n) ? (int?)n : null).Where(x => x.HasValue).Select(x => x!.Value).ToList();
        /// <summary>
        /// Column order must match the values added in GetDealerFactorsAsync.
        /// </summary>
        private static DataTable CreateDealerFactorsTable() => new() { Columns = { { "FN", typeof(long) }, { "FD", typeof(string) }, { "HN", typeof(string) }, { "Total", typeof(decimal) }, { "Pure", typeof(decimal) }, { "K", typeof(int) }, { "M", typeof(int) }, { "T", typeof(int) }, { "DP", typeof(decimal) }, { "FName", typeof(string) }, { "SN", typeof(long) } } };
        /// <summary>
        /// Column order must match the values added in GetDealerGoodKardexAsync.
        /// </summary>
        private static DataTable CreateDealerGoodKardexTable() => new() { Columns = { { "K", typeof(int) }, { "M", typeof(int) }, { "T", typeof(int) }, { "GoodsCode", typeof(double) }, { "Tedad", typeof(decimal) }, { "Price", typeof(decimal) }, { "DY", typeof(int) }, { "DM", typeof(int) } } };

        /// <summary>
        /// Reads the rows of one invoice, by number and title code, in the current year. YearCode
        /// is converted directly, so a non-numeric year code throws a FormatException here instead
        /// of returning an empty list.
        /// </summary>
        public async Task<List<FactorRowView>> FetchRows(int fnum, int ftype)
        {
            var factorRows = new List<FactorRowView>();
            int yc = Convert.ToInt32(DbConnection.YearCode);
            // واکشی ردیف های فاکتور از دید تفضیلی پارسیان پلاس برای دیالوگ جزئیات پیش شماره
            var rows = await solrirexSoftDBContext.VwFactors
                .Where(x => x.YearCode == yc && x.FactorNum == fnum && x.TitleCode == ftype)
                .ToListAsync();
            foreach (var row in rows)
            {
                decimal count = row.Tedad ?? 0;
                decimal price = row.Price ?? 0;
                // Missing totals fall back: the gross to Count times Price, and the after-discount
                // amount to the gross. The discount value is then 0; for example, 3 at 100 gives
                // 300 with no discount.
                decimal rowGross = row.TotRowBeforDis ?? (count * price);
                decimal rowAfter = row.TotalRowAfterDis ?? rowGross;
                // RowTaxPercent gets the sum of the Tax, OtherTaxRate and Avarez columns, while
                // TaxRowValue adds the three tax amounts.
                decimal taxValue = (row.Tax ?? 0) + (row.OtherTaxRate ?? 0) + (row.Avarez ?? 0);
                factorRows.Add(new FactorRowView
                {
                    ProductCode = row.GoodsCode,
                    ProductName = row.GoodsName,
                    FactorNumber = Convert.ToInt32(row.FactorNum),
                    TitleCode = row.TitleCode,
                    Count = count,
                    Price = price,
                    RowComment = row.GoodsComment,
                    UnitName = row.UnitName,
                    RowDiscont = row.RowPercentDiscont,
                    TaxRowPercent = row.Tax ?? 0,
                    TaxRowValue = row.TaxGoods + row.OtherTax + row.AvarezTax,
                    RowBefore = rowGross,
                    RowDiscountValue = rowGross - rowAfter,
                    RowDiscountPercent = row.RowPercentDiscont,
                    RowAfter = rowAfter,
                    RowTaxPercent = taxValue,
                });
            }
            return factorRows;
        }

        // واکشی هدر حواله تجمیعی به شماره داده شده و فاکتورهای عضو آن.
        // شماره حواله برابر FactorNum فاکتور با TitleCode=200 است و فاکتورهای عضو با ستون HavaleFactorId
        // به FactorId حواله وصل می شوند. راننده حواله از tbl_DriverFactor واکشی می شود.
        public async Task<ResponseAcc<HavaleSnapshot>> FetchHavaleHeaderAsync(long havaleNum)
        {
            int yc = Convert.ToInt32(DbConnection.YearCode);
            var havale = await solrirexSoftDBContext.VwFactorLists.AsNoTracking().FirstOrDefaultAsync(x =>
                x.YearCode == yc &&
                x.TitleCode == HavaleTitleCode &&
                x.FactorNum == havaleNum);
            // A missing aggregated delivery returns code 5 with the error flag set.
            if (havale == null) return GenerateResponse<HavaleSnapshot>(null, 5, true, "حواله تجمیعی با این شماره در سال مالی جاری پیدا نشد");

            var snapshot = new HavaleSnapshot
            {
                HavaleKey = "plus:" + yc + ":" + havale.FactorNum,
                HavaleNo = havale.FactorNum,
                HavaleDate = havale.FactorDate ?? string.Empty,
                Comment = havale.FactorComment ?? string.Empty
            };

            // راننده ثبت شده در حواله از tbl_DriverFactor با FactorId سربرگ حواله واکشی می شود.
            // حساب راننده به صورت کد تفضیلی برگردانده می شود.
            try
            {
                // Only the first driver row of the header is read, and its account parts go
                // through the cache to become an account code. Only SQL error 229 is caught and
                // reported in the driver's ReadError; any other SQL error propagates.
                var driver = await solrirexSoftDBContext.TblDriverFactors.AsNoTracking()
                    .Where(x => x.FactorId == (long?)havale.FactorId)
                    .Select(x => new { x.Kol, x.Moeen, Taf1 = x.Taf1, Taf2 = x.Taf2, x.DriverName, x.DriverMobile, x.CarNumber, x.BarNumber, x.TakhliehAddress })
                    .FirstOrDefaultAsync();
                if (driver != null)
                {
                    snapshot.Driver = new HavaleDriver
                    {
                        AccCode = await FindHcodeAsync(driver.Kol, driver.Moeen, driver.Taf1, driver.Taf2),
                        Name = (driver.DriverName ?? string.Empty).Trim(),
                        Mobile = (driver.DriverMobile ?? string.Empty).Trim(),
                        CarNumber = (driver.CarNumber ?? string.Empty).Trim(),
                        BarNumber = (driver.BarNumber ?? string.Empty).Trim(),
                        UnloadAddress = (driver.TakhliehAddress ?? string.Empty).Trim()
                    };
                }
            }
            catch (Microsoft.Data.SqlClient.SqlException ex) when (ex.Number == 229)
            {
                // دسترسی خواندن جدول راننده حواله به کاربر نرم افزاری داده نشده است؛
                // خطای مطلع ساز برمی گردد تا کلاینت بتواند راهکار را نمایش دهد.
                snapshot.Driver = new HavaleDriver
                {
                    ReadError = "دسترسی خواندن جدول راننده حواله (tbl_DriverFactor) برای کاربر حسابداری داده نشده است؛ گرنت SELECT را از پارسیان پلاس بگیرید"
                };
            }

            // Members are the invoices whose HavaleFactorId points at this header, in FactorNum
            // order. Each one is mapped with MapHeadAsync, which runs its own queries per member.
            var members = await solrirexSoftDBContext.VwFactorLists.AsNoTracking()
                .Where(x => x.YearCode == yc && x.HavaleFactorId == (long?)havale.FactorId)
                .OrderBy(x => x.FactorNum)
                .ToListAsync();
            foreach (var member in members)
            {
                snapshot.Factors.Add(new HavaleFactor { Head = await MapHeadAsync(member) });
            }
            return GenerateResponse(snapshot, 0, false, "");
        }

        /// <summary>
        /// Returns current-year headers in a date range, ordered by date and then number. A null or
        /// empty titleCodes means all title codes. The bounds compare as strings in the FactorDate
        /// format.
        /// </summary>
        public async Task<List<FactorHeadView>> FetchHeadsAsync(string sDate, string eDate, int[] titleCodes)
        {
            int yc = Convert.ToInt32(DbConnection.YearCode);
            var factorHeadViews = new List<FactorHeadView>();

            var query = solrirexSoftDBContext.VwFactorLists.AsNoTracking().Where(x => x.YearCode == yc);
            if (titleCodes != null && titleCodes.Length > 0)
                query = query.Where(x => titleCodes.Contains(x.TitleCode));
            query = query.Where(x => string.Compare(x.FactorDate, sDate) >= 0 && string.Compare(x.FactorDate, eDate) <= 0);
            var results = await query.OrderBy(x => x.FactorDate).ThenBy(x => x.FactorNum).ToListAsync();

            // پیش واکشی همه حساب های لازم در یک پرس و جو تا حلقه هر فاکتور درگیر رفت و برگشت به دید حسابداری نشود.
            var kols = results.Where(x => x.HesabK > 0).Select(x => x.HesabK!.Value).Distinct().ToList();
            // Pre-loads the account codes for every Kol that appears in the results, so the
            // per-head account lookup is answered from the cache.
            if (kols.Count > 0)
            {
                var hRows = await solrirexSoftDBContext.VwHcodeTotals.AsNoTracking()
                    .Where(x => kols.Contains(x.Kol))
                    .Select(x => new { x.Kol, x.Moeen, x.FirstTafsili, x.SecondTafsili, x.Hcode })
                    .ToListAsync();
                // Keys already cached are kept. When the view has several rows for one key the
                // first one read wins, and Add never meets a duplicate.
                foreach (var h in hRows)
                    if (!_hcodeCache.ContainsKey((h.Kol, h.Moeen, h.FirstTafsili, h.SecondTafsili))) _hcodeCache.Add((h.Kol, h.Moeen, h.FirstTafsili, h.SecondTafsili), h.Hcode ?? string.Empty);
            }

            // Heads are still mapped one at a time, because MapHeadAsync queries document lines
            // and payment discounts for each invoice.
            foreach (var result in results)
            {
                FactorHeadView head = await MapHeadAsync(result);
                factorHeadViews.Add(head);
            }

            return factorHeadViews;
        }

        /// <summary>
        /// Returns one header by title code and number in the current year, or null when none
        /// exists.
        /// </summary>
        public async Task<FactorHeadView?> FetchHeadAsync(int titleCode, long factorNum)
        {
            int yc = Convert.ToInt32(DbConnection.YearCode);
            var result = await solrirexSoftDBContext.VwFactorLists.AsNoTracking().FirstOrDefaultAsync(x =>
                x.YearCode == yc &&
                x.TitleCode == titleCode &&
                x.FactorNum == factorNum);
            return result == null ? null : await MapHeadAsync(result);
        }

        // ساخت هدر نمایشی فاکتور از یک رکورد دید تفضیلی پارسیان پلاس
        private async Task<FactorHeadView> MapHeadAsync(BravoFen.AccountingEntitiy.SolrirexPlus.DAL.VwFactorList f)
        {
            // Tax is the sum of the three tax totals from the view, with missing values counted as
            // 0.
            decimal tax = (f.SumTax ?? 0) + (f.SumOtherTax ?? 0) + (f.SumAvarezTax ?? 0);
            decimal gross = f.SumBefDis ?? 0;
            decimal rowDiscount = f.SumDisRow ?? 0;
            decimal totalDiscount = FactorMoney.TotalDiscountPlus(f.TotalDiscont, rowDiscount);
            // تخفیف تسویه از جمع تخفیف دریافت/پرداخت های ثبت شده برای همین فاکتور به دست می آید.
            (decimal? documentAmount, decimal documentCredit) = await FetchDocumentAmountAsync(f);
            // Sums Discont over this invoice's payment headers in the same year, giving 0 when
            // there are none.
            decimal settlementDiscount = await solrirexSoftDBContext.TblPaymentHeaders.AsNoTracking()
                .Where(p => p.YearCode == f.YearCode && p.FactorId == (long?)f.FactorId)
                .SumAsync(p => (decimal?)p.Discont) ?? 0;
            // Formula net is gross minus total discount plus tax; for example, 1000 - 100 + 90
            // gives 990. Total uses it only when no document amount was found.
            decimal formulaNet = gross - totalDiscount + tax;
            // PaidAtInvoice uses the cash, POS and check sums from the view when they add up to
            // more than 0, and otherwise the document's credit on the header account. FactorNumber
            // and DocumentNumber are converted to int, so values beyond int range throw.
            return new FactorHeadView
            {
                AccountCode = await FindHcodeAsync(f.HesabK, f.HesabM, f.HesabT1, f.HesabT2),
                AccountName = f.HesabName,
                TitleCode = f.TitleCode,
                FactorNumber = Convert.ToInt32(f.FactorNum),
                FactorDate = f.FactorDate,
                DocumentNumber = Convert.ToInt32(f.SanadNum ?? 0),
                FactorComment = f.FactorComment,
                FactorDiscount = totalDiscount,
                TaxValue = tax,
                Gross = gross,
                RowDiscount = rowDiscount,
                TotalDiscount = totalDiscount,
                PaidAtInvoice = (f.SumCash ?? 0) + (f.SumPos ?? 0) + (f.SumCheck ?? 0) > 0 ? (f.SumCash ?? 0) + (f.SumPos ?? 0) + (f.SumCheck ?? 0) : documentCredit,
                SettlementDiscount = settlementDiscount,
                DocumentAmount = documentAmount ?? 0,
                HasDocument = documentAmount.HasValue,
                Total = documentAmount ?? formulaNet
            };
        }

        // واکشی جمع سند ثبت شده فاکتور به صورت بدهکاری و بستانکاری برابر حساب هدر
        private async Task<(decimal? Amount, decimal Credit)> FetchDocumentAmountAsync(BravoFen.AccountingEntitiy.SolrirexPlus.DAL.VwFactorList f)
        {
            // A missing document id or header Kol returns (null, 0), which MapHeadAsync shows as
            // HasDocument false.
            if ((f.SanadId ?? 0) <= 0 || (f.HesabK ?? 0) <= 0) return (null, 0);
            // Lines must match the document and the header's exact four-part account, with null
            // account parts matched as 0.
            var lines = solrirexSoftDBContext.TblDocumentDetails.AsNoTracking().Where(d =>
                d.YearCode == f.YearCode &&
                d.SanadId == f.SanadId &&
                d.Kol == f.HesabK &&
                d.Moeen == (f.HesabM ?? 0) &&
                d.FirstTaf == (f.HesabT1 ?? 0) &&
                d.SecondTaf == (f.HesabT2 ?? 0));
            // With no matching line the result is (null, 0), not a zero amount. Otherwise debit
            // and credit are summed in two more queries over the same filter.
            if (!await lines.AnyAsync()) return (null, 0);
            decimal bed = await lines.SumAsync(d => d.Bed);
            // بستانکاری سند برابر پرداخت ثبت شده از مشتری در زمان فاکتور
            decimal credit = await lines.SumAsync(d => d.Bes);
            return (bed, credit);
        }

        // واکشی کد حسابداری تفضیلی (مثل 10102-1-10040) با کلید چهارگانه
        private async Task<string> FindHcodeAsync(int? kol, int? moeen, long? taf1, long? taf2)
        {
            // A null or non-positive Kol gives an empty code and is not cached.
            if (kol == null || kol <= 0) return string.Empty;
            var key = ((int)kol, moeen ?? 0, taf1 ?? 0, taf2 ?? 0);
            // Cached keys are answered without a query, including keys cached as empty strings.
            if (_hcodeCache.TryGetValue(key, out string? cached)) return cached;
            string value = await solrirexSoftDBContext.VwHcodeTotals.AsNoTracking()
                .Where(x => x.Kol == key.Item1 && x.Moeen == key.Item2 && x.FirstTafsili == key.Item3 && x.SecondTafsili == key.Item4)
                .Select(x => x.Hcode)
                .FirstOrDefaultAsync() ?? string.Empty;
            // A key with no row is stored as an empty string, so this instance does not query it
            // again.
            _hcodeCache[key] = value;
            return value;
        }

        /// <summary>
        /// Null, empty or non-numeric text gives 0, which callers treat as a missing value.
        /// </summary>
        private static int ParseInt(string? value) => int.TryParse(value, out int n) ? n : 0;
    }
}
