/*
 * Reads account balances and builds accounting document rows, writing each amount as a pair of
 * rows: one account takes it in Bed and the other the same amount in Bes. SaveFactorReceiptsAsync
 * checks its input and takes one new document number from GetNewDocumentNumber. It then collects
 * INSERT text from NewRow rows and the inherited Insert, plus check rows, and runs the whole batch
 * in one ExecuteQuery call. InsertDocumentFactorForoshResturant only builds and returns such a
 * batch for a sale factor and leaves running it to the caller. Clip, Esc and Num shape the values
 * spliced into that SQL text.
 */
using static BravoFen.AccountingEntitiy.Solrirex.SolrirexAccount;
using BravoFen.AccountingEntitiy.Solrirex.DAL;
using BravoFen.Domains.Factors;
using BravoFen.Model;
using CyviTec.Tools;
using System.Data;
using System.Globalization;

namespace BravoFen.AccountingEntitiy.Solrirex
{
    /// <summary>
    /// Each instance holds the fields of one document row; once they are set, the inherited Insert
    /// turns them into INSERT text.
    /// </summary>
    public class SolrirexDocument : tbl_Document
    {


        /// <summary>
        /// Sets no connection, so an instance made this way has none passed to SetDbConnection.
        /// </summary>
        public SolrirexDocument()
        {

        }

        /// <summary>
        /// Shorthand for the connection constructor, so a call can be chained in one expression.
        /// </summary>
        public static SolrirexDocument With(ConnectionStringModel dbConnection) => new SolrirexDocument(dbConnection);
        public SolrirexDocument(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }
        
        public async Task<List<SolrirexAccount>> FetchList()
        {
            // MaxCredit comes from a correlated subquery that matches Kol, Moeen and Tafsili codes
            // in VW_MaxCredit, so an account with no match there gets NULL. A NULL Remain is
            // turned into 0.
            var sqlCommand = "SELECT  ISNULL(Remain, 0 ) as Remain,KolCode,MoeenCode,TafsiliCode,HesabName,HCode,(SELECT MaxCredit FROM VW_MaxCredit where KolCode=VW_HCodeAndRemain.KolCode and MoeenCode=VW_HCodeAndRemain.MoeenCode and TafsiliCode=VW_HCodeAndRemain.TafsiliCode) as 'MaxCredit'  FROM VW_HCodeAndRemain";
            var data = await db.Select(sqlCommand);

            // An empty result gives an empty list, never null.
            if (data.Rows.Count > 0)
            {
                return ConvertDataTable<SolrirexAccount>(data);
            }

            return new List<SolrirexAccount>();
        }

        /// <summary>
        /// Builds one document for all receipts against the customer account and returns one result
        /// per receipt. Either the whole batch is written or, on any failure, a response with
        /// HasError set.
        /// </summary>
        public async Task<ResponseAcc<List<FactorReceiptResult>>> SaveFactorReceiptsAsync(
            string customerCode,
            string sanadDate,
            string comment,
            IReadOnlyList<FactorReceiptInput> receipts)
        {
            var results = new List<FactorReceiptResult>();

            // Null or empty input is a success with an empty list; no document number is taken and
            // nothing is written.
            if (receipts == null || receipts.Count == 0)
                return new ResponseAcc<List<FactorReceiptResult>> { Response = results };

            // The date must have at least 10 characters; a longer value keeps only its first 10,
            // so a 16-character value loses its last 6.
            if (string.IsNullOrWhiteSpace(sanadDate) || sanadDate.Length < 10)
                return Fail("تاریخ سند نامعتبر است", results);
            sanadDate = sanadDate.Substring(0, 10);

            var accounts = SolrirexAccount.With(DbConnection);
            // A null code is split as an empty string, and any split whose KolCode is not positive
            // is rejected.
            var customer = accounts.HesabSplitter(customerCode ?? "");
            if (customer.KolCode <= 0)
                return Fail("حساب مشتری نامعتبر است", results);

            // Every row of this call shares this number; a -1 from a failed lookup ends the call
            // here.
            var sanad = await GetNewDocumentNumber();
            if (sanad <= 0)
                return Fail("شماره سند جدید گرفته نشد", results);

            // Statements only pile up here and run at the end, so a Fail returned from inside the
            // loop leaves the database untouched.
            var query = "";
            var chkRow = 0;
            // Makes sure tbl_CheckAlarm is read only for the first check; later checks just count
            // up from it.
            var chkRowInited = false;

            foreach (var r in receipts)
            {
                // Zero and negative amounts stop the whole call, including receipts before this
                // one.
                if (r.Amount <= 0)
                    return Fail("مبلغ دریافت/پرداخت باید بزرگ‌تر از صفر باشد", results);

                var money = Convert.ToDouble(r.Amount);
                var other = accounts.HesabSplitter(r.AccountCode ?? "");
                if (other.KolCode <= 0)
                    return Fail($"حساب انتخاب‌شده برای دریافت {r.Amount:n0} نامعتبر است", results);

                // An extra comment is joined with a leading space, and blank ones add nothing.
                var extra = string.IsNullOrWhiteSpace(r.Comment) ? "" : " " + r.Comment;

                if (r.Kind == FactorReceiptKind.Check)
                {
                    // CheckNumber must parse as an int, so letters or a value beyond int range
                    // fail here.
                    if (!int.TryParse(r.CheckNumber, out var chkNum))
                        return Fail($"شماره چک باید عدد و حداکثر ۹ رقم باشد: {r.CheckNumber}", results);
                    if (string.IsNullOrWhiteSpace(r.DueDate) || r.DueDate.Length < 10)
                        return Fail($"سررسید چک {r.CheckNumber} نامعتبر است", results);

                    if (!chkRowInited)
                    {
                        // Example: MAX_Row 7 gives rows 8, 9 and 10 to three checks. With no row
                        // in tbl_CheckAlarm the numbering starts at 1.
                        var chkTable = await db.Select("SELECT ISNULL(MAX_Row,0)+1 AS NewNum FROM tbl_CheckAlarm");
                        chkRow = chkTable.Rows.Count > 0 ? Convert.ToInt32(chkTable.Rows[0]["NewNum"]) : 1;
                        chkRowInited = true;
                    }
                    else
                    {
                        chkRow++;
                    }
                    var row = chkRow;

                    // Uses the DueDate as given, while the tbl_Check row below stores only its
                    // first 10 characters.
                    var chkComment = (r.IsPay ? "پرداخت چک-" : "دریافت چک-") + row + "-" + r.CheckNumber + "-" + r.DueDate;
                    // For a received check of 500, the other account gets Bed 500 and the customer
                    // gets Bes 500; a paid check swaps the sides.
                    var line1 = NewRow(sanad, sanadDate, other, Clip(chkComment), r.IsPay ? 0 : money, r.IsPay ? money : 0);
                    // Both lines carry the check number; only the customer line has IsRecPayChk
                    // set.
                    line1.ChkNum = chkNum; line1.IsRecPayChk = false;
                    var line2 = NewRow(sanad, sanadDate, customer, Clip(chkComment), r.IsPay ? money : 0, r.IsPay ? 0 : money);
                    line2.ChkNum = chkNum; line2.IsRecPayChk = true;

                    query += line1.Insert() + ";\n" + line2.Insert() + ";\n";

                    // A missing issue date, or one shorter than 10 characters, falls back to the
                    // document date.
                    var issueDate = string.IsNullOrWhiteSpace(r.IssueDate) || r.IssueDate.Length < 10
                        ? sanadDate
                        : r.IssueDate.Substring(0, 10);
                    // Acc_K/M/T take the customer codes and Taraf_K/M/T the other account.
                    // Chk_Kind is 1 for a payment and 0 for a receipt. Row is the same number used
                    // in chkComment. Text values are clipped, then quote-escaped, and money goes
                    // through Num.
                    query += "INSERT INTO tbl_Check(Row, Barat_Num, Chk_Num, Acc_Num, Sanad_Num, Sanad_Num_VosolPas, Sanad_Num_SarHesab, ExpDate, RecDate, Giv_Date, Money, Bank_K, Bank_M, Bank_T, Acc_K, Acc_M, Acc_T, Taraf_K, Taraf_M, Taraf_T, Chk_Kind, Comment, Bank, Vos_Pas, IsActive, Factor_Num, FactorTitle, Tick, VP_K, VP_M, VP_T,Sayad) VALUES("
                        + row + ",0," + chkNum + ",'" + Esc(r.AccountNumber) + "'," + sanad + ",0,0,'"
                        + Esc(issueDate) + "','" + Esc(r.DueDate.Substring(0, 10)) + "',Null," + Num(money) + ",0,0,0,"
                        + customer.KolCode + "," + customer.MoeenCode + "," + customer.TafsiliCode
                        + "," + other.KolCode + "," + other.MoeenCode + "," + other.TafsiliCode
                        + "," + (r.IsPay ? 1 : 0) + ",'" + Esc(Clip(comment + extra)) + "','" + Esc(r.BankName) + "',0,1,0,0,0,0,0,0,'" + Esc(r.SayadNumber) + "');\n";
                }
                else
                {
                    // Bank gets the card wording; any other kind that is not Check gets the cash
                    // wording.
                    var way = r.Kind == FactorReceiptKind.Bank ? "توسط کارت" : "نقدی";
                    // The shared comment is clipped to 99 characters before it goes into both
                    // rows.
                    var c = Clip((r.IsPay ? " پرداخت " : " دریافت ") + way + " " + comment + extra);
                    query += NewRow(sanad, sanadDate, other, c, r.IsPay ? 0 : money, r.IsPay ? money : 0).Insert() + ";\n";
                    query += NewRow(sanad, sanadDate, customer, c, r.IsPay ? money : 0, r.IsPay ? 0 : money).Insert() + ";\n";
                }

                // PayId and SanadNumber are both the one document number shared by every receipt
                // in this call.
                results.Add(new FactorReceiptResult
                {
                    Uids = new List<Guid> { r.Uid },
                    PayId = sanad,
                    SanadNumber = sanad,
                    Title = r.IsPay ? "پرداخت به مشتری" : "دریافت از مشتری"
                });
            }

            // Saves the last row number used, such as 10 in the example above, so the next call
            // starts after it; this runs only if some check was seen.
            if (chkRowInited)
                query += "UPDATE tbl_CheckAlarm SET MAX_Row =" + chkRow + ";\n";

            // The whole batch goes in one call; on failure the results built so far are cleared,
            // so the caller gets none.
            if (!await db.ExecuteQuery(query))
            {
                results.Clear();
                return Fail("خطایی در حین ثبت سند دریافت/پرداخت رخ داد؛ بخش گزارشات خطا را بررسی کنید", results);
            }

            return new ResponseAcc<List<FactorReceiptResult>> { Response = results };
        }

        /// <summary>
        /// Returns a fresh row each time, so no field carries over from an earlier row; Factor_Num,
        /// Remain and CostCenterCode are always 0.
        /// </summary>
        private SolrirexDocument NewRow(int sanad, string date, SolrirexAccount account, string comment, double bed, double bes)
        {
            return new SolrirexDocument(DbConnection)
            {
                Sanad_Num = sanad,
                SanadDate = date,
                KolCode = account.KolCode,
                MoeenCode = account.MoeenCode,
                TafsiliCode = account.TafsiliCode,
                Comment = comment,
                Bed = bed,
                Bes = bes,
                Factor_Num = 0,
                Remain = 0,
                CostCenterCode = 0
            };
        }

        /// <summary>
        /// Code 0 with HasError true; the given list is passed through as Response.
        /// </summary>
        private static ResponseAcc<List<FactorReceiptResult>> Fail(string message, List<FactorReceiptResult> results)
        {
            return new ResponseAcc<List<FactorReceiptResult>>
            {
                Code = 0,
                HasError = true,
                ErrorMessage = message,
                Response = results
            };
        }

        /// <summary>
        /// A null value becomes empty, and a 120-character text keeps its first 99 characters.
        /// </summary>
        internal static string Clip(string s) => (s ?? "").Length <= 99 ? (s ?? "") : s.Substring(0, 99);
        /// <summary>
        /// Uses the invariant culture, so 1234.5 is always written as "1234.5", whatever the thread
        /// culture is.
        /// </summary>
        internal static string Num(double v) => v.ToString(System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b inside a quoted SQL literal; null becomes
        /// empty.
        /// </summary>
        internal static string Esc(string s) => (s ?? "").Replace("'", "''");


        /// <summary>
        /// Returns MAX+1 from tbl_Document, 2 when the table is empty, and -1 on any exception.
        /// </summary>
        public async Task<int> GetNewDocumentNumber()
        {
            try
            {
                var sqlCommand = "SELECT  max([Sanad_Num])+1 as NewNum  FROM tbl_Document";
                var data = await db.Select(sqlCommand);
                // MAX over an empty table still returns one row holding NULL, which is why the
                // DBNull test leads to 2.
                if (data.Rows.Count > 0 && data.Rows[0]["NewNum"] != DBNull.Value)
                    return Convert.ToInt32(data.Rows[0]["NewNum"]);

                return 2;
            }
            catch (Exception e)
            {
                return -1;
            }
        }
        /// <summary>
        /// Builds, but does not run, the INSERT batch for one sale document. It returns the SQL
        /// text, or "N" when an exception is caught.
        /// </summary>
        public async Task<String> InsertDocumentFactorForoshResturant(List<SolrirexFactor> factors, decimal coin, String SanCode, String BankCode, String MaliatCode)
        {
            // Totals Price times Tedad over all factors, while every header value comes from the
            // first one. An empty list throws at the indexer below, outside the try, so it is not
            // caught.
            var sum = factors.Sum(x => x.Price * (double)x.Tedad);
            var factor = factors.ToList()[0];
            var query = "";
            try
            {
                // One instance is reused for every row. Sanad_Num, SanadDate, the codes, Comment,
                // Bed, Bes, Factor_Num and Remain are set again before each Insert, so each pair's
                // text holds only its own values.
                var document = new SolrirexDocument(DbConnection);
                document.Sanad_Num = factor.Sanad_Num;
                document.SanadDate = factor.Factor_Date;
                document.KolCode = factor.Acc_K;
                document.MoeenCode = factor.Acc_M;
                document.TafsiliCode = factor.Acc_T;
                document.Comment = "فاکتور فروش " + factor.Factor_Num;
                document.Bed = sum;
                document.Bes = 0;
                document.Factor_Num = factor.Factor_Num;
                // Only this first customer row gets Remain 10; every later row sets 0.
                document.Remain = 10;
                query += document.Insert() + ";\n";

                document.Sanad_Num = factor.Sanad_Num;
                document.SanadDate = factor.Factor_Date;
                // The Sell account code is looked up, and its Response is split into the three
                // codes for the Bes side of the total.
                var kala = await SolrirexAccount.With(DbConnection).GetAccountCode(SolrirexAccount.Sell);
                var kalaAcc = SolrirexAccount.With(DbConnection).HesabSplitter(kala.Response);
                document.KolCode = kalaAcc.KolCode;
                document.MoeenCode = kalaAcc.MoeenCode;
                document.TafsiliCode = kalaAcc.TafsiliCode;
                document.Comment = "فاکتور فروش " + factor.Factor_Num;
                document.Bed = 0;
                document.Bes = sum;
                document.Factor_Num = factor.Factor_Num;
                document.Remain = 0;
                query += document.Insert() + ";\n";

                // A discount goes in Bed to the DisSell account and in Bes to the customer.
                if (factor.Discont > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    var disSell = await SolrirexAccount.With(DbConnection).GetAccountCode(DisSell);
                    var disAcc = SolrirexAccount.With(DbConnection).HesabSplitter(disSell.Response);
                    document.KolCode = disAcc.KolCode;
                    document.MoeenCode = disAcc.MoeenCode;
                    document.TafsiliCode = disAcc.TafsiliCode;
                    document.Comment = "تخفیف فاکتور فروش " + factor.Factor_Num;
                    document.Bed = factor.Discont;
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "تخفیف فاکتور فروش " + factor.Factor_Num;
                    document.Bed = 0;
                    document.Bes = factor.Discont;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";
                }

                // A coin amount goes in Bed to the Dealer account and in Bes to the customer.
                if (coin > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    var deal = await SolrirexAccount.With(DbConnection).GetAccountCode(Dealer);
                    var dealAcc = SolrirexAccount.With(DbConnection).HesabSplitter(deal.Response);
                    document.KolCode = dealAcc.KolCode;
                    document.MoeenCode = dealAcc.MoeenCode;
                    document.TafsiliCode = dealAcc.TafsiliCode;
                    document.Comment = "هزینه پول خورد فاکتور " + factor.Factor_Num;
                    document.Bed = Convert.ToDouble(coin);
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "هزینه پول خورد فاکتور " + factor.Factor_Num;
                    document.Bed = 0;
                    document.Bes = Convert.ToDouble(coin);
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";
                }

                // DealerPercent goes in Bed to the customer, against a fixed 40/1/0 account code
                // instead of a looked-up one.
                if (factor.DealerPercent > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "درآمد فاکتور " + factor.Factor_Num;
                    document.Bed = factor.DealerPercent;
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = 40;
                    document.MoeenCode = 1;
                    document.TafsiliCode = 0;
                    document.Comment = "درآمد فاکتور " + factor.Factor_Num;
                    document.Bed = 0;
                    document.Bes = factor.DealerPercent;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";
                }

                // TruckNum is used as the value-added amount: Bed to the customer and Bes to the
                // account split from MaliatCode.
                var ValueAdded = Convert.ToDouble(factor.TruckNum);
                if (ValueAdded > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "ارزش افزوده فاکتور " + factor.Factor_Num;
                    document.Bed = ValueAdded;
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    var maliat = SolrirexAccount.With(DbConnection).HesabSplitter(MaliatCode);
                    document.KolCode = maliat.KolCode;
                    document.MoeenCode = maliat.MoeenCode;
                    document.TafsiliCode = maliat.TafsiliCode;
                    document.Comment = "ارزش افزوده فاکتور " + factor.Factor_Num;
                    document.Bed = 0;
                    document.Bes = ValueAdded;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";
                }

                // Pocket goes in Bed to the account split from SanCode and in Bes to the customer.
                // Only the first row's comment adds the customer's HesabName.
                if (factor.Pocket > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    var currentDb = SolrirexAccount.With(DbConnection).HesabSplitter(SanCode);
                    document.KolCode = currentDb.KolCode;
                    document.MoeenCode = currentDb.MoeenCode;
                    document.TafsiliCode = currentDb.TafsiliCode;
                    var SanHeader = await SolrirexAccount.With(DbConnection).GetHesabByHcode(factor.Acc_K, factor.Acc_M, factor.Acc_T);
                    document.Comment = "نقدی فاکتور فروش " + factor.Factor_Num + " " + SanHeader.HesabName;
                    document.Bed = factor.Pocket;
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "نقدی فاکتور فروش " + factor.Factor_Num;
                    document.Bed = 0;
                    document.Bes = factor.Pocket;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";
                }

                // F3 is the card amount. Its Bed row uses account codes converted from F6, F7 and
                // F8, and the customer gets the Bes row.
                if (Convert.ToDouble(factor.F3) > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = Convert.ToInt32(factor.F6);
                    document.MoeenCode = Convert.ToInt32(factor.F7);
                    document.TafsiliCode = Convert.ToInt32(factor.F8);
                    document.Comment = "دريافت توسط کارت خوان بابت فاکتور  " + factor.Factor_Num;
                    document.Bed = Convert.ToDouble(factor.F3);
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "دريافت توسط کارت خوان بابت فاکتور  " + factor.Factor_Num;
                    document.Bed = 0;
                    document.Bes = Convert.ToDouble(factor.F3);
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    query += document.Insert() + ";\n";
                }

                // Each included pair ends with ";\n", so the caller can run the text as one batch.
                return query;
            }
            catch (Exception e)
            {
                LogUtils.WriteException(e.Message, "خطا در حین ثبت اسناد فاکتور", "BravoFen");

                // Any exception from a lookup or a conversion is logged, and the marker "N" goes
                // back in place of SQL.
                return "N";
            }
        }
    }
}
