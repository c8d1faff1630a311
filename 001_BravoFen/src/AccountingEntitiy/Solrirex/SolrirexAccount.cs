/*
 * Reads and writes ledger accounts held in a three-level Kol/Moeen/Tafsili hierarchy, where one
 * account is addressed by a dashed code written tafsili first, then moeen, then kol. Lookups
 * append filters to the shared AccQuery text and map the rows onto Account objects. Insert and
 * InsertPerson pick the next free code, build the account row and its tbl_Telephone contact row,
 * and send both in one database call. HesabSplitter, HesabConnector and ToString convert between
 * the dashed string and the three integers. Each query opens a new JDataBase on the entity's
 * DbConnection.
 */
using System.Data;
using BravoFen.AccountingEntitiy.Solrirex.DAL;
using BravoFen.AccountingEntitiy.Solrirex.Validation;
using BravoFen.Domains.Accounts;
using BravoFen.Model;
using CyviTec.Tools;

namespace BravoFen.AccountingEntitiy.Solrirex
{
    /// <summary>
    /// Serves two roles: an account value (Remain, codes, HesabName and the other properties,
    /// filled by DataRow2Hesab) and a service whose methods query the database. Use the
    /// connection-taking constructor or With, because the parameterless constructor does not call
    /// SetDbConnection and leaves the validator null.
    /// </summary>
    public class SolrirexAccount : BaseEntity
    {
        /// <summary>
        /// Keys matched against the Name column of AccSeetingQuery by GetAccountCode. Maliat,
        /// Awarez and Prize have no branch in that query, so a lookup with them finds no row and
        /// comes back with HasError set.
        /// </summary>
        public static string Other = "Other";
        public static string Bank = "Bank";
        public static string Bed = "Bed";
        public static string BakSell = "BakSell";
        public static string Bes = "Bes";
        public static string DlDoc = "DlDoc";
        public static string Dealer = "Dealer";
        public static string DisBuy = "DisBuy";
        public static string DisSell = "DisSell";
        public static string RecDoc = "RecDoc";
        public static string Cash = "Cash";
        public static string Sell = "Sell";
        public static string Cost = "Cost";
        public static string Buy = "Buy";
        public static string Maliat = "Maliat";
        public static string Awarez = "Awarez";
        public static string Prize = "Prize";

        /// <summary>
        /// Turns the single settings row of tbl_AccSetting into one row per purpose with columns
        /// Title, Kol, Moeen, Tafsili and Name, so GetAccountCode can filter by Name. The 'Bes' row
        /// reads the Jary_ columns rather than Bes_ columns.
        /// </summary>
        public static string AccSeetingQuery = "(SELECT Title = N'صندوق',Cash_K AS Kol,Cash_M AS Moeen,Cash_T AS Tafsili,Name = 'Cash' FROM[tbl_AccSetting] \r\n                          UNION\r\n                        SELECT Title = N'فروش',Sell_K,Sell_M,Sell_T,Name = 'Sell' FROM[tbl_AccSetting]\r\n                          UNION\r\n                        SELECT Title = N'پورسانت',Dealer_K,Dealer_M,Dealer_T,Name = 'Dealer' FROM[tbl_AccSetting]\r\n                            UNION\r\n                        SELECT Title = N'برگشت از فروش',BakSell_K,BakSell_M,BakSell_T,Name = 'BakSell' FROM[tbl_AccSetting]\r\n                            UNION\r\n                        SELECT Title = N'تخفیفات فروش',DisSell_K,DisSell_M,DisSell_T,Name = 'DisSell' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'تخفیفات خرید',DisBuy_K,DisBuy_M,DisBuy_T,Name = 'DisBuy' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'اشخاص متفرقه',Other_K,Other_M,Other_T,Name = 'Other' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'بانک',Bank_K,Bank_M,Bank_T,Name = 'Bank' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'دریافتنی',RecDoc_K,RecDoc_M,RecDoc_T,Name = 'RecDoc' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'پرداختنی',DlDoc_K,DlDoc_M,DlDoc_T,Name = 'DlDoc' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'هزینه ها',Cost_K,Cost_M,Cost_T,Name = 'Cost' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'بستانکاران',Jary_K,Jary_M,Jary_T,Name = 'Bes' FROM[tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title=N'فاکتور خرید',Buy_K,Buy_M,Buy_T,Name='Buy' FROM [tbl_AccSetting]\r\n                        UNION\r\n                        SELECT Title = N'بدهکاران',Bed_K,Bed_M,Bed_T,Name = 'Bed' FROM[tbl_AccSetting])";
        /// <summary>
        /// Base select for account lists; it ends in "where 1=1" so callers can append clauses that
        /// begin with " and". Its aliases (Name, Code, AccType, Category, KolName and so on) are
        /// the names ConvertDataTable maps onto Account, so renaming one breaks the mapping.
        /// </summary>
        public static string AccQuery = "SELECT \r\n\tisnull(V.Remain,0) as [Remain],\r\n\t(SELECT MaxCredit FROM VW_MaxCredit where KolCode=V.KolCode and MoeenCode=V.MoeenCode and TafsiliCode=V.TafsiliCode) as 'MaxCredit'\t\r\n\t,[HesabName] as Name--\r\n\t,[HCode] as Code--\r\n\t,[Tel]as Tel--\r\n\t,[Mobile] as Mobile--\r\n\t,[Address] as Address--\r\n\t,[Other] as Other--\r\n\t,[CodeEco] as CodeEco--\r\n\t,[CodeNat] as CodeNat--\r\n\t,[CodePost] as CodePost--\r\n\t,[Fd5] as LatLang--\r\n\t,isnull([HType],0)as AccType--\r\n\t,AccTypeTitle=''--\r\n\t,[ZipCode]as ZipCode--\r\n\t,[Email] as Email--\t\r\n\t,City='' --\r\n\t,State=''--\r\n\t,((select cname from tbl_Kol where tbl_Kol.Code=V.KolCode)+'-'+(select cname from tbl_Moeen where tbl_Moeen.KolCode=V.KolCode and tbl_Moeen.Code=v.MoeenCode)) as Category\r\n\t,CAST(V.KolCode AS varchar(20)) as KolCode,CAST(V.MoeenCode AS varchar(20)) as MoeenCode\r\n\t,(select cname from tbl_Kol where tbl_Kol.Code=V.KolCode) as KolName\r\n\t,(select cname from tbl_Moeen where tbl_Moeen.KolCode=V.KolCode and tbl_Moeen.Code=V.MoeenCode) as MoeenName\r\n\tFROM [VW_HCodeAndRemain] as V left join tbl_Telephone as T on V.KolCode=T.KolCode and V.MoeenCode=T.MoeenCode and V.TafsiliCode=T.TafsiliCode where 1=1 ";
        /// <summary>
        /// Set only by the connection-taking constructor; Insert calls it to validate the contact
        /// row.
        /// </summary>
        private readonly SolrirexAccountValidation _solrirexAccountValidation;
        /// <summary>
        /// Filters by name substring. Single quotes are doubled so the text stays inside the SQL
        /// literal, but % and _ in the query keep their LIKE meaning. No match gives an empty list,
        /// never null.
        /// </summary>
        public async Task<List<Account>> FetchList(string query = "")
        {
            var sql = AccQuery;
            if (query.Length > 0)
            {
                sql += " and HesabName like '%" + query.Replace("'", "''") + "%' ";
            }
            var db = new JDataBase(DbConnection.AbslouteConnection);
            var dt = await db.Select(sql);
            if (dt.Rows.Count > 0)
            {
                return ConvertDataTable<Account>(dt);
            }
            return new List<Account>();
        }
        /// <summary>
        /// Matches either a name substring or an exact HCode, and returns the first row or null
        /// when nothing matches. Insert relies on the HCode branch to reload the account it just
        /// created.
        /// </summary>
        public async Task<Account?> Fetch(string query = "")
        {
            var sql = $"{AccQuery}";
            if (query.Length > 0)
            {
                // The same escaped text is used twice: once inside the LIKE pattern and once as an
                // exact HCode comparison.
                sql += $" and (HesabName like '%" + query.Replace("'", "''") + $"%' or HCode='{query.Replace("'", "''")}')";
            }
            var db = new JDataBase(DbConnection.AbslouteConnection);
            var dt = await db.Select(sql);
            if (dt.Rows.Count > 0)
            {
                return ConvertDataTable<Account>(dt)[0];
            }
            return null;
        }
        public SolrirexAccount() { }
        public static SolrirexAccount With(ConnectionStringModel dbConnection)
        {
            return new SolrirexAccount(dbConnection);
        }
        /// <summary>
        /// SetDbConnection has to run before any query, since every method reads
        /// DbConnection.AbslouteConnection.
        /// </summary>
        public SolrirexAccount(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
            _solrirexAccountValidation = new SolrirexAccountValidation(dbConnection);
        }
        public double Remain { get; set; }
        public string HesabName { get; set; }
        public int KolCode { get; set; }
        public int MoeenCode { get; set; }
        public int TafsiliCode { get; set; }
        /// <summary>
        /// Dashed code in the form tafsili-moeen-kol, the same layout produced by ToString and
        /// HesabConnector.
        /// </summary>
        public string HCode { get; set; }
        public double MaxCredit { get; set; }
        public string AccNum { get; set; }

        /// <summary>
        /// account.Category selects the level of the new row. A Moeen code above zero adds a
        /// Tafsili under that Kol/Moeen, and a zero Moeen adds a new Moeen under the Kol. The
        /// account row and the contact row are built as SQL text, run together, and then the new
        /// account is read back. Validation failure or a failed execute sets HasError with the
        /// message.
        /// </summary>
        public async Task<ResponseAcc<Account>> Insert(Account account)
        {
            var myResult = new ResponseAcc<Account>();
            var reTel = new tbl_Telephone();
            var hesabQuery = string.Empty;
            // For example, "0-5-12" splits into Kol 12, Moeen 5 and Tafsili 0, which takes the
            // first branch. "0-0-12" gives Moeen 0, which takes the else branch. Text that cannot
            // be parsed gives all zeros, which creates a Moeen under Kol 0.
            var s = HesabSplitter(account.Category);
            if (s.MoeenCode > 0)
            {
                // Next free Tafsili under this Kol/Moeen; see GetNewTafsili for the empty and
                // non-Solrirex cases.
                s.TafsiliCode = await GetNewTafsili(s.KolCode, s.MoeenCode);
                var reTafsili = new tbl_Tafsili
                {
                    CName = account.Name.SafeFarsiStrReverse(),
                    KolCode = s.KolCode,
                    MoeenCode = s.MoeenCode,
                    Code = s.TafsiliCode,
                    MaxCredit = 0,
                    AccNum = "",
                    FirstRemain = 0,


                };
                // The contact row must carry the same three codes as the account row, because
                // AccQuery joins tbl_Telephone on all three.
                reTel.KolCode = reTafsili.KolCode;
                reTel.MoeenCode = reTafsili.MoeenCode;
                reTel.TafsiliCode = reTafsili.Code;
                reTel.CName = reTafsili.CName.SafeFarsiStrReverse();
                hesabQuery = reTafsili.Insert();
            }
            else
            {
                // Next free Moeen code under the Kol. The contact row then uses Tafsili 0, so the
                // new code reads "0-m-k".
                s.MoeenCode = await GetNewMoeenCode(s.KolCode);
                var reMoeen = new tbl_Moeen
                {
                    CName = account.Name.SafeFarsiStrReverse(),
                    KolCode = s.KolCode,
                    Code = s.MoeenCode,
                    FirstRemain = 0,
                    AccNum = "",
                    MaxCredit = 0,
                };
                reTel.CName = reMoeen.CName;
                reTel.KolCode = reMoeen.KolCode;
                reTel.MoeenCode = reMoeen.Code;
                reTel.TafsiliCode = 0;
                hesabQuery = reMoeen.Insert();
            }
            reTel.Tel = account.Tel;
            reTel.Mobile = account.Mobile;
            reTel.Address = account.Address?.SafeFarsiStrReverse() ?? "";
            // State and city are stored joined by a dash in the Other column. When both are null
            // this stores a lone "-".
            reTel.Other = (account.State + "-" + account.City).SafeFarsiStrReverse();
            reTel.CodeEco = account.CodeEco;
            reTel.CodeNat = account.CodeNat;
            reTel.Fd5 = account.LatLang;
            // Only the contact row is validated; the account row text is not checked before it is
            // executed.
            var validateTel = await _solrirexAccountValidation.Validate(reTel);
            if (!validateTel.HasError)
            {
                var db = new JDataBase(DbConnection.AbslouteConnection);

                // Both INSERT statements go in one batch separated by ";". No transaction is
                // opened here, unlike InsertPerson.
                if (await db.ExecuteQuery(hesabQuery + ";" + reTel.Insert()))
                {
                    // Reloads by the new dashed code so the response holds the row as AccQuery
                    // reports it, including Remain and Category.
                    var myHesab = await Fetch(HesabConnector(reTel.KolCode, reTel.MoeenCode, reTel.TafsiliCode));

                    myResult.Response = myHesab;
                }
                else
                {
                    myResult.ErrorMessage = db.HasError;
                    myResult.HasError = true;
                }
            }
            else
            {
                myResult.HasError = true;
                myResult.ErrorMessage = validateTel.ErrorMessage;
            }
            return myResult;
        }
        /// <summary>
        /// Adds a person as a Tafsili under an existing Kol/Moeen. The order is: input checks, a
        /// check that the Moeen exists, code allocation, then one transaction with both inserts. On
        /// success it returns the new dashed code, such as "7-5-12" for Kol 12, group 5 and new
        /// code 7.
        /// </summary>
        public async Task<ResponseAcc<string>> InsertPerson(NewPersonInput i)
        {
            var validationError = ValidatePerson(i);
            if (validationError.Length > 0)
            {
                return new ResponseAcc<string> { HasError = true, ErrorMessage = validationError };
            }

            var db = new JDataBase(DbConnection.AbslouteConnection);
            // COUNT(*) always yields one row, so the value decides existence. The Rows.Count test
            // only guards an unexpected empty result.
            var groupExists = await db.Select($"SELECT COUNT(*) FROM tbl_Moeen WHERE KolCode={i.KolCode} AND Code={i.GroupCode}");
            if (groupExists.Rows.Count == 0 || Convert.ToInt32(groupExists.Rows[0][0]) == 0)
            {
                return new ResponseAcc<string> { HasError = true, ErrorMessage = "کد حساب (کل/معین) نامعتبر است" };
            }

            var code = await GetNewTafsili(i.KolCode, i.GroupCode);
            // Invariant culture formats MaxCredit and FirstRemain with a dot decimal separator. A
            // culture that writes commas would split one value into two inside the VALUES list.
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            // XACT_ABORT makes any error roll back the whole transaction, so a Tafsili row is
            // never left without its tbl_Telephone row. The tbl_Tafsili insert has no column list,
            // so its values follow the table's column order.
            var query = $"SET XACT_ABORT ON; BEGIN TRAN; " +
                        $"insert into [tbl_Tafsili] values({i.KolCode},{i.GroupCode},{code},{i.MaxCredit.ToString(inv)},{Sql(i.Name)},N'',{i.FirstRemain.ToString(inv)}); " +
                        $"insert into tbl_Telephone([KolCode],[MoeenCode],[TafsiliCode],[CName],[Tel],[Mobile],[Address],[CodeEco],[CodeNat],Other,Fd5,CodePost) values(" +
                        $"{i.KolCode},{i.GroupCode},{code},{Sql(i.Name)},{Sql(i.Tel)},{Sql(i.Mobile)},{Sql(i.Address)},{Sql(i.CodeEco)},{Sql(i.CodeNat)},{Sql(i.Other)},{Sql(i.LatLang)},{Sql(i.CodePost)}); " +
                        $"COMMIT TRAN;";

            // When the database layer reports no message, a fixed fallback text is used instead.
            if (!await db.ExecuteQuery(query))
            {
                return new ResponseAcc<string> { HasError = true, ErrorMessage = string.IsNullOrEmpty(db.HasError) ? "درج در بانک اطلاعاتی با خطا مواجه شد" : db.HasError };
            }

            return new ResponseAcc<string> { Response = HesabConnector(i.KolCode, i.GroupCode, code) };
        }
        /// <summary>
        /// Collects every failed check, one per line, rather than stopping at the first one. A null
        /// field counts as empty text, so a null Name fails only the blank-name check.
        /// </summary>
        static string ValidatePerson(NewPersonInput i)
        {
            var sb = new System.Text.StringBuilder();
            if (string.IsNullOrWhiteSpace(i.Name)) sb.AppendLine("نام حساب نمی تواند خالی باشد");
            if ((i.Name ?? "").Length > 50) sb.AppendLine("نام نمی تواند بیشتر از 50 حرف باشد");
            if ((i.Other ?? "").Length > 255) sb.AppendLine("توضیحات نمی تواند بیشتر از 255 حرف باشد");
            if ((i.Address ?? "").Length > 250) sb.AppendLine("آدرس نمی تواند بیشتر از 250 حرف باشد");
            if ((i.Mobile ?? "").Length > 30) sb.AppendLine("موبایل نمی تواند بیشتر از 30 حرف باشد");
            if ((i.Tel ?? "").Length > 20) sb.AppendLine("تلفن نمی تواند بیشتر از 20 حرف باشد");
            if ((i.CodeEco ?? "").Length > 50) sb.AppendLine("کداقتصادی نمی تواند بیشتر از 50 حرف باشد");
            if ((i.CodeNat ?? "").Length > 50) sb.AppendLine("کد ملی نمی تواند بیشتر از 50 حرف باشد");
            if ((i.CodePost ?? "").Length > 50) sb.AppendLine("کد پستی نمی تواند بیشتر از 50 حرف باشد");
            // Trim drops the last line break; an empty result means the input passed.
            return sb.ToString().Trim();
        }
        /// <summary>
        /// Lists every Moeen with its Kol, optionally filtered by a substring of either name,
        /// ordered by Kol and then Moeen code. Each group's Name is "KolName / MoeenName", and no
        /// match gives an empty list.
        /// </summary>
        public async Task<List<PersonGroup>> FetchPersonGroups(string pattern)
        {
            var sql = "SELECT m.KolCode, m.Code, k.CName AS KName, m.CName AS MName FROM tbl_Moeen m JOIN tbl_Kol k ON k.Code = m.KolCode";
            if (!string.IsNullOrWhiteSpace(pattern))
                sql += " WHERE m.CName LIKE " + Sql("%" + pattern.Trim() + "%") + " OR k.CName LIKE " + Sql("%" + pattern.Trim() + "%");
            sql += " ORDER BY m.KolCode, m.Code";
            var dt = await new JDataBase(DbConnection.AbslouteConnection).Select(sql);
            return dt.Rows.Cast<DataRow>().Select(r => new PersonGroup
            {
                KolCode = Convert.ToInt32(r["KolCode"]),
                GroupCode = Convert.ToInt32(r["Code"]),
                Name = r["KName"] + " / " + r["MName"],
            }).ToList();
        }
        /// <summary>
        /// Counts every tbl_Tafsili row, whatever its Kol/Moeen. A failure is returned as HasError
        /// with the exception text rather than thrown.
        /// </summary>
        public async Task<ResponseAcc<int>> PersonCount()
        {
            try
            {
                var db = new JDataBase(DbConnection.AbslouteConnection);
                var dt = await db.Select("SELECT COUNT(*) FROM tbl_Tafsili");
                return new ResponseAcc<int> { Response = Convert.ToInt32(dt.Rows[0][0]) };
            }
            catch (Exception e)
            {
                return new ResponseAcc<int> { HasError = true, ErrorMessage = "شمارش اشخاص ناموفق بود: " + e.Message };
            }
        }
        /// <summary>
        /// Tables whose rows refer to persons by KolCode and MoeenCode; PersonsUsageCount sums
        /// across them.
        /// </summary>
        static readonly string[] PersonUsageTables = { "tbl_Document", "tbl_RecycleBinDoc", "tbl_CheckTazmin", "tbl_MaxCheck", "tbl_CRM" };

        /// <summary>
        /// Returns how many rows in the usage tables point at any person under this Kol/Moeen. For
        /// example, 3 rows in tbl_Document and 2 in tbl_CRM give 5.
        /// </summary>
        public async Task<ResponseAcc<int>> PersonsUsageCount(int kolCode, int moeenCode)
        {
            var res = new ResponseAcc<int>();
            try
            {
                var db = new JDataBase(DbConnection.AbslouteConnection);
                var total = 0;
                foreach (var t in PersonUsageTables)
                {
                    // OBJECT_ID lets a database without one of these tables count it as 0 instead
                    // of failing. The table name comes only from the fixed array above.
                    var dt = await db.Select($"IF OBJECT_ID('{t}') IS NOT NULL SELECT COUNT(*) FROM {t} WHERE KolCode={kolCode} AND MoeenCode={moeenCode} ELSE SELECT 0");
                    total += Convert.ToInt32(dt.Rows[0][0]);
                }
                res.Response = total;
            }
            catch (Exception e)
            {
                res.HasError = true;
                res.ErrorMessage = "بررسی استفاده از اشخاص ناموفق بود: " + e.Message;
            }
            return res;
        }

        /// <summary>
        /// Deletes every person under a Kol/Moeen, but only when PersonsUsageCount finds no
        /// referencing rows. It returns how many Tafsili rows existed before the delete.
        /// </summary>
        public async Task<ResponseAcc<int>> ResetPersons(int kolCode, int moeenCode)
        {
            var usage = await PersonsUsageCount(kolCode, moeenCode);
            // A usage error already has the same response type, so it is passed back unchanged.
            if (usage.HasError) return usage;
            if (usage.Response > 0) return new ResponseAcc<int> { HasError = true, ErrorMessage = "برای اشخاص این معین سند یا چک ثبت شده است؛ حذف مجاز نیست" };

            try
            {
                var db = new JDataBase(DbConnection.AbslouteConnection);
                // Counted before the delete, because after the commit the count would be 0.
                var count = await db.Select($"SELECT COUNT(*) FROM tbl_Tafsili WHERE KolCode={kolCode} AND MoeenCode={moeenCode}");
                // Contact rows and Tafsili rows go in one transaction, so a failure leaves both
                // tables as they were.
                var query = "SET XACT_ABORT ON; BEGIN TRAN; " +
                    $"DELETE FROM tbl_Telephone WHERE KolCode={kolCode} AND MoeenCode={moeenCode}; " +
                    $"DELETE FROM tbl_Tafsili WHERE KolCode={kolCode} AND MoeenCode={moeenCode}; COMMIT TRAN;";
                if (!await db.ExecuteQuery(query))
                {
                    return new ResponseAcc<int> { HasError = true, ErrorMessage = string.IsNullOrEmpty(db.HasError) ? "حذف اشخاص با خطا مواجه شد" : db.HasError };
                }
                return new ResponseAcc<int> { Response = Convert.ToInt32(count.Rows[0][0]) };
            }
            catch (Exception e)
            {
                return new ResponseAcc<int> { HasError = true, ErrorMessage = "حذف اشخاص با خطا مواجه شد: " + e.Message };
            }
        }

        /// <summary>
        /// True when any contact row has exactly this name, or this mobile number when one is
        /// given. A blank mobile is left out so that empty mobiles do not count as matches.
        /// </summary>
        public async Task<bool> PersonExists(string name, string mobile)
        {
            var query = "SELECT COUNT(*) FROM [tbl_Telephone] WHERE CName=" + Sql(name);
            if (!string.IsNullOrWhiteSpace(mobile))
                query += " OR Mobile=" + Sql(mobile);
            var dt = await new JDataBase(DbConnection.AbslouteConnection).Select(query);
            return dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0][0]) > 0;
        }
        /// <summary>
        /// Makes a Unicode SQL literal: null becomes N'' and each single quote is doubled, so
        /// O'Neil becomes N'O''Neil'.
        /// </summary>
        static string Sql(string? value) => "N'" + (value ?? string.Empty).Replace("'", "''") + "'";

        /// <summary>
        /// Writes the code in the same tafsili-moeen-kol order as ToString; for example, kol 12,
        /// moeen 5 and code 7 give "7-5-12".
        /// </summary>
        private string HesabConnector(int kolCode, int moeenCode, int code)
        {
          return code.ToString()+"-"+moeenCode.ToString()+"-"+kolCode.ToString();
        }
        /// <summary>
        /// On Solrirex this returns max(Code)+1 for the Moeen. With no rows, max is NULL, the
        /// conversion throws, and the catch returns 1, so the first code is 1. Prireren gets 0, and
        /// any other software name gets 1.
        /// </summary>
        public async Task<int> GetNewTafsili(int KolCode, int MoeenCode)
        {
            try
            {
                // Plain case-sensitive comparison; only these two exact software names take their
                // branches.
                if (DbConnection.SoftwareName == "Solrirex")
                {
                    // Gaps are not reused: existing codes 1, 2 and 5 give 6.
                    var query = "SELECT  max([Code])+1 FROM [tbl_Tafsili] where " + "[KolCode]=" + KolCode.ToString() + " and   [MoeenCode]=" + MoeenCode.ToString() + " ";
                    var db = new JDataBase(DbConnection.AbslouteConnection);
                    return Convert.ToInt32((await db.Select(query)).Rows[0][0]);

                }
                else if (DbConnection.SoftwareName == "Prireren")
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return 1;
            }
            return 1;
        }
        /// <summary>
        /// Same scheme as GetNewTafsili, applied to Moeen codes under one Kol. With no rows, max is
        /// NULL, the conversion throws, and the catch returns 1. Prireren gets 0, and any other
        /// software name gets 1.
        /// </summary>
        public async Task<int> GetNewMoeenCode(int KolCode)
        {
            try
            {
                if (DbConnection.SoftwareName == "Solrirex")
                {
                    var query = "SELECT  max([Code])+1 FROM [tbl_moeen] where " + "[KolCode]=" + KolCode.ToString();
                    var db = new JDataBase(DbConnection.AbslouteConnection);
                    return Convert.ToInt32((await db.Select(query)).Rows[0][0]);

                }
                else if (DbConnection.SoftwareName == "Prireren")
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return 1;
            }
            return 1;
        }

        /// <summary>
        /// Parses a dashed code into a new instance with KolCode, MoeenCode and TafsiliCode set.
        /// Parts are read left to right into tafsili, then moeen, then kol, so "7-5-12" gives Kol
        /// 12, Moeen 5 and Tafsili 7. Missing trailing parts stay 0: "5-12" gives Tafsili 5, Moeen
        /// 12 and Kol 0.
        /// </summary>
        public SolrirexAccount HesabSplitter(string HCode)
        {
            var resultList = new SolrirexAccount(DbConnection);
            try
            {
                // An empty part marks a minus sign for the next number, since the dash also
                // separates parts. So "3--5-12" gives Tafsili 3, Moeen -5 and Kol 12.
                var A = HCode.Split('-');
                int[] len = new int[A.Length];
                for (int i = 0; i < len.Length; i++)
                {
                    len[i] = A[i].Length;
                }
                var l2 = new int[3];
                var j = 2;
                var strUminuse = "";
                for (int i = 0; i < A.Length; i++)
                {
                    if (len[i] == 0)
                    {
                        strUminuse = "-";
                        continue;
                    }

                    // A fourth number moves j below zero and throws, as does non-numeric text or a
                    // null code. The catch below then zeroes all three codes.
                    l2[j] = Convert.ToInt32(strUminuse+A[i]);
                    j--;

                    strUminuse = "";
                }

                resultList.TafsiliCode = l2[2];
                resultList.KolCode = l2[0];
                resultList.MoeenCode = l2[1];
            }
            catch (Exception)
            {
                resultList.TafsiliCode = 0;
                resultList.KolCode = 0;
                resultList.MoeenCode = 0;
            }

            return resultList;
        }

        /// <summary>
        /// Finds the settings row whose Name equals one of the constants above and returns it as
        /// "Tafsili-Moeen-Kol". No matching row makes Rows[0] throw, and the catch returns HasError
        /// with the exception text.
        /// </summary>
        public async Task<ResponseAcc<string>> GetAccountCode(string name)
        {
            var ret = new ResponseAcc<string>();
            try
            {
                var sql = "select * from " + AccSeetingQuery + "as TAccSetting where Name='" + name?.Replace("'", "''") + "'";
                var db = new JDataBase(DbConnection.AbslouteConnection);
                var dt = await db.Select(sql);
                // A NULL setting column becomes empty text here, which leaves an empty part in the
                // dashed code.
                var resultAcc = "" + (dt.Rows[0]["Tafsili"]) + "-" + (dt.Rows[0]["Moeen"]) + "-" + (dt.Rows[0]["Kol"]);
                ret.Response = resultAcc;

            }
            catch (Exception e)
            {
                ret.HasError = true;
                ret.ErrorMessage = "خطایی در حین پردازش حسابداری رخ داده است\n" + e.Message;
            }
            return ret;
        }
        /// <summary>
        /// True when VW_HCode has a row whose HCode equals this instance's HCode. Any query
        /// exception yields false.
        /// </summary>
        internal async Task<bool> CheckHesab()
        {
            var flag = false;
            if (HCode == "0-0-0")
            {
                flag = false;
            }
            try
            {
                var sql = "SELECT HesabName FROM VW_HCode where HCode='" + HCode?.Replace("'", "''") + "'";
                var db = new JDataBase(DbConnection.AbslouteConnection);
                var dt = await db.Select(sql);
                if (dt.Rows.Count > 0)
                {
                    flag = true;
                }
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Same check as the parameterless overload, but against the given code instead of the
        /// HCode property.
        /// </summary>
        public async Task<bool> CheckHesab(string hcode)
        {
            var flag = false;
            if (hcode == "0-0-0")
            {
                flag = false;
            }
            try
            {
                var sql = "SELECT HesabName FROM VW_HCode where HCode='" + hcode?.Replace("'", "''") + "'";
                var db = new JDataBase(DbConnection.AbslouteConnection);
                var dt = await db.Select(sql);
                if (dt.Rows.Count > 0)
                {
                    flag = true;
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Loads one account by its dashed code through DataRow2Hesab. When no row matches, it
        /// returns an instance with zero codes and a fixed placeholder name instead of null.
        /// </summary>
        public async Task<SolrirexAccount> GetHesabByHcode(string hcode)
        {
            var sql = "SELECT  ISNULL(Remain, 0 ) as Remain," +
                       "KolCode,MoeenCode,TafsiliCode," +
                       "HesabName,HCode," +
                      "ISNULL((SELECT MaxCredit FROM VW_MaxCredit where KolCode=VW_HCodeAndRemain.KolCode and MoeenCode=VW_HCodeAndRemain.MoeenCode and TafsiliCode=VW_HCodeAndRemain.TafsiliCode),0) as 'MaxCredit' " +
                       " FROM VW_HCodeAndRemain where HCode='" + hcode?.Replace("'", "''") + "'";
            var db = new JDataBase(DbConnection.AbslouteConnection);
            var dt = await db.Select(sql);
            if (dt.Rows.Count > 0)
            {
                return DataRow2Hesab(dt.Rows[0]);
            }

            return new SolrirexAccount(DbConnection) { HesabName = "حساب نامشخص" };
        }
        /// <summary>
        /// Builds the dashed code in tafsili-moeen-kol order and uses the string overload.
        /// </summary>
        public async Task<SolrirexAccount> GetHesabByHcode(int kol, int moein, int tafsili)
        {
            var hcode = tafsili.ToString() + "-" + moein.ToString() + "-" + kol.ToString();
            return await GetHesabByHcode(hcode);
        }
        /// <summary>
        /// Expects the columns Remain, KolCode, MoeenCode, TafsiliCode, HesabName, HCode and
        /// MaxCredit. A DBNull in any numeric column makes its conversion throw.
        /// </summary>
        public SolrirexAccount DataRow2Hesab(DataRow dr)
        {
            return new SolrirexAccount(DbConnection)
            {
                Remain = Convert.ToDouble(dr["Remain"]),
                KolCode = Convert.ToInt32(dr["KolCode"]),
                MoeenCode = Convert.ToInt32(dr["MoeenCode"]),
                TafsiliCode = Convert.ToInt32(dr["TafsiliCode"]),
                HesabName = Convert.ToString(dr["HesabName"]),
                HCode = Convert.ToString(dr["HCode"]),
                MaxCredit = Convert.ToDouble(dr["MaxCredit"])
            };
        }

        public override string ToString()
        {
            return TafsiliCode.ToString() + "-" + MoeenCode.ToString() + "-" + KolCode.ToString();
        }

        /// <summary>
        /// Returns "KolName-MoeenName" for the Kol and Moeen parts of the code; the Tafsili part is
        /// ignored. When no pair matches, it returns a fixed not-found text.
        /// </summary>
        internal async Task<string> GetRouteAccCode(string hcode)
        {
            var s = HesabSplitter(hcode);
            var sql = "select tbl_Kol.CName as KolName,tbl_Moeen.CName as MoeenName,* from tbl_Kol,tbl_Moeen where tbl_Kol.Code=tbl_Moeen.KolCode and tbl_kol.Code=" + s.KolCode.ToString() + " and tbl_Moeen.Code=" + s.MoeenCode.ToString();
            var db = new JDataBase(DbConnection.AbslouteConnection);
            var dt = await db.Select(sql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["KolName"].ToString() + "-" + dt.Rows[0]["MoeenName"].ToString();
            }

            return "مسیر پیدا نشد";

        }
        /// <summary>
        /// Like FetchList, but limited to rows with KolCode 12 or 23, with the names passed through
        /// SafeFarsiStr before returning.
        /// </summary>
        internal async Task<List<Account>> FetchPersonList(string query)
        {
            var sql = AccQuery;
            if (query.Length > 0)
            {
                sql += " and HesabName like '%" + query.Replace("'", "''") + "%' ";
            }
            sql += " and v.KolCode in (" + 12.ToString() + "," + 23.ToString() + ")";
            var db = new JDataBase(DbConnection.AbslouteConnection);
            var dt = await db.Select(sql);
            if (dt.Rows.Count > 0)
            {
                var list = ConvertDataTable<Account>(dt);
                // KolName and MoeenName come from subqueries and can be null when no Kol or Moeen
                // row matches, hence the checks.
                list.ForEach(x =>
                {
                    x.Name = x.Name.SafeFarsiStr();
                    if(x.KolName!=null)
                        x.KolName = x.KolName.SafeFarsiStr();
                    if(x.MoeenName!=null)
                        x.MoeenName = x.MoeenName.SafeFarsiStr();
                });
                return list;
            }
            return new List<Account>();
        }
    }

    /// <summary>
    /// Presents Moeen rows as account categories for choosing where a new account goes.
    /// </summary>
    public class SolrirexAccountCategory : tbl_Moeen
    {
        public SolrirexAccountCategory()
        {

        }
        public static SolrirexAccountCategory With(ConnectionStringModel dbConnection)
        {
            return new SolrirexAccountCategory(dbConnection);
        }
        public SolrirexAccountCategory(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }
        /// <summary>
        /// Each Moeen becomes a category whose Code is "0-moeen-kol" and whose Parent is "0-0-kol".
        /// For example, Moeen 5 under Kol 12 gives "0-5-12" with parent "0-0-12". Passing either
        /// value as Account.Category to Insert adds a Tafsili under 12/5 or a new Moeen under Kol
        /// 12.
        /// </summary>
        public async Task<List<AccountCategory>> FetchList(string query)
        {
            var sql = "SELECT  '0-'+ cast([Code] as nvarchar(10))+'-'+cast([KolCode] as nvarchar(10)) as Code,[CName] as Name,+'0-0-'+cast(KolCode as nvarchar(10)) as Parent,ChieldCount=0   FROM [dbo].[tbl_Moeen] where 1=1 ";
            if (query.Length > 0)
            {
                sql += " and CName like '%" + query.Replace("'", "''") + "%' ";
            }
            // Uses the inherited db member rather than building a new JDataBase as SolrirexAccount
            // does.
            var dt = await db.Select(sql);
            if (dt.Rows.Count > 0)
            {
                return ConvertDataTable<AccountCategory>(dt);
            }
            return new List<AccountCategory>();
        }
    }
}
