/*
 * Records a receipt or payment against a customer account and posts the matching balanced
 * accounting document, all through one database context. SavePaymentAsync opens a transaction,
 * validates the input, then writes a payment header, cash and bank detail rows and check rows. It
 * saves them and reads them back to build the document header and its debit/credit articles.
 * SaveFactorReceiptsAsync splits a list of invoice receipts by direction and account, and calls
 * SavePaymentAsync once per group. Each of those calls commits on its own. Account codes resolve
 * to their parts through a database view, with a string-parsing fallback. Identifiers come from
 * SQL Server sequences, which run inside the current transaction.
 */
using System.Data;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Domains.Factors;
using BravoFen.Model;
using CyviTec.Tools;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace BravoFen.AccountingEntitiy.SolrirexPlus;

/// <summary>
/// ثبت دریافت یا پرداخت پارسیان پلاس روی SolrirexSoftDBContext.
/// </summary>
public class SolrirexPlusPayment : BaseEntity
{
    /// <summary>
    /// PayKind codes stored on the payment header. Only these two pass validation, and PayKindPay
    /// selects the pay-side document layout.
    /// </summary>
    public const short PayKindReceive = 1;
    public const short PayKindPay = 2;

    /// <summary>
    /// CashKind codes written to each payment detail row to mark it as a cash-box row or a bank
    /// row.
    /// </summary>
    public const short CashKindCash = 1;
    public const short CashKindBank = 2;

    /// <summary>
    /// Every new check row is written with this status, whatever its direction.
    /// </summary>
    public const int CheckStatusReceived = 1;

    /// <summary>
    /// CheckKind follows the payment direction: receive-side checks get 1 and pay-side checks get
    /// 2.
    /// </summary>
    public const int CheckKindReceiveCheck = 1;
    public const int CheckKindPayCheck = 2;

    public SolrirexPlusPayment()
    {
    }

    /// <summary>
    /// Fluent factory that wraps the connection constructor, so a call can be chained straight into
    /// SavePaymentAsync.
    /// </summary>
    public static SolrirexPlusPayment With(ConnectionStringModel dbConnection)
    {
        return new SolrirexPlusPayment(dbConnection);
    }

    public SolrirexPlusPayment(ConnectionStringModel dbConnection)
    {
        SetDbConnection(dbConnection);
    }

    /// <summary>
    /// Sets the context directly and skips SetDbConnection. A caller can pass a context whose
    /// transaction it already holds, then call SavePaymentWithinTransactionAsync, which opens no
    /// transaction of its own.
    /// </summary>
    internal static SolrirexPlusPayment ForContext(SolrirexSoftDBContext context, ConnectionStringModel dbConnection)
    {
        return new SolrirexPlusPayment
        {
            solrirexSoftDBContext = context,
            DbConnection = dbConnection
        };
    }

    /// <summary>
    /// ثبت دریافت/پرداخت + سند حسابداری — با solrirexSoftDBContext
    /// </summary>
    public async Task<ResponseAcc<SolrirexPlusPaymentResult>> SavePaymentAsync(SolrirexPlusPaymentInput input)
    {
        // The fiscal year comes from the connection model as text. A missing, non-numeric, zero or
        // negative value stops the call before any database work.
        if (!int.TryParse(DbConnection?.YearCode, out var yearCode) || yearCode <= 0)
        {
            return GenerateResponse<SolrirexPlusPaymentResult>(null, 0, true, "سال مالی مشخص نیست");
        }

        try
        {
            // Header rows, details, checks, sequence reads and the document all run in this one
            // transaction, so a failure anywhere leaves nothing behind. Sequence numbers already
            // drawn are not given back on rollback, so PayId and SanadId can have gaps.
            await using var transaction = await solrirexSoftDBContext.Database.BeginTransactionAsync();

            try
            {
                var result = await SavePaymentWithinTransactionAsync(input, yearCode);
                // A validation failure comes back as an error response, not an exception. It still
                // rolls back, although nothing has been written at that point.
                if (result.HasError)
                {
                    await transaction.RollbackAsync();
                    return result;
                }

                await transaction.CommitAsync();
                return result;
            }
            catch
            {
                // Rolls back and rethrows so the outer catch logs the exception. Thrown messages
                // such as an invalid check account reach only the log; the caller gets the generic
                // failure text.
                await transaction.RollbackAsync();
                throw;
            }
        }
        catch (Exception ex)
        {
            LogUtils.WriteException(ex.Message, nameof(SolrirexPlusPayment) + ".SavePaymentAsync",
                "BravoFen");
            return GenerateResponse<SolrirexPlusPaymentResult>(null, 0, true, "خطا در ثبت دریافت/پرداخت در پارسیان پلاس");
        }
    }

    /// <summary>
    /// Validates the input, then executes the payment. It assumes the caller already owns an open
    /// transaction on the context, and it never commits or rolls back itself.
    /// </summary>
    internal async Task<ResponseAcc<SolrirexPlusPaymentResult>> SavePaymentWithinTransactionAsync(
        SolrirexPlusPaymentInput input, int yearCode)
    {
        var validationError = await ValidateInputAsync(input);
        if (validationError != null)
        {
            return GenerateResponse<SolrirexPlusPaymentResult>(null, 0, true, validationError);
        }

        var result = await ExecutePaymentAsync(input, yearCode);
        return GenerateResponse(result, 0, false, "");
    }

    /// <summary>
    /// Returns the first failing rule's message, or null when the input is usable. Any rule that
    /// needs an account resolves the code against the database first.
    /// </summary>
    private async Task<string?> ValidateInputAsync(SolrirexPlusPaymentInput? input)
    {
        if (input == null)
        {
            return "اطلاعات دریافت/پرداخت نامعتبر است";
        }

        if (input.PayKind != PayKindReceive && input.PayKind != PayKindPay)
        {
            return "نوع رسید نامعتبر است";
        }

        // An account counts as valid when it resolves to a Kol above zero. That covers empty
        // codes, the all-zero placeholders, and codes that match no view row and parse to a zero
        // first part.
        if ((await ResolveAccountPartsAsync(input.AccountCode)).Kol <= 0)
        {
            return "حساب طرف رسید نامعتبر است";
        }

        // At least one of cash, bank, discount or a non-empty check list is required. A
        // discount-only input passes and produces a header with a document but no detail rows.
        if (input.CashAmount <= 0 && input.BankAmount <= 0 && input.Discount <= 0 &&
            (input.Checks == null || input.Checks.Count == 0))
        {
            return "مبلغ یا چکی برای ثبت وجود ندارد";
        }

        // The cash and bank accounts are checked only when their amount is positive, so an unused
        // account code may be blank.
        if (input.CashAmount > 0 && (await ResolveAccountPartsAsync(input.CashAccountCode)).Kol <= 0)
        {
            return "حساب صندوق نامعتبر است";
        }

        if (input.BankAmount > 0 && (await ResolveAccountPartsAsync(input.BankAccountCode)).Kol <= 0)
        {
            return "حساب بانک نامعتبر است";
        }

        return null;
    }

    /// <summary>
    /// Writes the header, details and checks, saves them, and then builds the document from what
    /// was saved.
    /// </summary>
    private async Task<SolrirexPlusPaymentResult> ExecutePaymentAsync(SolrirexPlusPaymentInput input, int yearCode)
    {
        var headerAccount = await ResolveAccountPartsAsync(input.AccountCode);
        // PayId is drawn from the sequence before insert, so the details, checks and document can
        // all reference it before anything is saved.
        var payId = await GetNextSequenceValueAsync("seq_PaymentID");

        var nowShamsi = DateUtils.GetShamsiDate(DateTime.Now);
        var nowTime = DateTime.Now.ToString("HH:mm:ss");
        // A blank PayDate falls back to today's Shamsi date. A longer value keeps its first 10
        // characters, so a date followed by a time keeps only the yyyy/mm/dd part.
        var payDate = string.IsNullOrWhiteSpace(input.PayDate)
            ? nowShamsi
            : input.PayDate.Trim();

        if (payDate.Length > 10)
        {
            payDate = payDate[..10];
        }

        var header = new TblPaymentHeader
        {
            PayId = payId,
            YearCode = yearCode,
            PayKind = input.PayKind,
            FactorId = input.FactorId,
            CostCode = input.CostCode,
            PayDate = payDate,
            Discont = Math.Round(input.Discount),
            SanadComment = TruncateComment(input.SanadComment),
            Kol = headerAccount.Kol,
            Moeen = headerAccount.Moeen,
            Taf1 = headerAccount.T1,
            Taf2 = headerAccount.T2,
            UserIdReg = input.UserId,
            DateTimeReg = nowShamsi,
            TimeReg = nowTime
        };

        await solrirexSoftDBContext.TblPaymentHeaders.AddAsync(header);

        var details = await BuildPaymentDetailsAsync(payId, yearCode, input);
        if (details.Count > 0)
        {
            await solrirexSoftDBContext.TblPaymentDetails.AddRangeAsync(details);
        }

        var checks = await BuildChecksAsync(payId, yearCode, headerAccount, input);
        if (checks.Count > 0)
        {
            await solrirexSoftDBContext.TblChecks.AddRangeAsync(checks);
        }

        // This first save is required. SaveDocumentByPaymentAsync reads the header, details and
        // checks back with no-tracking queries against the database, and without it the header
        // lookup fails with "not found".
        await solrirexSoftDBContext.SaveChangesAsync();

        var sanadNum = await SaveDocumentByPaymentAsync(payId);
        // The second save persists the document header and articles added during document
        // building.
        await solrirexSoftDBContext.SaveChangesAsync();

        return new SolrirexPlusPaymentResult
        {
            PayId = payId,
            SanadNum = sanadNum
        };
    }

    /// <summary>
    /// Produces at most two rows, one for cash and one for bank, each only when its amount is
    /// positive. A missing comment gets a direction-specific default text.
    /// </summary>
    private async Task<List<TblPaymentDetail>> BuildPaymentDetailsAsync(long payId, int yearCode,
        SolrirexPlusPaymentInput input)
    {
        var rows = new List<TblPaymentDetail>();
        var isReceive = input.PayKind == PayKindReceive;

        if (input.CashAmount > 0)
        {
            var cashAccount = await ResolveAccountPartsAsync(input.CashAccountCode);
            rows.Add(CreatePaymentDetail(payId, yearCode, cashAccount, input.CashAmount, CashKindCash, 0,
                input.CashComment ?? (isReceive ? "دریافت نقدی" : "پرداخت نقدی")));
        }

        if (input.BankAmount > 0)
        {
            var bankAccount = await ResolveAccountPartsAsync(input.BankAccountCode);
            // The transfer fee applies only to pay-side bank rows. On receive-side rows it is
            // forced to zero, so no fee article is ever posted there.
            var karmozd = !isReceive && input.Karmozd > 0 ? Math.Round(input.Karmozd) : 0m;
            rows.Add(CreatePaymentDetail(payId, yearCode, bankAccount, input.BankAmount, CashKindBank, karmozd,
                input.BankComment ?? (isReceive ? "دریافت بانک/کارتخوان" : "پرداخت بانک/کارتخوان")));
        }

        return rows;
    }

    /// <summary>
    /// Amounts are rounded here. A positive CashAmount of 0.4 passes validation but is stored as 0,
    /// and AddArticle later drops its zero-valued articles.
    /// </summary>
    private static TblPaymentDetail CreatePaymentDetail(long payId, int yearCode,
        (int Kol, int Moeen, long T1, long T2) account, decimal amount,
        short cashKind, decimal karmozd, string comment)
    {
        return new TblPaymentDetail
        {
            PayId = payId,
            YearCode = yearCode,
            CashKol = account.Kol,
            CashMoeen = account.Moeen,
            CashTaf1 = account.T1,
            CashTaf2 = account.T2,
            CashMoney = Math.Round(amount),
            CashKind = cashKind,
            KarMozd = karmozd,
            Comment = TruncateComment(comment)
        };
    }

    /// <summary>
    /// Builds one check row per input check with a positive amount, numbering CheckRow
    /// consecutively from the year's current maximum. Each check gets its own sequence GUID, which
    /// later links its document articles back to it.
    /// </summary>
    private async Task<List<TblCheck>> BuildChecksAsync(long payId, int yearCode,
        (int Kol, int Moeen, long T1, long T2) headerAccount, SolrirexPlusPaymentInput input)
    {
        var result = new List<TblCheck>();

        if (input.Checks == null || input.Checks.Count == 0)
        {
            return result;
        }

        // The maximum is read once, and rows are then numbered in memory. If the year's highest
        // CheckRow is 7, three checks get 8, 9 and 10.
        var nextRow = await GetNextCheckRowAsync(yearCode);
        var isReceive = input.PayKind == PayKindReceive;

        foreach (var checkInput in input.Checks)
        {
            // Zero or negative checks are skipped silently. Validation counts only the list
            // length, so a list holding only such checks yields a payment with no check rows.
            if (checkInput.Money <= 0)
            {
                continue;
            }

            // Unlike the cash and bank accounts, the counter account of a check is first checked
            // here. A bad one throws, which rolls back the whole payment.
            var taraf = await ResolveAccountPartsAsync(checkInput.TarafAccountCode);
            if (taraf.Kol <= 0)
            {
                throw new InvalidOperationException("حساب طرف چک (TCode) نامعتبر است");
            }

            int? bankK = null;
            int? bankM = null;
            long? bankTaf1 = null;
            long? bankTaf2 = null;
            int checkKind;

            // Receive-side checks store zeros for the bank account. Pay-side checks leave it null
            // unless a bank code is given, and that code must then resolve to a positive Kol.
            if (isReceive)
            {
                checkKind = CheckKindReceiveCheck;
                bankK = 0;
                bankM = 0;
                bankTaf1 = 0;
                bankTaf2 = 0;
            }
            else
            {
                checkKind = CheckKindPayCheck;
                if (!string.IsNullOrWhiteSpace(checkInput.BankAccountCode))
                {
                    var bank = await ResolveAccountPartsAsync(checkInput.BankAccountCode);
                    if (bank.Kol <= 0)
                    {
                        throw new InvalidOperationException("کد بانک چک (BCode) نامعتبر است");
                    }

                    bankK = bank.Kol;
                    bankM = bank.Moeen;
                    bankTaf1 = bank.T1;
                    bankTaf2 = bank.T2;
                }
            }

            var checkGuid = await GetNextSequenceValueAsync("seq_CheckGUID");

            result.Add(new TblCheck
            {
                CheckGuid = checkGuid,
                PayId = payId,
                YearCode = yearCode,
                CheckRow = nextRow++,
                CheckNumber = checkInput.CheckNumber ?? string.Empty,
                SayadNumber = checkInput.SayadNumber ?? string.Empty,
                CheckKind = checkKind,
                CheckStatus = CheckStatusReceived,
                CheckMoney = Math.Round(checkInput.Money),
                SarResidDate = NormalizeDate(checkInput.SarResidDate),
                SodorDate = NormalizeDate(checkInput.SodorDate),
                AccountNumber = checkInput.AccountNumber ?? string.Empty,
                BankName = checkInput.BankName ?? string.Empty,
                BankK = bankK,
                BankM = bankM,
                BankTaf1 = bankTaf1,
                BankTaf2 = bankTaf2,
                AccountK = headerAccount.Kol,
                AccountM = headerAccount.Moeen,
                AccountTaf1 = headerAccount.T1,
                AccountTaf2 = headerAccount.T2,
                TarafHesabK = taraf.Kol,
                TarafHesabM = taraf.Moeen,
                TarafHesabTaf1 = taraf.T1,
                TarafHesabTaf2 = taraf.T2,
                Comment = TruncateComment(checkInput.Comment),
                Active = true
            });
        }

        return result;
    }

    /// <summary>
    /// بعد از ثبت رسید، همیشه سند حسابداری در tbl_DocumentHeader / tbl_DocumentDetail ایجاد می‌شود.
    /// </summary>
    private async Task<long> SaveDocumentByPaymentAsync(long payId)
    {
        var header = await solrirexSoftDBContext.TblPaymentHeaders.AsNoTracking()
            .FirstOrDefaultAsync(x => x.PayId == payId);

        if (header == null)
        {
            throw new InvalidOperationException("هدر دریافت/پرداخت پیدا نشد");
        }

        if (await solrirexSoftDBContext.TblDocumentHeaders.AnyAsync(x => x.PayId == payId))
        {
            throw new InvalidOperationException("سند این رسید از قبل وجود دارد");
        }

        var sanadNum = header.PayKind == PayKindPay
            ? await SavePayDocumentAsync(header, payId)
            : await SaveReceiveDocumentAsync(header, payId);

        return sanadNum;
    }

    /// <summary>
    /// Receive-side document. Every source of money is debited and the customer is credited, so the
    /// document balances. Cash 1000 plus discount 50 gives cash Bed 1000, customer Bes 1000, sale
    /// discount Bed 50, customer Bes 50.
    /// </summary>
    private async Task<long> SaveReceiveDocumentAsync(TblPaymentHeader header, long payId)
    {
        var customerAcc = new AccountParts(header.Kol, header.Moeen, header.Taf1, header.Taf2);
        var costCode = header.CostCode ?? 0;
        var factorComment = await BuildFactorCommentSuffixAsync(header.FactorId, header.YearCode);
        // The document number comes from the factor document service for this year, while SanadId
        // comes from a sequence. These are two separate identifiers.
        var sanadNum = await SolrirexPlusFactorDocumentService.GetNewSanadNumAsync(solrirexSoftDBContext, header.YearCode);
        var sanadId = await GetNextSequenceValueAsync("seq_DocumentID");

        await solrirexSoftDBContext.TblDocumentHeaders.AddAsync(
            CreateDocumentHeader(header, payId, sanadId, sanadNum));

        var articles = new List<TblDocumentDetail>();

        // Looked up even when there is no discount, so a missing SaleDiscont setting fails every
        // receive-side payment.
        var discountAcc = await GetSystemHesabAsync("SaleDiscont");

        // Detail rows are read back from the database, so the rounded amounts saved earlier are
        // the ones posted.
        var paymentDetails = await solrirexSoftDBContext.TblPaymentDetails.AsNoTracking()
            .Where(x => x.PayId == payId).ToListAsync();

        foreach (var cashRow in paymentDetails)
        {
            var cashAcc = new AccountParts(cashRow.CashKol, cashRow.CashMoeen, cashRow.CashTaf1, cashRow.CashTaf2);
            var comment = (cashRow.Comment ?? string.Empty) + factorComment;

            AddArticle(articles, header.YearCode, sanadId, cashAcc, costCode,
                comment, cashRow.CashMoney, 0, true);
            AddArticle(articles, header.YearCode, sanadId, customerAcc, costCode,
                comment, 0, cashRow.CashMoney, true);
        }

        // Checks are read from the check view, not the table. The view also supplies HesabName for
        // the article comment.
        var checks = await solrirexSoftDBContext.VwChecks.AsNoTracking()
            .Where(x => x.PayId == payId).ToListAsync();

        foreach (var check in checks)
        {
            var tarafAcc = new AccountParts(check.TarafHesabK, check.TarafHesabM, check.TarafHesabTaf1,
                check.TarafHesabTaf2);

            var checkComment = "دریافت چک به شماره " + check.CheckNumber + " سررسید " + check.SarResidDate + " "
                               + (check.HesabName ?? string.Empty) + " "
                               + (check.Comment ?? string.Empty) + factorComment;

            // Both articles of a check carry its CheckGuid, tying the debit and credit to that
            // check row.
            AddArticle(articles, header.YearCode, sanadId, tarafAcc, costCode,
                checkComment, check.CheckMoney, 0, true, check.CheckGuid);
            AddArticle(articles, header.YearCode, sanadId, customerAcc, costCode,
                checkComment, 0, check.CheckMoney, true, check.CheckGuid);
        }

        var discount = header.Discont ?? 0;
        if (discount > 0)
        {
            var discountComment = "بابت تخفیف رسید شماره " + payId + factorComment;

            AddArticle(articles, header.YearCode, sanadId, discountAcc, costCode,
                discountComment, discount, 0, true);
            AddArticle(articles, header.YearCode, sanadId, customerAcc, costCode,
                discountComment, 0, discount, true);
        }

        if (articles.Count > 0)
        {
            await solrirexSoftDBContext.TblDocumentDetails.AddRangeAsync(articles);
        }

        return sanadNum;
    }

    /// <summary>
    /// Pay-side document, the mirror of the receive side: the customer is debited and each money
    /// source is credited. A bank row's fee adds its own pair, fee account debit and the same bank
    /// account credit, so bank 500 with fee 10 gives four articles.
    /// </summary>
    private async Task<long> SavePayDocumentAsync(TblPaymentHeader header, long payId)
    {
        var customerAcc = new AccountParts(header.Kol, header.Moeen, header.Taf1, header.Taf2);
        var costCode = header.CostCode ?? 0;
        var factorComment = await BuildFactorCommentSuffixAsync(header.FactorId, header.YearCode);
        var sanadNum = await SolrirexPlusFactorDocumentService.GetNewSanadNumAsync(solrirexSoftDBContext, header.YearCode);
        var sanadId = await GetNextSequenceValueAsync("seq_DocumentID");

        await solrirexSoftDBContext.TblDocumentHeaders.AddAsync(
            CreateDocumentHeader(header, payId, sanadId, sanadNum));

        var articles = new List<TblDocumentDetail>();

        // Both settings are required on every pay-side payment, even one with no discount or fee;
        // a missing one throws.
        var discountAcc = await GetSystemHesabAsync("BuyDiscont");
        var karmozdAcc = await GetSystemHesabAsync("Karmozd");

        var paymentDetails = await solrirexSoftDBContext.TblPaymentDetails.AsNoTracking()
            .Where(x => x.PayId == payId).ToListAsync();

        foreach (var cashRow in paymentDetails)
        {
            var cashAcc = new AccountParts(cashRow.CashKol, cashRow.CashMoeen, cashRow.CashTaf1, cashRow.CashTaf2);
            var comment = (cashRow.Comment ?? string.Empty) + factorComment;
            var amount = cashRow.CashMoney;
            var karmozd = cashRow.KarMozd ?? 0;

            AddArticle(articles, header.YearCode, sanadId, customerAcc, costCode,
                comment, amount, 0, true);
            AddArticle(articles, header.YearCode, sanadId, cashAcc, costCode,
                comment, 0, amount, true);

            if (karmozd > 0)
            {
                var kComment = "هزینه کارمزد انتقال وجه" + factorComment;

                AddArticle(articles, header.YearCode, sanadId, karmozdAcc, costCode,
                    kComment, karmozd, 0, true);
                AddArticle(articles, header.YearCode, sanadId, cashAcc, costCode,
                    kComment, 0, karmozd, true);
            }
        }

        var checks = await solrirexSoftDBContext.VwChecks.AsNoTracking()
            .Where(x => x.PayId == payId).ToListAsync();

        foreach (var check in checks)
        {
            var tarafAcc = new AccountParts(check.TarafHesabK, check.TarafHesabM, check.TarafHesabTaf1,
                check.TarafHesabTaf2);

            var checkComment = "پرداخت چک به شماره " + check.CheckNumber + " سررسید " + check.SarResidDate + " "
                               + (check.HesabName ?? string.Empty) + " "
                               + (check.Comment ?? string.Empty) + factorComment;

            AddArticle(articles, header.YearCode, sanadId, customerAcc, costCode,
                checkComment, check.CheckMoney, 0, true, check.CheckGuid);
            AddArticle(articles, header.YearCode, sanadId, tarafAcc, costCode,
                checkComment, 0, check.CheckMoney, true, check.CheckGuid);
        }

        var discount = header.Discont ?? 0;
        if (discount > 0)
        {
            var discountComment = "بابت تخفیف رسید شماره " + payId + factorComment;

            AddArticle(articles, header.YearCode, sanadId, customerAcc, costCode,
                discountComment, discount, 0, true);
            AddArticle(articles, header.YearCode, sanadId, discountAcc, costCode,
                discountComment, 0, discount, true);
        }

        if (articles.Count > 0)
        {
            await solrirexSoftDBContext.TblDocumentDetails.AddRangeAsync(articles);
        }

        return sanadNum;
    }

    /// <summary>
    /// Copies date, comment and registration stamp from the payment header, so the document shares
    /// the payment's date and user. It is marked balanced and not editable, and carries PayId,
    /// which the duplicate-document check looks up.
    /// </summary>
    private static TblDocumentHeader CreateDocumentHeader(TblPaymentHeader header, long payId, long sanadId,
        long sanadNum)
    {
        return new TblDocumentHeader
        {
            SanadId = sanadId,
            YearCode = header.YearCode,
            SanadNum = sanadNum,
            SanadDate = header.PayDate,
            SanadComment = TruncateComment(header.SanadComment),
            SanadKind = 3,
            SanadTaraz = true,
            Editable = false,
            PayId = payId,
            UserIdReg = header.UserIdReg,
            DateTimeReg = header.DateTimeReg,
            TimeReg = header.TimeReg
        };
    }

    /// <summary>
    /// Returns a suffix appended to every article comment. It is empty when there is no positive
    /// factor id or no matching factor in that year, otherwise a space-led phrase with the factor's
    /// name (or a default word) and its number.
    /// </summary>
    private async Task<string> BuildFactorCommentSuffixAsync(long? factorId, int yearCode)
    {
        if (!factorId.HasValue || factorId.Value <= 0)
        {
            return string.Empty;
        }

        var factor = await solrirexSoftDBContext.VwFactorLists.AsNoTracking()
            .FirstOrDefaultAsync(x => x.FactorId == factorId && x.YearCode == yearCode);

        if (factor == null)
        {
            return string.Empty;
        }

        return " بابت " + (factor.FactorName ?? "فاکتور") + " " + factor.FactorNum;
    }

    /// <summary>
    /// اجزای حساب از vw_HcodeTotal؛ در نبود آن از تجزیهٔ خود کد حساب
    /// </summary>
    private async Task<(int Kol, int Moeen, long T1, long T2)> ResolveAccountPartsAsync(string? hcode)
    {
        if (string.IsNullOrWhiteSpace(hcode) || hcode == "0-0-0" || hcode == "0-0-0-0")
        {
            return (0, 0, 0, 0);
        }

        var hcodeTotal = await solrirexSoftDBContext.VwHcodeTotals.AsNoTracking()
            .FirstOrDefaultAsync(x => x.Hcode == hcode);

        if (hcodeTotal != null)
        {
            return (hcodeTotal.Kol, hcodeTotal.Moeen, hcodeTotal.FirstTafsili,
                hcodeTotal.SecondTafsili);
        }

        return ResolvePlusHcodeParts(hcode);
    }

    private static (int Kol, int Moeen, long T1, long T2) ResolveAccountParts(string? hcode)
    {
        return ResolvePlusHcodeParts(hcode);
    }

    /// <summary>
    /// Four or more dash-separated parts are read in order: "10-20-30-40" gives Kol 10, Moeen 20,
    /// T1 30, T2 40, and any extra parts are ignored. Exactly three parts are read from the end:
    /// "1-2-3" gives Kol 3, Moeen 2, T1 1, T2 0. Fewer than three give zeros, and any part that is
    /// not an integer becomes 0.
    /// </summary>
    private static (int Kol, int Moeen, long T1, long T2) ResolvePlusHcodeParts(string? hcode)
    {
        if (string.IsNullOrWhiteSpace(hcode))
        {
            return (0, 0, 0, 0);
        }

        var parts = hcode.Split('-');

        if (parts.Length >= 4)
        {
            return (
                ParseInt(parts[0]), ParseInt(parts[1]),
                ParseInt(parts[2]), ParseInt(parts[3]));
        }

        if (parts.Length >= 3)
        {
            return (
                ParseInt(parts[parts.Length - 1]), ParseInt(parts[parts.Length - 2]),
                ParseInt(parts[parts.Length - 3]), 0);
        }

        return (0, 0, 0, 0);
    }

    /// <summary>
    /// Reads a system account by its kind code from the settings table. Missing parts default to 0,
    /// but a missing row throws and aborts the payment.
    /// </summary>
    private async Task<AccountParts> GetSystemHesabAsync(string kindCode)
    {
        var setting = await solrirexSoftDBContext.TblAccSettings.AsNoTracking()
            .FirstOrDefaultAsync(x => x.KindCode == kindCode);

        if (setting == null)
        {
            throw new InvalidOperationException($"حساب سیستمی «{kindCode}» در tbl_AccSetting پیدا نشد");
        }

        return new AccountParts(
            setting.KolCode ?? 0,
            setting.MoeenCode ?? 0,
            setting.FirstTafasiliCode ?? 0,
            setting.SecondTafsiliCode ?? 0);
    }

    /// <summary>
    /// A year with no checks yet starts numbering at 1. The value is read inside the transaction
    /// but without a lock.
    /// </summary>
    private async Task<long> GetNextCheckRowAsync(int yearCode)
    {
        var max = await solrirexSoftDBContext.TblChecks
            .Where(x => x.YearCode == yearCode)
            .MaxAsync(x => (long?)x.CheckRow);

        return (max ?? 0) + 1;
    }

    /// <summary>
    /// Reads the next value of a named SQL Server sequence through the context's own connection.
    /// The name is bracketed into the SQL text, so it must come from code and never from input.
    /// </summary>
    private async Task<long> GetNextSequenceValueAsync(string sequenceName)
    {
        var connection = solrirexSoftDBContext.Database.GetDbConnection();

        if (connection.State != ConnectionState.Open)
        {
            await connection.OpenAsync();
        }

        using var command = connection.CreateCommand();
        command.CommandText = $"SELECT NEXT VALUE FOR [{sequenceName}]";
        // The command must join the open EF transaction. SQL Server rejects a command on a
        // connection with a pending local transaction unless its Transaction is set. Outside a
        // transaction this is null and the command runs on its own.
        command.Transaction = solrirexSoftDBContext.Database.CurrentTransaction?.GetDbTransaction();

        var result = await command.ExecuteScalarAsync();
        return Convert.ToInt64(result);
    }

    /// <summary>
    /// Adds one document line with a debit or a credit. A line whose two amounts sum to zero is
    /// dropped, which skips zero-rounded rows and empty fee or discount pairs.
    /// </summary>
    private static void AddArticle(List<TblDocumentDetail> articles, int yearCode, long sanadId,
        AccountParts account, int costCode, string comment, decimal bed, decimal bes, bool rizGardesh,
        long? checkGuid = null)
    {
        if (bed + bes == 0)
        {
            return;
        }

        articles.Add(new TblDocumentDetail
        {
            YearCode = yearCode,
            SanadId = sanadId,
            Kol = account.Kol,
            Moeen = account.Moeen,
            FirstTaf = account.T1,
            SecondTaf = account.T2,
            CostCode = costCode,
            Comment = TruncateComment(comment),
            Bed = bed,
            Bes = bes,
            RizGardesh = rizGardesh,
            CheckGuid = checkGuid
        });
    }

    /// <summary>
    /// Turns null into empty, normalizes Persian digits, trims, and cuts to at most 255 characters
    /// so the value fits the comment columns.
    /// </summary>
    private static string TruncateComment(string? comment)
    {
        var value = StringUtils
            .NormalizePersianNumber(comment ?? string.Empty).Trim();

        return value.Length <= 255 ? value : value[..255];
    }

    /// <summary>
    /// Blank check dates default to today's Shamsi date; other values keep at most their first 10
    /// characters after trimming.
    /// </summary>
    private static string NormalizeDate(string? value)
    {
        var date = (value ?? string.Empty).Trim();

        if (string.IsNullOrWhiteSpace(date))
        {
            return DateUtils.GetShamsiDate(DateTime.Now);
        }

        return date.Length <= 10 ? date : date[..10];
    }

    /// <summary>
    /// ثبت وجوه یک فاکتور به‌صورت دسته‌ای: یک رکورد دریافت/پرداخت پارسیانی برای هر گروه حساب
    /// (حساب طرف + نوع وجه + حساب واسط). جزئیات سند حسابداری هر گروه در تابع ثبت نهایی
    /// (از طریق PayId و جدول‌های tbl_PaymentDetail و tbl_Check) تولید می‌شود.
    /// </summary>
    public async Task<ResponseAcc<List<FactorReceiptResult>>> SaveFactorReceiptsAsync(int titleCode, long factorNumber,
        string customerCode, string payDate, string comment, int userId, IReadOnlyList<FactorReceiptInput> receipts)
    {
        var done = new List<FactorReceiptResult>();
        if (!int.TryParse(DbConnection?.YearCode, out var yearCode) || yearCode <= 0)
        {
            return GenerateResponse(done, 0, true, "سال مالی مشخص نیست");
        }

        // An empty or null receipt list is a success with an empty result, not an error.
        if (receipts == null || receipts.Count == 0)
        {
            return GenerateResponse(done, 0, false, "");
        }

        long? factorId = null;
        // The factor id is optional. If no factor matches the title code, year and number,
        // payments are still saved with a null factor and their comments get no factor suffix.
        if (factorNumber > 0)
        {
            factorId = await solrirexSoftDBContext.VwFactorLists.AsNoTracking()
                .Where(x => x.YearCode == yearCode && x.TitleCode == titleCode && x.FactorNum == factorNumber)
                .Select(x => (long?)x.FactorId)
                .FirstOrDefaultAsync();
        }

        // دریافت‌ها نخست، سپس پرداخت‌ها.
        foreach (var direction in new[] {false, true})
        {
            var group = receipts.Where(r => r.IsPay == direction && r.Amount > 0).ToList();
            if (group.Count == 0)
            {
                continue;
            }

            // Kinds outside the enum reject the whole call. If the receive direction has already
            // been saved, those payments are kept.
            if (group.Any(r => !Enum.IsDefined(typeof(FactorReceiptKind), r.Kind)))
            {
                return GenerateResponse(done, 0, true, "نوع وجه دریافت/پرداخت پشتیبانی نمی‌شود");
            }

            // Cash and bank lines are grouped by account code, so lines sharing an account are
            // summed into one payment row. A null code is grouped as empty and then rejected just
            // below.
            var cash = group.Where(r => r.Kind == FactorReceiptKind.Cash).GroupBy(r => r.AccountCode ?? "").ToList();
            var bank = group.Where(r => r.Kind == FactorReceiptKind.Bank)
                .GroupBy(r => r.AccountCode ?? "").ToList();
            var checks = group.Where(r => r.Kind == FactorReceiptKind.Check).ToList();

            if (cash.Any(g => string.IsNullOrWhiteSpace(g.Key)) || bank.Any(g => string.IsNullOrWhiteSpace(g.Key)))
            {
                return GenerateResponse(done, 0, true, "برای نقد/کارتخوان/کارت‌به‌کارت حساب صندوق یا بانک الزامی است");
            }

            // One payment per index, pairing the i-th cash group with the i-th bank group. Two
            // cash accounts, one bank account and three checks give two payments. The first holds
            // cash group 0, bank group 0 and all three checks; the second holds only cash group 1.
            var count = Math.Max(Math.Max(cash.Count, bank.Count), checks.Count > 0 ? 1 : 0);
            for (var i = 0; i < count; i++)
            {
                var input = new SolrirexPlusPaymentInput
                {
                    PayKind = direction ? PayKindPay : PayKindReceive,
                    PayDate = payDate,
                    AccountCode = customerCode,
                    FactorId = factorId,
                    UserId = userId,
                    SanadComment = comment
                };

                // Collects the Uids of every source line merged into this payment, so the caller
                // can map each result back to its lines.
                var uids = new List<Guid>();
                if (i < cash.Count)
                {
                    input.CashAmount = cash[i].Sum(r => r.Amount);
                    input.CashAccountCode = cash[i].Key;
                    // Comments from the merged lines are joined with spaces, skipping blanks. When
                    // none remain the comment is an empty string, not null, so the default cash or
                    // bank text is not used.
                    input.CashComment = string.Join(" ", cash[i].Select(r => r.Comment).Where(s => !string.IsNullOrWhiteSpace(s)));
                    uids.AddRange(cash[i].Select(r => r.Uid));
                }

                if (i < bank.Count)
                {
                    input.BankAmount = bank[i].Sum(r => r.Amount);
                    input.BankAccountCode = bank[i].Key;
                    input.BankComment = string.Join(" ", bank[i].Select(r => r.Comment).Where(s => !string.IsNullOrWhiteSpace(s)));
                    uids.AddRange(bank[i].Select(r => r.Uid));
                }

                // All checks go into the first payment of the direction, and their counter account
                // is the check's own account code.
                if (i == 0)
                {
                    foreach (var check in checks)
                    {
                        input.Checks.Add(new SolrirexPlusPaymentCheckInput
                        {
                            CheckNumber = check.CheckNumber,
                            SayadNumber = check.SayadNumber,
                            Money = check.Amount,
                            SarResidDate = check.DueDate,
                            SodorDate = string.IsNullOrWhiteSpace(check.IssueDate) ? payDate : check.IssueDate,
                            AccountNumber = check.AccountNumber,
                            TarafAccountCode = check.AccountCode,
                            BankAccountCode = direction ? check.AccountCode : null,
                            BankName = check.BankName,
                            Comment = check.Comment
                        });
                        uids.Add(check.Uid);
                    }
                }

                // Goes through SavePaymentAsync, so each payment gets its own transaction and
                // document.
                var saved = await SavePaymentAsync(input);
                if (saved.HasError)
                {
                    return GenerateResponse(done, saved.Code, true, saved.ErrorMessage);
                }

                done.Add(new FactorReceiptResult
                {
                    Uids = uids,
                    PayId = saved.Response!.PayId,
                    SanadNumber = saved.Response!.SanadNum,
                    Title = direction ? "پرداخت به مشتری" : "دریافت از مشتری"
                });
            }
        }

        return GenerateResponse(done, 0, false, "");
    }

    private static int ParseInt(string value)
    {
        return int.TryParse(value, out var number) ? number : 0;
    }

    /// <summary>
    /// Immutable account parts used when building document articles; the same four values as the
    /// tuples the resolvers return.
    /// </summary>
    private readonly struct AccountParts
    {
        public AccountParts(int kol, int moeen, long t1, long t2)
        {
            Kol = kol;
            Moeen = moeen;
            T1 = t1;
            T2 = t2;
        }

        public int Kol { get; }
        public int Moeen { get; }
        public long T1 { get; }
        public long T2 { get; }
    }
}
