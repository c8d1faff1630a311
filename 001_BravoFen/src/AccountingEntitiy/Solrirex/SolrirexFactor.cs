/*
 * Reads and writes invoice records in tbl_Factor and their journal entries in tbl_Document, always
 * as SQL text run through the inherited `db` helper. Reads come from FetchList and FetchRow, or
 * pass through QueryNetHeadsAsync, which adds net-total columns. InsertFactor and InsertPayFactor
 * ask a private builder for one batch: an insert per goods row plus the matching document inserts.
 * The batch runs in a single ExecuteQuery call. Builders return the string "N" on failure, and
 * callers check for it before executing. One SolrirexFactor and one SolrirexDocument object are
 * reused and overwritten between Insert() calls, so the order of assignments matters.
 */
using BravoFen.AccountingEntitiy.Solrirex.DAL;
using BravoFen.Domains.Factors;
using BravoFen.Model;
using BravoFen.Model.Filters;
using CyviTec.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;


namespace BravoFen.AccountingEntitiy.Solrirex
{
    /// <summary>
    /// Derives from the tbl_Factor row type, so one instance both holds the column values that
    /// Insert() serialises and exposes the `db`/DbConnection members the queries below use.
    /// </summary>
    public class SolrirexFactor:DAL.tbl_Factor
    {
        /// <summary>
        /// TitleCode that marks a havale. It filters the header in tbl_Factor and the truck row in
        /// tbl_FactorTruck, and is embedded in HavaleKey.
        /// </summary>
        public const int HavaleTitleCode = 200;
        /// <summary>
        /// Used together with HavaleTitleCode in the header lookup, so a tbl_Factor row with the
        /// right number but another FactorKind is not treated as a havale.
        /// </summary>
        private const int HavaleFactorKind = 10;

         /// <summary>
         /// FactorKind value passed to tbl_FactorKind to collect the title codes searched when a
         /// havale comment lists invoice numbers.
         /// </summary>
         private const int SalesFactorKind = 1;

        /// <summary>
        /// Checks shape only: exactly four digits, slash, two digits, slash, two digits, anchored
        /// at both ends. Month 99 still passes. Because only digits and slashes can match,
        /// FetchHeadsAsync splices matching dates into SQL without doubling quotes.
        /// </summary>
        private static readonly Regex ShamsiDateRegex = new Regex("^\\d{4}/\\d{2}/\\d{2}$");

        /// <summary>
        /// Calls only the base constructor and does not call SetDbConnection, unlike the overload
        /// below that the query methods rely on.
        /// </summary>
        public SolrirexFactor() :base()
        {
        }

        /// <summary>
        /// Fluent entry point with the same effect as the connection constructor. Other classes
        /// here are reached the same way, e.g. SolrirexProduct.With(...).
        /// </summary>
        public static SolrirexFactor With(ConnectionStringModel dbConnection)
        {
            return new SolrirexFactor(dbConnection);
        }


        /// <summary>
        /// Every query method goes through `db`, which is prepared here by SetDbConnection. The
        /// builders pass DbConnection on to each helper object they create.
        /// </summary>
        public SolrirexFactor(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }

        /// <summary>
        /// Lists invoice headers from VW_FactorList. Each optional filter is appended only when its
        /// parameter is set, so default parameters can return the whole view.
        /// </summary>
        public async Task<List<FactorHeadView>> FetchList(FactorHeadParameters factorHeadParameters)
        {
            // AccountCode joins Acc_T, Acc_M and Acc_K in that order, e.g. "3-1-10". round(x,0,1)
            // truncates Total instead of rounding. TaxValue is read from the TruckNum column,
            // which the builders fill with tax plus VAT. FactorRemain is the Bed of the first
            // matching tbl_Factor line. The trailing "1=1" lets every filter start with " and".
            string query = "SELECT  (cast(Acc_T as nvarchar)+ '-' + cast(Acc_M as nvarchar) + '-' + cast(Acc_K as nvarchar)) as AccountCode,\r\n" +
                           $"\t\tHesabName as AccountName,\t\t\r\n" +
                           $" \r\n" +
                           $"\t\t[TitleCode],\r\n" +
                           $"\t\tisnull([Factor_Num],0) as FactorNumber,\r\n" +
                           $"\t\t[Factor_Date] as FactorDate,\r\n" +
                           $"\t\tisnull([Sanad_Num],0)as DocumentNumber,\r\n" +
                           $"\t\t[FactorComment],\t\t\r\n" +
                           $"\t\tisnull(round([Total],0,1),0)as Total,\r\n" +
                           $"\t\tisnull([FactorDicsont],0)as FactorDiscount,\r\n" +
                           $"\t\tisnull([AccRemain],0)as AccountRemain,\r\n" +
                           $"\t\tisnull([TruckNum],0)as TaxValue,\r\n" +
                           $"\t\tisnull((SELECT  Top 1 Bed FROM tbl_Factor where VW_FactorList.Factor_Num = tbl_Factor.Factor_Num AND VW_FactorList.TitleCode = tbl_Factor.TitleCode),0) AS FactorRemain\r\n\r\n" +
                           $"\t\tFROM  [VW_FactorList]  where 1=1 ";
            // The range filter is skipped when From is greater than To, e.g. From 9 and To 3, so
            // all numbers are listed. With From equal to To, only that one number matches, so both
            // left at zero select only Factor_Num 0.
            if (factorHeadParameters.From <= factorHeadParameters.To)
            {
                query += $" and [Factor_Num] between {factorHeadParameters.From.ToString()} and {factorHeadParameters.To.ToString()}";
            }

            // Zero or a negative code adds no TitleCode filter, so every title code is returned.
            if (factorHeadParameters.FactorCode>0)
            {
                query += $" and TitleCode={factorHeadParameters.FactorCode.ToString()}";
            }

            // Single quotes are doubled so each value stays inside its SQL literal. A null EndDate
            // becomes an empty literal, which makes the upper bound of BETWEEN ''.
            if (factorHeadParameters.StartDate?.Length>0)
            {
                query += $" and Factor_Date between '{factorHeadParameters.StartDate.Replace("'", "''")}' and '{factorHeadParameters.EndDate?.Replace("'", "''")}'";
            }
            // Select returns the raw table. ConvertDataTable then builds FactorHeadView objects
            // from the aliased columns above.
            DataTable? dt = await db.Select(query);
            return ConvertDataTable<FactorHeadView>(dt);
        }

        /// <summary>
        /// Returns the goods lines of one invoice, identified by number and title code together,
        /// since the same number can exist under different title codes.
        /// </summary>
        public async Task<List<FactorRowView>> FetchRow(int num, int code)
        {
            // RowBefore = Price*Tedad and RowAfter = RowBefore minus the row discount. TaxRowValue
            // = RowAfter*VATPercent/100 rounded to whole units. Example: Price 1000, Tedad 3,
            // discount 200 gives RowAfter 2800, and with VAT 9 the tax is 252. TaxRowPercent can
            // be NULL when the product has no VATPercent, while RowTaxPercent falls back to 0.
            // UnitCode is '' when no tbl_Unit name matches.
            string query = $"SELECT\tGoodsCode as ProductCode,\r\n" +
                           $"\tCName as ProductName,\r\n" +
                           $"\tPrice,\r\n" +
                           $"\tTedad as Count,\r\n" +
                           $"\tisnull(W.GoodsDiscont,0) as RowDiscont,\t\t\r\n" +
                           $"\tUnitName_1 as UnitName,\r\n" +
                           $"\tEqual,\r\n" +
                           $"\tisnull((SELECT Code FROM tbl_Unit AS U WHERE U.CName = W.UnitName_1),'') AS UnitCode ,\r\n" +
                           $"\tFactor_Num as FactorNumber,\r\n" +
                           $"\tTitleCode,\r\n" +
                           $"\t(SELECT Other FROM tbl_Goods AS G WHERE G.Code = W.GoodsCode) AS IranCode,\r\n" +
                           $"\t(SELECT VATPercent FROM tbl_Goods AS G WHERE G.Code = W.GoodsCode) AS TaxRowPercent, \r\n" +
                           $"\tround((Price*Tedad-isnull(GoodsDiscont,0))*(SELECT VATPercent FROM tbl_Goods AS G WHERE G.Code = W.GoodsCode)/100,0) as TaxRowValue ,\t\r\n" +
                           $"\tGoodsComment as RowComment,\r\n" +
                           $"\t(Price*Tedad) as RowBefore,\r\n" +
                           $"\tisnull(W.GoodsDiscont,0) as RowDiscountValue,\r\n" +
                           $"\t(Price*Tedad-isnull(W.GoodsDiscont,0)) as RowAfter,\r\n" +
                           $"\tisnull((SELECT VATPercent FROM tbl_Goods AS G WHERE G.Code = W.GoodsCode),0) as RowTaxPercent\r\n" +
                           $"\tFROM VW_PrintFactor AS W where (1=1)  ";
            // Both values are ints, so they are interpolated directly with no quoting.
            query += $" and [Factor_Num] = {num.ToString()}";
            query += $" and [TitleCode] = {code.ToString()}";
            DataTable? dt = await db.Select(query);
            return ConvertDataTable<FactorRowView>(dt);
        }

        /// <summary>
        /// Returns net headers for a date range across several title codes. It returns an empty
        /// list without querying when either date is malformed or no codes are given.
        /// </summary>
        public async Task<List<FactorHeadView>> FetchHeadsAsync(string sDate, string eDate, int[] titleCodes)
        {
            // A null date is treated as an empty string, which fails the pattern and yields an
            // empty list instead of an exception.
            if (!ShamsiDateRegex.IsMatch(sDate ?? string.Empty) || !ShamsiDateRegex.IsMatch(eDate ?? string.Empty))
                return new List<FactorHeadView>();

            // Duplicates are dropped before joining, e.g. [3,1,3] becomes "3,1". A null array
            // makes Distinct throw ArgumentNullException.
            int[] codes = titleCodes.Distinct().ToArray();
            if (codes.Length == 0)
                return new List<FactorHeadView>();

            // The fragment becomes the WHERE clause of QueryNetHeadsAsync, which orders the result
            // by date and then number.
            return await QueryNetHeadsAsync(
                $"TitleCode IN ({string.Join(",", codes)}) AND Factor_Date BETWEEN '{sDate}' AND '{eDate}'");
        }

        /// <summary>
        /// Returns one net header, or null when nothing matches. Numbers of zero or less, or above
        /// int.MaxValue, return null without a query.
        /// </summary>
        public async Task<FactorHeadView?> FetchHeadAsync(int titleCode, long factorNum)
        {
            if (factorNum <= 0 || factorNum > int.MaxValue)
                return null;

            // FirstOrDefault keeps the earliest match under the date/number ordering of
            // QueryNetHeadsAsync.
            return (await QueryNetHeadsAsync(
                $"TitleCode = {titleCode} AND Factor_Num = {factorNum}")).FirstOrDefault();
        }
        /// <summary>
        /// Builds a HavaleSnapshot in three steps. It reads the header row, then optional driver
        /// details from tbl_FactorTruck, then the net headers of the sales invoices whose numbers
        /// appear in the havale comment.
        /// </summary>
        public async Task<ResponseAcc<HavaleSnapshot>> FetchHavaleHeaderAsync(long havaleNum)
        {
            // Out-of-range numbers get the error form of ResponseAcc (0, true, message) instead of
            // a query. The same range rule as FetchHeadAsync applies.
            if (havaleNum <= 0 || havaleNum > int.MaxValue)
                return new ResponseAcc<HavaleSnapshot>(0,true,"شماره حواله نامعتبر است");

            // TOP 1 is needed because the builders insert one tbl_Factor row per goods line with
            // the same Factor_Num, so a number can appear many times.
            var dr = await db.Select("SELECT TOP 1 Factor_Num, Factor_Date, FactorComment FROM tbl_Factor " +
                                     $"WHERE TitleCode = {HavaleTitleCode} AND FactorKind = {HavaleFactorKind} AND Factor_Num = {havaleNum}");
            // No header row gives an error response, and no driver or invoice lookup happens.
            if (dr.Rows.Count == 0)
                return new ResponseAcc<HavaleSnapshot>(0,true,"حواله تجمیعی با این شماره پیدا نشد");

            // Convert.ToString turns DBNull into an empty string, and the ?? covers null, so date
            // and comment are never null from here on.
            string date = Convert.ToString(dr.Rows[0]["Factor_Date"]) ?? string.Empty;
            string comment = Convert.ToString(dr.Rows[0]["FactorComment"]) ?? string.Empty;

            // HavaleKey joins a fixed prefix, the title code, the number and the stored date, e.g.
            // number 57 gives "solrirex:200:57:" followed by the date text.
            var shot = new HavaleSnapshot
            {
                HavaleKey = $"solrirex:{HavaleTitleCode}:{havaleNum}:{date}",
                HavaleNo = havaleNum, HavaleDate = date, Comment = comment
            };

            // LEFT JOIN keeps the truck row even when its driver account has no match in
            // VW_HCodeAndRemain. HCode and HesabName are then NULL, so AccCode becomes "".
            var hd = await db.Select(
                "SELECT TOP 1 T.DriverName, T.PolicNumber, T.HavaleMadan, H.HCode, H.HesabName " +
                "FROM tbl_FactorTruck T " +
                "LEFT JOIN VW_HCodeAndRemain H ON H.KolCode = T.TruckDrv_K AND H.MoeenCode = T.TruckDrv_M AND H.TafsiliCode = T.TruckDrv_T " +
                $"WHERE T.TitleCode = {HavaleTitleCode} AND T.Factor_Num = {havaleNum}");
            if (hd.Rows.Count > 0)
            {
                // Only the first truck row is used. With no truck row, shot.Driver is left
                // unassigned.
                var row = hd.Rows[0];
                string driverName = Convert.ToString(row["DriverName"]);
                // Name prefers DriverName. When that is blank or whitespace it falls back to the
                // account's HesabName, and if both are missing it becomes "". Every field is
                // trimmed.
                shot.Driver = new HavaleDriver
                {
                    AccCode = (Convert.ToString(row["HCode"]) ?? string.Empty).Trim(),
                    Name = (string.IsNullOrWhiteSpace(driverName) ? Convert.ToString(row["HesabName"]) : driverName)?.Trim() ?? string.Empty,
                    CarNumber = (Convert.ToString(row["PolicNumber"]) ?? string.Empty).Trim(),
                    BarNumber = (Convert.ToString(row["HavaleMadan"]) ?? string.Empty).Trim()
                };
            }

            // Splits the comment on comma, Arabic comma, space, semicolon and hyphen. Tokens that
            // are not positive ints are dropped, and duplicates are removed in first-seen order.
            // Example: "12, 7-12 x" gives [12, 7]. A range written "5-8" yields only 5 and 8.
            var factorNos = comment.Split(new[] { ',', '،', ' ', ';', '-' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(static s => int.TryParse(s.Trim(), out int n) ? n : 0)
                .Where(static n => n > 0).Distinct().ToList();
            // A comment without numbers returns the snapshot with no factors added, still as a
            // success.
            if (factorNos.Count == 0)
                return new ResponseAcc<HavaleSnapshot>(shot);

            // Codes of the sales kind limit which title codes the comment numbers are matched
            // against.
            var kindRows = await db.Select($"SELECT Code FROM tbl_FactorKind WHERE FactorKind = {SalesFactorKind}");
            var salesCodes = kindRows.Rows.Cast<DataRow>().Select(static r => Convert.ToInt32(r["Code"])).ToArray();
            // Without any sales title code the IN list would be empty, so the snapshot is returned
            // as is.
            if (salesCodes.Length == 0)
                return new ResponseAcc<HavaleSnapshot>(shot);

            // One query fetches every referenced invoice at once, instead of one query per number.
            var heads = await QueryNetHeadsAsync(
                $"TitleCode IN ({string.Join(",", salesCodes)}) AND Factor_Num IN ({string.Join(",", factorNos)})");

            // Walking factorNos keeps the comment's order, not the SQL ordering. Numbers with no
            // head are skipped silently. If a number exists under two sales title codes,
            // FirstOrDefault keeps only the earlier one in date/number order.
            foreach (int n in factorNos)
            {
                var head = heads.FirstOrDefault(x => x.FactorNumber == n);
                if (head != null)
                    shot.Factors.Add(new HavaleFactor { Head = head });
            }
            return new ResponseAcc<HavaleSnapshot>(shot);
        }

        /// <summary>
        /// Shared net-header query. The caller passes a WHERE fragment that it has already
        /// validated or built from ints.
        /// </summary>
        private async Task<List<FactorHeadView>> QueryNetHeadsAsync(string where)
        {
            // Gross is the raw Total and RowDiscount sums GoodsDiscont over the lines. Extra =
            // additions minus subtractions, and PaidAtInvoice is the Pocket of the first line.
            // DocumentCredit and DocumentAmount sum Bes and Bed in tbl_Document for the same
            // Sanad_Num, Factor_Num and account, and HasDocument flags any such line. Total =
            // Total − FactorDicsont + TruckNum + addition − subtraction, e.g.
            // 10000−500+900+200−100 = 10500.
            string query = "SELECT (cast(Acc_T as nvarchar)+ '-' + cast(Acc_M as nvarchar) + '-' + cast(Acc_K as nvarchar)) as AccountCode, " +
                           "HesabName as AccountName, [TitleCode], isnull([Factor_Num],0) as FactorNumber, [Factor_Date] as FactorDate, " +
                           "isnull([Sanad_Num],0) as DocumentNumber, [FactorComment], isnull([Total],0) as Gross, " +
                           "isnull((SELECT SUM(ISNULL(F.GoodsDiscont,0)) FROM tbl_Factor F WHERE F.Factor_Num = VW_FactorList.Factor_Num AND F.TitleCode = VW_FactorList.TitleCode),0) as RowDiscount, " +
                           "isnull([FactorDicsont],0) as TotalDiscount, " +
                           "isnull([FactorAdditionPrice],0) - isnull([FactorSubtractPrice],0) as Extra, " +
                           "isnull((SELECT TOP 1 ISNULL(Pocket,0) FROM tbl_Factor FP WHERE FP.Factor_Num = VW_FactorList.Factor_Num AND FP.TitleCode = VW_FactorList.TitleCode),0) as PaidAtInvoice, " +
                           "isnull((SELECT SUM(D.Bes) FROM tbl_Document D WHERE D.Sanad_Num = VW_FactorList.Sanad_Num AND D.Factor_Num = VW_FactorList.Factor_Num AND D.KolCode = VW_FactorList.Acc_K AND D.MoeenCode = VW_FactorList.Acc_M AND D.TafsiliCode = VW_FactorList.Acc_T),0) as DocumentCredit, " +
                           "isnull((SELECT SUM(D.Bed) FROM tbl_Document D WHERE D.Sanad_Num = VW_FactorList.Sanad_Num AND D.Factor_Num = VW_FactorList.Factor_Num AND D.KolCode = VW_FactorList.Acc_K AND D.MoeenCode = VW_FactorList.Acc_M AND D.TafsiliCode = VW_FactorList.Acc_T),0) as DocumentAmount, " +
                           "CASE WHEN EXISTS (SELECT 1 FROM tbl_Document D WHERE D.Sanad_Num = VW_FactorList.Sanad_Num AND D.Factor_Num = VW_FactorList.Factor_Num AND D.KolCode = VW_FactorList.Acc_K AND D.MoeenCode = VW_FactorList.Acc_M AND D.TafsiliCode = VW_FactorList.Acc_T) THEN 1 ELSE 0 END as HasDocument, " +
                           "isnull([Total],0) - isnull([FactorDicsont],0) + isnull([TruckNum],0) + isnull([FactorAdditionPrice],0) - isnull([FactorSubtractPrice],0) as Total, isnull([FactorDicsont],0) as FactorDiscount, " +
                           "isnull([AccRemain],0) as AccountRemain, isnull([TruckNum],0) as TaxValue, " +
                           "isnull((SELECT Top 1 Bed FROM tbl_Factor where VW_FactorList.Factor_Num = tbl_Factor.Factor_Num AND VW_FactorList.TitleCode = tbl_Factor.TitleCode),0) AS FactorRemain " +
                           $"FROM [VW_FactorList] WHERE {where} ORDER BY Factor_Date, Factor_Num";
            var dt = await db.Select(query);
            // The computed Total above is only provisional. The loop below may replace it per
            // head.
            var headItems = ConvertDataTable<FactorHeadView>(dt);
            foreach (var head in headItems)
            {
                // When journal lines exist for the invoice's account, the posted Bed sum wins. A
                // head computed as 10500 with documents summing 10400 ends up with Total 10400.
                if (head.HasDocument)
                    head.Total = head.DocumentAmount;
            }
            return headItems;
        }
        /// <summary>
        /// Returns the next invoice number for a title code as MAX+1. It returns 1 when the code
        /// has no rows and −1 when factorType is not an int or the query throws.
        /// </summary>
        public async Task<int> GetNewFactorNum(string factorType)
        {
            try
            {
                // The title code is parsed first, so only an int value reaches the concatenated
                // SQL below.
                if (!int.TryParse(factorType, out int titleCode))
                    return -1;
                string query = "SELECT MAX(Factor_Num) + 1 AS NewNum FROM tbl_factor WHERE TitleCode =" + titleCode;
                DataTable? dataTable = await db.Select(query);
                // MAX over no rows gives NULL rather than no row, so the DBNull check is the case
                // that yields 1 for a new title code.
                if (dataTable.Rows.Count > 0 && dataTable.Rows[0]["NewNum"] != DBNull.Value)
                {
                    return Convert.ToInt32(dataTable.Rows[0]["NewNum"]);
                }
                else
                {
                    return 1;
                }
            }
            catch 
            {
                // Every exception becomes −1. The builders store this value as Factor_Num without
                // checking it.
                return -1;
            }
        }


        /// <summary>
        /// Builds the sale batch and executes it. On success it returns "FactorNum-SanadNum", e.g.
        /// "57-1203".
        /// </summary>
        public async Task<ResponseAcc<string>> InsertFactor(FactorHeadInput factorHead, List<FactorRowInput> factorRows)
        {
            QueryBuilder q = await QuerySellFactor(factorHead, factorRows);
            // "N" means the builder already logged the cause. Nothing has been written, since the
            // batch has not run.
            if (q.query.Equals("N"))
                return new ResponseAcc<string>(0, true, "خطایی در حین پردازش اطلاعات رخ داده است ،یه بخش گزارشات خطا را بررسی کنید");

            // All line and document inserts go in one ExecuteQuery call. A false result gives the
            // generic save error.
            if (await db.ExecuteQuery(q.query))
                return new ResponseAcc<string>($"{q.ID1}-{q.ID2}");

            return new ResponseAcc<string>(0, true, "خطایی در حین ثبت اطلاعات رخ داده است ،به بخش گزارشات خطا را بررسی کنید");
        }

        /// <summary>
        /// Same contract as InsertFactor. The dealer percentage, transfer account code and agent
        /// flag go unchanged to QueryPaySellFactor.
        /// </summary>
        public async Task<ResponseAcc<string>> InsertPayFactor(FactorHeadInput factorHead, List<FactorRowInput> factorRows, double dealerPersent,string transCode,bool agentPay)
        {
            var q = await QueryPaySellFactor(factorHead,factorRows,dealerPersent,transCode,agentPay);
            if (q.query.Equals("N"))
                return new ResponseAcc<string>(0, true, "خطایی در حین پردازش اطلاعات رخ داده است ،یه بخش گزارشات خطا را بررسی کنید");

            if (await db.ExecuteQuery(q.query))
                return new ResponseAcc<string>($"{q.ID1}-{q.ID2}");

            return new ResponseAcc<string>(0, true, "خطایی در حین ثبت اطلاعات رخ داده است ،به بخش گزارشات خطا را بررسی کنید");
        }


        /// <summary>
        /// Builds the SQL for a sale or sales return from row totals. It returns a QueryBuilder
        /// whose query is the batch, or "N" after logging.
        /// </summary>
        private async Task<QueryBuilder> QuerySellFactor(FactorHeadInput factorHead, List<FactorRowInput> factorRows)
        {
            var queryBuilder = new QueryBuilder();
            // A fresh factor works as a template. Header fields are set once, per-line fields are
            // overwritten on each iteration, and Insert() captures the current values.
            var factor = new SolrirexFactor(DbConnection);
            string query = "";
            // The product list and account splits are done before the try, so an exception here
            // reaches InsertFactor instead of becoming "N".
            var goods = await SolrirexProduct.With(DbConnection).FetchList();

            // HesabSplitter gives the KolCode, MoeenCode and TafsiliCode parts used for the Acc_*
            // and Dealer_* fields.
            var hesab = SolrirexAccount.With(DbConnection).HesabSplitter(factorHead.AccountCode);
            var dealer = SolrirexAccount.With(DbConnection).HesabSplitter(factorHead.DealerCode);
                   
            try
            {
                // Discount, tax and VAT are per-unit values multiplied by Count. Rows (Price 1000,
                // Count 2, disc 50, tax 30, VAT 90) and (500, 1, 0, 15, 45) give sumKol 2500,
                // discount 100, tax 75 and VAT 225.
                decimal sumKol = factorRows.Sum(x => x.Price * Convert.ToDecimal(x.Count));
                decimal SumRowDiscount = factorRows.Sum(x => x.RowDiscont * Convert.ToDecimal(x.Count));
                decimal SumRowTax = factorRows.Sum(x => x.TaxRowValue * Convert.ToDecimal(x.Count));
                decimal SumRowVat = factorRows.Sum(x => x.VatRowValue * Convert.ToDecimal(x.Count));
                // Both numbers are read before anything is inserted, and they are returned as ID1
                // and ID2 on success.
                factor.Factor_Num = await GetNewFactorNum(factorHead.TitleCode.ToString());
                factor.Sanad_Num = await SolrirexDocument.With(DbConnection).GetNewDocumentNumber();
                factor.Acc_K = hesab.KolCode;
                factor.Acc_M = hesab.MoeenCode;
                factor.Acc_T = hesab.TafsiliCode;
                factor.Dealer_K = dealer.KolCode;
                factor.Dealer_M = dealer.MoeenCode;
                factor.Dealer_T = dealer.TafsiliCode;
                factor.DealerPercent = Convert.ToInt32(factorHead.DealerValue);
                factor.Pocket = Convert.ToDouble(factorHead.CashValue);
                factor.SarResid_Date = "";
                // Bed = sumKol + tax + VAT − (discount + cash + bank), floored at 0. With the
                // example above, cash 1000 and bank 500: 2500+75+225−1600 = 1200. Overpaying gives
                // 0, not a negative value.
                factor.Bed = Convert.ToDouble(sumKol+SumRowTax+SumRowVat-(SumRowDiscount + factorHead.CashValue + factorHead.BankValue));
                if (factor.Bed < 0)
                    factor.Bed = 0;
                factor.Number = Convert.ToInt32(factorHead.FactorNumber);
                // The header discount stays 0 here because discounts are carried per line in
                // GoodsDiscont.
                factor.Discont = 0;
                // TruckNum holds tax plus VAT as text, e.g. "300". The read queries return it as
                // TaxValue and add it into the net Total.
                if (SumRowTax+SumRowVat > 0)
                    factor.TruckNum = (SumRowTax+SumRowVat).ToString();
                else
                    factor.TruckNum = "0";
                factor.IsHesab = 1;
                // Keeps the first ten characters of the date. A shorter string throws, which the
                // catch turns into "N".
                factor.Factor_Date = factorHead.FactorDate.Substring(0, 10);
                SolrirexFactorKind factorKind = SolrirexFactorKind.With(DbConnection);
                var type = factorHead.TitleCode;
                // Title code, in/out type and FactorKind all come from the kind record looked up
                // by the requested title code.
                var kind = await factorKind.Fetch(type.ToString());
                factor.TitleCode = kind.Code;
                factor.IO = kind.InOutType;
                factor.FactorKind = kind.Group;
                factor.FactorComment = StringUtils.NormalizePersianNumber(factorHead.FactorComment);
                foreach (var item in factorRows)
                {
                    // The product code is converted to long for the match, so a non-numeric code
                    // throws and the whole invoice becomes "N".
                    var gc = goods.Where(x => x.Code == Convert.ToInt64(item.ProductCode)).FirstOrDefault();
                    if (gc != null)
                    {
                        factor.GoodsCode = Convert.ToInt64(item.ProductCode);
                        factor.Tedad = Convert.ToDecimal(item.Count);
                        factor.Price = Convert.ToDouble(item.Price);
                        // GoodsDiscont stores the line total, per-unit discount times Count, e.g.
                        // 50×2 = 100.
                        factor.GoodsDiscont = Convert.ToDouble(item.RowDiscont * item.Count);
                        factor.StrhCode = Convert.ToInt32(factorHead.StrhCode);
                        factor.StrhCodeDest = 1;
                        factor.GoodsComment = StringUtils.NormalizePersianNumber(item.RowComment);
                        try
                        {
                            // F10 holds quantity divided by the product's Equal, rounded to two
                            // places: Tedad 25 and Equal 12 give "2.08". Equal 0 or any error
                            // gives "".
                            if(gc.Equal!=0)
                                factor.F10 = Math.Round(factor.Tedad / gc.Equal,2).ToString();
                            else
                                factor.F10 = "";
                        }
                        catch (Exception ex)
                        {
                            factor.F10 = "";
                        }

                        // Each line's statement is added with a newline separator. Every line
                        // repeats the same Factor_Num, which is why readers use TOP 1.
                        query += factor.Insert() + "\n";
                    }
                    else
                    {
                        // One unknown product aborts the whole invoice. Statements built for
                        // earlier lines are discarded.
                        queryBuilder.query = "N";
                        LogUtils.WriteException("کالا با کد " + item.ProductCode + " و نام " + item.ProductName + " پیدا نشد", "خطایی در حین ساخت کوئری فاکتور فروش رخ داده است", "BravoFen");
                        return queryBuilder;
                    }
                }
                string document;
                // AndroidFactorKind 4 selects the return posting, which uses only sumKol and the
                // discount. Any other value posts a normal sale with VAT, tax, dealer and
                // payments.
                if (factorHead.AndroidFactorKind == 4)
                {
                    document = await QueryBackFactorDocuments(factor, sumKol, SumRowDiscount);

                }
                else
                {
                    document = await QuerySellFactorDocuments(factor, factorHead, sumKol, SumRowDiscount, SumRowVat,
                        SumRowTax, factorHead.DealerValue);
                }
                // A document failure also fails the invoice, so line inserts never run without
                // their journal entries.
                if (document.Equals("N"))
                {
                    queryBuilder.query = "N";
                    return queryBuilder;
                }
                query += document;
                // ID1 and ID2 become the "FactorNum-SanadNum" result text in InsertFactor.
                queryBuilder.ID1 = factor.Factor_Num;
                queryBuilder.ID2 = factor.Sanad_Num;
                queryBuilder.query = query;
                return queryBuilder;

            }
            catch (Exception ex)
            {
                LogUtils.WriteException(ex.Message, "خطایی در حین ساخت کوئری فاکتور فروش رخ داده است", "BravoFen");
                queryBuilder.query = "N";
                return queryBuilder;
            }
        }

        /// <summary>
        /// Posts a sales return as up to three journal lines under the invoice's document number,
        /// built through CreateDocument.
        /// </summary>
        private async Task<string> QueryBackFactorDocuments(SolrirexFactor factor, decimal sumKol,
            decimal sumDiscount)
        {
            try
            {
                // A null Response makes the field access below throw, which is caught and returned
                // as "N".
                var settingRespnse = await SolrirexAccSetting.With(DbConnection).Fetch(0);
                var setting = settingRespnse.Response;
                var query = "";
                // The BakSell account takes the full amount as Bed, e.g. 2500.
                query += CreateDocument(setting.BakSell_K, setting.BakSell_M, setting.BakSell_T,
                    "فاکتور برگشت از فروش " + factor.Factor_Num.ToString(), Convert.ToDouble(sumKol), 0, 0,factor).Insert() + ";\n";
                // The customer takes Bes of sumKol minus discount with Remain 10, and the comment
                // gets a discount suffix when one exists. With discount 100 this is 2400.
                query += CreateDocument(factor.Acc_K, factor.Acc_M, factor.Acc_T,
                    "فاکتور برگشت از فروش " + factor.Factor_Num.ToString() +
                    (sumDiscount > 0 ? "-تخفیف به مبلغ " + sumDiscount.ToString() : ""), 0,
                    Convert.ToDouble(sumKol - sumDiscount), 10,factor).Insert() + ";\n";
                // The discount account takes the remaining Bes, so Bed 2500 equals Bes 2400+100.
                // Without a discount the customer line alone balances it.
                if (sumDiscount > 0)
                {
                    query += CreateDocument(setting.DisSell_K, setting.DisSell_M, setting.DisSell_T,
                        "تخفیف فاکتور برگشت از فروش " + factor.Factor_Num.ToString(), 0, Convert.ToDouble(sumDiscount), 0,factor).Insert() +
                             ";\n";
                }

                return query;
            }
            catch (Exception ex)
            {
                LogUtils.WriteException(ex.Message, "خطایی در حین ساخت سند فاکتور برگشت از فروش رخ داده است",
                    "BravoFen");
                return "N";
            }
        }
        /// <summary>
        /// Builds the sale journal lines in order: customer, fixed account, discount, VAT, tax,
        /// dealer pair, cash pair, bank pair, shipping and packing. One document object is reused,
        /// and every block resets all fields before Insert().
        /// </summary>
        private async Task<string> QuerySellFactorDocuments(SolrirexFactor factor, FactorHeadInput factorHead, decimal sumKol, decimal SumDiscount,decimal SumVat,decimal SumTax,decimal sumDealer)
        {
            var query = "";
            try
            {
                var settingRespnse = await SolrirexAccSetting.With(DbConnection).Fetch(0);
                var setting = settingRespnse.Response;
                var vatSetting = await SolrirexVATSetting.With(DbConnection).Fetch(0);
                SolrirexDocument document = new SolrirexDocument(DbConnection);
                // Customer line: Bed = sumKol − discount + VAT + tax with Remain 10, e.g.
                // 2500−100+225+75 = 2700.
                document.Sanad_Num = factor.Sanad_Num;
                document.SanadDate = factor.Factor_Date;
                document.KolCode = factor.Acc_K;
                document.MoeenCode = factor.Acc_M;
                document.TafsiliCode = factor.Acc_T;
                document.Comment = "فاکتور فروش " + factor.Factor_Num.ToString() + " " +
                                   (SumDiscount > 0 ? "-تخفیف به مبلغ " + SumDiscount.ToString() : "");
                document.Bed = Convert.ToDouble(sumKol - SumDiscount + SumVat+SumTax);
                document.Bes = 0;
                document.Factor_Num = factor.Factor_Num ;
                document.Remain = 10;
                document.CostCenterCode = 0;
                query += document.Insert() + ";\n";
               
                document.Sanad_Num = factor.Sanad_Num ;
                document.SanadDate = factor.Factor_Date;
                // Account 60-1-0 is hard-coded and takes Bes of the gross sumKol.
                var v = 60;
                var m = 1;
                var t = 0;
                document.KolCode = v;
                document.MoeenCode = m;
                document.TafsiliCode = t;
                document.Comment = "فاکتور فروش " + factor.Factor_Num.ToString();
                document.Bed = 0;
                document.Bes = Convert.ToDouble(sumKol);
                document.Factor_Num = factor.Factor_Num;
                document.Remain = 0;
                document.CostCenterCode = 0;
                query += document.Insert() + ";\n";

                // Discount takes Bed while VAT and tax take Bes, so with the example Bed 2700+100
                // = 2800 equals Bes 2500+225+75.
                if (SumDiscount > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = setting.DisSell_K;
                    document.MoeenCode = setting.DisSell_M;
                    document.TafsiliCode = setting.DisSell_T;
                    document.Comment = "تخفیف فاکتور فروش " + factor.Factor_Num.ToString();
                    document.Bed = Convert.ToDouble(SumDiscount);
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                }
                
                if (SumVat > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = vatSetting.VATSale_K;
                    document.MoeenCode = vatSetting.VATSale_M;
                    document.TafsiliCode = vatSetting.VATSale_T;
                    document.Comment = "مالیات بر ارزش افزوده فروش برای فاکتور  " + factor.Factor_Num.ToString();
                    document.Bed = 0;
                    document.Bes = Convert.ToDouble(SumVat);
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                }
                
                if (SumTax > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = vatSetting.AvarezSale_K;
                    document.MoeenCode = vatSetting.AvarezSale_M;
                    document.TafsiliCode = vatSetting.AvarezSale_T;
                    document.Comment = "عوارض فروش برای فاکتور  " + factor.Factor_Num.ToString();
                    document.Bed = 0;
                    document.Bes = Convert.ToDouble(SumTax);
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                }

                // sumDealer is factorHead.DealerValue. It posts as Bed to the dealer account from
                // settings and the same amount as Bes to the invoice's dealer account.
                if (sumDealer > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = setting.Dealer_K;
                    document.MoeenCode = setting.Dealer_M;
                    document.TafsiliCode = setting.Dealer_T;
                    document.Comment = "هزینه بازاریابی برای فاکتور فروش  " + factor.Factor_Num.ToString();
                    document.Bed = Convert.ToDouble(sumDealer);
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                    
                    
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Dealer_K;
                    document.MoeenCode = factor.Dealer_M;
                    document.TafsiliCode = factor.Dealer_T;
                    document.Comment = "هزینه بازاریابی برای فاکتور فروش  " + factor.Factor_Num.ToString();
                    document.Bed = 0;
                    document.Bes = Convert.ToDouble(sumDealer);
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                }
                // Cash at invoice: Bed to the account from CashCode and Bes to the customer, both
                // for the Pocket value set in the builder.
                if (factor.Pocket > 0)
                {

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    var hc=SolrirexAccount.With(DbConnection).HesabSplitter(factorHead.CashCode);
                    document.KolCode = hc.KolCode;
                    document.MoeenCode = hc.MoeenCode;
                    document.TafsiliCode = hc.TafsiliCode;
                    document.Comment = "نقدی فاکتور فروش " + factor.Factor_Num.ToString() + " " + factorHead.AccountName;
                    document.Bed = factor.Pocket;
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "نقدی فاکتور فروش " + factor.Factor_Num.ToString();
                    document.Bed = 0;
                    document.Bes = factor.Pocket;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                }

                // Bank lines use the next document number (Sanad_Num+1) with Factor_Num 0, so the
                // invoice-linked sums in QueryNetHeadsAsync do not count them.
                if (factorHead.BankValue>0)
                {
                    document.Sanad_Num = factor.Sanad_Num+1;
                    document.SanadDate = factor.Factor_Date;
                    var hb=SolrirexAccount.With(DbConnection).HesabSplitter(factorHead.BankCode);
                    document.KolCode = hb.KolCode;
                    document.MoeenCode = hb.MoeenCode;
                    document.TafsiliCode = hb.TafsiliCode;
                    document.Comment = "واریز بانک فاکتور فروش " + factor.Factor_Num.ToString() + " " + factorHead.AccountName;
                    document.Bed = Convert.ToDouble(factorHead.BankValue);
                    document.Bes = 0;
                    document.Factor_Num = 0;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num+1;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "واریز بانک فاکتور فروش " + factor.Factor_Num.ToString();
                    document.Bed = 0;
                    document.Bes = Convert.ToDouble(factorHead.BankValue);
                    document.Factor_Num =0;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                    // The tbl_FactorField row records which document number holds the bank payment
                    // of this invoice.
                    query += InsertFactorField(factor.Factor_Num , factor.TitleCode, factor.Sanad_Num + 1) + "\n";
                }

                // Shipping: Bed to the customer with Remain 10 and Bes to the account from
                // CostTruckCode. A tbl_FactorCost row with IsAdd true is also written.
                if (factorHead.CostTruckValue > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "بابت هزینه ارسال";
                    document.Bed = (double)factorHead.CostTruckValue;
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 10;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    var hc=SolrirexAccount.With(DbConnection).HesabSplitter(factorHead.CostTruckCode);
                    document.KolCode = hc.KolCode;
                    document.MoeenCode = hc.MoeenCode;
                    document.TafsiliCode = hc.TafsiliCode;
                    document.Comment = "بابت هزینه ارسال";
                    document.Bed = 0;
                    document.Bes = (double)factorHead.CostTruckValue;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                    
                    tbl_FactorCost fc = new tbl_FactorCost();
                    fc.Factor_Num = factor.Factor_Num;
                    fc.FactorKind = factor.FactorKind;
                    fc.TitleCode = factor.TitleCode; 
                    fc.CName = "هزینه ارسال";
                    fc.Price = (double)factorHead.CostTruckValue;
                    fc.IsAdd = true;
                    query += fc.Insert() + ";\n";
                }
                // Packing follows the same pattern as shipping, with its own cost account and cost
                // name.
                if (factorHead.CostPackValue > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "بابت هزینه بسته بندی";
                    document.Bed = (double)factorHead.CostPackValue;
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 10;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    var hpc=SolrirexAccount.With(DbConnection).HesabSplitter(factorHead.CostPackCode);
                    document.KolCode = hpc.KolCode;
                    document.MoeenCode = hpc.MoeenCode;
                    document.TafsiliCode = hpc.TafsiliCode;
                    document.Comment = "بابت هزینه بسته بندی";
                    document.Bed = 0;
                    document.Bes = (double)factorHead.CostPackValue;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                    tbl_FactorCost fc = new tbl_FactorCost();
                    fc.Factor_Num = factor.Factor_Num;
                    fc.FactorKind = factor.FactorKind;
                    fc.TitleCode = factor.TitleCode; 
                    fc.CName = "هزینه بسته بندی";
                    fc.Price = (double)factorHead.CostPackValue;
                    fc.IsAdd = true;
                    query += fc.Insert() + ";\n";
                }
                return query;
            }
            catch (Exception ex)
            {
                // Any exception, including missing settings, is logged and returns "N", which
                // aborts the invoice.
                LogUtils.WriteException(ex.Message, " خطا در حین ایجاد کوئری اسناد فاکتور فروش", "BravoFen");
                return "N";
            }
        }
        /// <summary>
        /// Builder for InsertPayFactor. Discount, tax and VAT come from the header totals instead
        /// of row sums, and document lines come from QuerySellPayFactorDocuments.
        /// </summary>
        private async Task<QueryBuilder> QueryPaySellFactor(FactorHeadInput factorHead, List<FactorRowInput> factorRows, double dealerPersent,string transCode,bool agentPay)
        {
            var queryBuilder = new QueryBuilder();
            var factor = new SolrirexFactor(DbConnection);
            string query = "";
            var goods = await SolrirexProduct.With(DbConnection).FetchList();

            var hesab = SolrirexAccount.With(DbConnection).HesabSplitter(factorHead.AccountCode);
            var dealer = SolrirexAccount.With(DbConnection).HesabSplitter(factorHead.DealerCode);
            

            try
            {
                // Only the gross total is summed from rows. Header FactorDiscount, TaxValue and
                // VatValue are used as given.
                decimal sumKol = factorRows.Sum(x => x.Price * Convert.ToDecimal(x.Count));
                decimal SumDiscount = factorHead.FactorDiscount;
                decimal SumTax = factorHead.TaxValue;
                decimal SumVat = factorHead.VatValue;
                
                factor.Factor_Num = await GetNewFactorNum(factorHead.TitleCode.ToString());
                factor.Sanad_Num = await SolrirexDocument.With(DbConnection).GetNewDocumentNumber();
                factor.Acc_K = hesab.KolCode;
                factor.Acc_M = hesab.MoeenCode;
                factor.Acc_T = hesab.TafsiliCode;
                factor.Dealer_K = dealer.KolCode;
                factor.Dealer_M = dealer.MoeenCode;
                factor.Dealer_T = dealer.TafsiliCode;
                factor.DealerPercent = Convert.ToInt32(factorHead.DealerValue);
                factor.Pocket = Convert.ToDouble(factorHead.CashValue);
                factor.SarResid_Date = "";
                // Same Bed formula as the sale builder, using header totals:
                // 2500+75+225−(100+1000+500) = 1200, floored at 0.
                factor.Bed = Convert.ToDouble(sumKol + SumTax + SumVat - (SumDiscount + factorHead.CashValue + factorHead.BankValue));
                if (factor.Bed < 0)
                    factor.Bed = 0;
                factor.Number = Convert.ToInt32(factorHead.FactorNumber);
                // Unlike the sale builder, the header discount is stored in Discont, and line
                // discounts are stored without multiplying by Count.
                factor.Discont = Convert.ToDouble(SumDiscount);
                if (SumTax + SumVat > 0)
                    factor.TruckNum = (SumTax+SumVat).ToString();
                else
                    factor.TruckNum = "0";
                factor.IsHesab = 1;
                factor.Factor_Date = factorHead.FactorDate.Substring(0, 10);
                SolrirexFactorKind factorKind = SolrirexFactorKind.With(DbConnection);
                var type = factorHead.TitleCode;
                var kind = await factorKind.Fetch(type.ToString());
                factor.TitleCode = kind.Code;
                factor.IO = kind.InOutType;
                factor.FactorKind = kind.Group;
                factor.FactorComment = StringUtils.NormalizePersianNumber(factorHead.FactorComment);
                foreach (var item in factorRows)
                {
                    var gc = goods.Where(x => x.Code == Convert.ToInt64(item.ProductCode)).FirstOrDefault();
                    if (gc != null)
                    {
                        factor.GoodsCode = Convert.ToInt64(item.ProductCode);
                        factor.Tedad = Convert.ToDecimal(item.Count);
                        factor.Price = Convert.ToDouble(item.Price);
                        // GoodsDiscont takes RowDiscont as is, so 50 stays 50 for a two-unit line.
                        factor.GoodsDiscont = Convert.ToDouble(item.RowDiscont );
                        factor.StrhCode = Convert.ToInt32(factorHead.StrhCode);
                        factor.StrhCodeDest = 1;
                        factor.GoodsComment = StringUtils.NormalizePersianNumber(item.RowComment);
                        try
                        {
                            if(gc.Equal!=0)
                                factor.F10 =Math.Round(factor.Tedad / gc.Equal,2).ToString();
                            else
                                factor.F10 = "";
                        }
                        catch (Exception ex)
                        {
                            factor.F10 = "";
                        }

                        query += factor.Insert() + "\n";
                    }
                    else
                    {
                        queryBuilder.query = "N";
                        LogUtils.WriteException("کالا با کد " + item.ProductCode + " و نام " + item.ProductName + " پیدا نشد", "خطایی در حین ساخت کوئری فاکتور فروش رخ داده است", "BravoFen");
                        return queryBuilder;
                    }
                }
                // There is no return branch here. Every invoice goes through the pay-sale posting.
                var document = await QuerySellPayFactorDocuments(factor, factorHead, sumKol, SumDiscount, SumVat,
                    SumTax, factorHead.DealerValue,dealerPersent,transCode,agentPay);
                if (document.Equals("N"))
                {
                    queryBuilder.query = "N";
                    return queryBuilder;
                }
                query += document;
                queryBuilder.ID1 = factor.Factor_Num;
                queryBuilder.ID2 = factor.Sanad_Num;
                queryBuilder.query = query;
                return queryBuilder;

            }
            catch (Exception ex)
            {
                LogUtils.WriteException(ex.Message, "خطایی در حین ساخت کوئری فاکتور فروش رخ داده است", "BravoFen");
                queryBuilder.query = "N";
                return queryBuilder;
            }
        }
        /// <summary>
        /// Posts a sale with dealer, cash, bank and agent-transfer handling. Shared blocks match
        /// QuerySellFactorDocuments except where the comments below note a difference.
        /// </summary>
        private async Task<string> QuerySellPayFactorDocuments(SolrirexFactor factor, FactorHeadInput factorHead,decimal sumKol, decimal SumDiscount,decimal SumVat,decimal SumTax,decimal sumDealer,double dealerPersent,string transCode,bool agentPay)
        {
            var query = "";
            try
            {
                // When dealerPersent is positive, sumDealer grows by a tenth of itself: 1000
                // becomes 1100. That value is used in every dealer-related line below.
                if (dealerPersent > 0)
                {
                    var dealerAmount=sumDealer * 10 / 100;
                    sumDealer += (decimal)dealerAmount;
                }
                var settingRespnse = await SolrirexAccSetting.With(DbConnection).Fetch(0);
                var setting = settingRespnse.Response;
                var vatSetting = await SolrirexVATSetting.With(DbConnection).Fetch(0);
                SolrirexDocument document = new SolrirexDocument(DbConnection);
                document.Sanad_Num = factor.Sanad_Num;
                document.SanadDate = factor.Factor_Date;
                document.KolCode = factor.Acc_K;
                document.MoeenCode = factor.Acc_M;
                document.TafsiliCode = factor.Acc_T;
                document.Comment = "فاکتور فروش " + factor.Factor_Num.ToString() + " " +
                                   (SumDiscount > 0 ? "-تخفیف به مبلغ " + SumDiscount.ToString() : "");
                // Customer Bed = sumKol − discount + tax + VAT with Remain 10, the same as the
                // sale posting.
                document.Bed = Convert.ToDouble(sumKol - SumDiscount + SumTax + SumVat);
                document.Bes = 0;
                document.Factor_Num = factor.Factor_Num ;
                document.Remain = 10;
                document.CostCenterCode = 0;
                query += document.Insert() + ";\n";
               
                document.Sanad_Num = factor.Sanad_Num ;
                document.SanadDate = factor.Factor_Date;
                const int v = 60;
                const int m = 1;
                const int t = 0;
                document.KolCode = v;
                document.MoeenCode = m;
                document.TafsiliCode = t;
                document.Comment = "فاکتور فروش " + factor.Factor_Num.ToString();
                document.Bed = 0;
                var bes=Convert.ToDouble(sumKol);
                document.Bes = bes;
                document.Factor_Num = factor.Factor_Num;
                document.Remain = 0;
                document.CostCenterCode = 0;
                query += document.Insert() + ";\n";
                
                if (SumDiscount > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = setting.DisSell_K;
                    document.MoeenCode = setting.DisSell_M;
                    document.TafsiliCode = setting.DisSell_T;
                    document.Comment = "تخفیف فاکتور فروش " + factor.Factor_Num.ToString();
                    document.Bed = Convert.ToDouble(SumDiscount);
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                }
                
                if (SumVat > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = vatSetting.VATSale_K;
                    document.MoeenCode = vatSetting.VATSale_M;
                    document.TafsiliCode = vatSetting.VATSale_T;
                    document.Comment = "مالیات بر ارزش افزوده فروش برای فاکتور  " + factor.Factor_Num.ToString();
                    document.Bed = 0;
                    // VAT is taken from factorHead.VatValue, the same value QueryPaySellFactor
                    // passed in as SumVat.
                    document.Bes = Convert.ToDouble(factorHead.VatValue);
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                }
                
                if (SumTax > 0)
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = vatSetting.AvarezSale_K;
                    document.MoeenCode = vatSetting.AvarezSale_M;
                    document.TafsiliCode = vatSetting.AvarezSale_T;
                    document.Comment = "عوارض فروش برای فاکتور  " + factor.Factor_Num.ToString();
                    document.Bed = 0;
                    // Tax likewise comes from factorHead.TaxValue, matching SumTax.
                    document.Bes = Convert.ToDouble(factorHead.TaxValue);
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                }

                // Only one dealer line is written. With agentPay it is Bed to the settings dealer
                // account, otherwise Bes to the invoice's dealer account.
                if (sumDealer > 0)
                {
                    if (agentPay)
                    {
                        document.Sanad_Num = factor.Sanad_Num;
                        document.SanadDate = factor.Factor_Date;
                        document.KolCode = setting.Dealer_K;
                        document.MoeenCode = setting.Dealer_M;
                        document.TafsiliCode = setting.Dealer_T;
                        document.Comment = "هزینه بازاریابی برای فاکتور فروش  " + factor.Factor_Num.ToString();
                        document.Bed = Convert.ToDouble(sumDealer);
                        document.Bes = 0;
                        document.Factor_Num = factor.Factor_Num;
                        document.Remain = 0;
                        query += document.Insert() + ";\n";
                    }
                    else
                    {
                        document.Sanad_Num = factor.Sanad_Num;
                        document.SanadDate = factor.Factor_Date;
                        document.KolCode = factor.Dealer_K;
                        document.MoeenCode = factor.Dealer_M;
                        document.TafsiliCode = factor.Dealer_T;
                        document.Comment = "هزینه بازاریابی برای فاکتور فروش  " + factor.Factor_Num.ToString();
                        document.Bed = 0;
                        document.Bes = Convert.ToDouble(sumDealer);
                        document.Factor_Num = factor.Factor_Num;
                        document.Remain = 0;
                        document.CostCenterCode = 0;
                        query += document.Insert() + ";\n";
                    }
                }
                if (factor.Pocket > 0)
                {

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    var hc=SolrirexAccount.With(DbConnection).HesabSplitter(factorHead.CashCode);
                    document.KolCode = hc.KolCode;
                    document.MoeenCode = hc.MoeenCode;
                    document.TafsiliCode = hc.TafsiliCode;
                    document.Comment = "نقدی فاکتور فروش " + factor.Factor_Num.ToString() + " " + factorHead.AccountName;
                    // With agentPay the cash Bed is reduced by sumDealer, e.g. Pocket 5000 and
                    // sumDealer 1100 give 3900. The customer Bes below stays at the full 5000.
                    document.Bed = factor.Pocket-(agentPay ? Convert.ToDouble(sumDealer) : 0);
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "نقدی فاکتور فروش " + factor.Factor_Num.ToString();
                    document.Bed = 0;
                    document.Bes = factor.Pocket;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                }

                if (factorHead.BankValue>0)
                {
                    document.Sanad_Num = factor.Sanad_Num+1;
                    document.SanadDate = factor.Factor_Date;
                    var hc=SolrirexAccount.With(DbConnection).HesabSplitter(factorHead.BankCode);
                    document.KolCode = hc.KolCode;
                    document.MoeenCode = hc.MoeenCode;
                    document.TafsiliCode = hc.TafsiliCode;
                    document.Comment = "واریز بانک فاکتور فروش " + factor.Factor_Num.ToString() + " " + factorHead.AccountName;
                    document.Bed = Convert.ToDouble(factorHead.BankValue);
                    document.Bes = 0;
                    document.Factor_Num = 0;
                    document.Remain = 0;
                    // Unlike the sale posting, the first bank line does not reset CostCenterCode
                    // and keeps the value from the previous block.
                    query += document.Insert() + ";\n";

                    document.Sanad_Num = factor.Sanad_Num+1;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Acc_K;
                    document.MoeenCode = factor.Acc_M;
                    document.TafsiliCode = factor.Acc_T;
                    document.Comment = "واریز بانک فاکتور فروش " + factor.Factor_Num.ToString();
                    document.Bed = 0;
                    document.Bes = Convert.ToDouble(factorHead.BankValue);
                    document.Factor_Num =0;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                    query += InsertFactorField(factor.Factor_Num , factor.TitleCode, factor.Sanad_Num + 1) + "\n";
                }
                // "0-0-0" means no transfer account. Any other code adds the agent transfer pair.
                if (transCode != "0-0-0")
                {
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    var da = SolrirexAccount.With(DbConnection);
                    var hc =da.HesabSplitter(transCode);
                    document.KolCode = hc.KolCode;
                    document.MoeenCode = hc.MoeenCode;
                    document.TafsiliCode = hc.TafsiliCode;
                    document.Comment = "واریز نماینده بابت  " + factor.Factor_Num.ToString() + " " + factorHead.AccountName;
                    // The transfer Bed is sumKol plus a tenth: 2500 becomes 2750.
                    var bed = (double)sumKol;
                    bed = bed+(bed * 10/100);
                    document.Bed = bed;
                    document.Bes = 0;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                    
                    document.Sanad_Num = factor.Sanad_Num;
                    document.SanadDate = factor.Factor_Date;
                    document.KolCode = factor.Dealer_K;
                    document.MoeenCode = factor.Dealer_M;
                    document.TafsiliCode = factor.Dealer_T;
                    document.Comment = "واریز نماینده  " + factor.Factor_Num.ToString();
                    document.Bed = 0;
                    // The invoice's dealer account takes Bes of that amount minus sumDealer, e.g.
                    // 2750 − 1100 = 1650.
                    document.Bes = bed- (double)sumDealer;
                    document.Factor_Num = factor.Factor_Num;
                    document.Remain = 0;
                    document.CostCenterCode = 0;
                    query += document.Insert() + ";\n";
                    
                }
                
                return query;
            }
            catch (Exception ex)
            {
                LogUtils.WriteException(ex.Message, " خطا در حین ایجاد کوئری اسناد فاکتور فروش", "BravoFen");
                return "N";
            }
        }

        /// <summary>
        /// Returns the insert text only. The caller appends it to the batch, so it runs with the
        /// rest.
        /// </summary>
        public string InsertFactorField(int Factor_Num, int TitleCode, int Sanad_Num_POS)
        {
            string MCMD = " insert into tbl_FactorField(" +
                          "[Factor_Num]," +
                          "[TitleCode]," +
                          "[Sanad_Num_POS]) values(" +
                          Factor_Num.ToString() + "," +
                          TitleCode.ToString() + "," +
                          Sanad_Num_POS.ToString() + ")";
            return MCMD;
        }

        /// <summary>
        /// Copies document number, date and Factor_Num from the factor and fixes CostCenterCode at
        /// 0. Only account, comment, amounts and Remain vary per call.
        /// </summary>
        private SolrirexDocument CreateDocument(int k, int m, int t, string comment, double bed, double bes, int remain,SolrirexFactor factor)
        {
            return new SolrirexDocument(DbConnection)
            {
                Sanad_Num = factor.Sanad_Num,
                SanadDate = factor.Factor_Date,
                KolCode = k,
                MoeenCode = m,
                TafsiliCode = t,
                Comment = comment,
                Bed = bed,
                Bes = bes,
                Factor_Num = factor.Factor_Num,
                Remain = remain,
                CostCenterCode = 0
            };
        }
    }
}
