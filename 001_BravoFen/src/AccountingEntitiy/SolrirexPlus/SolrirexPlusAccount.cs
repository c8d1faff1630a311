/*
 * Reads and writes accounting accounts for one connection: listings and single lookups come from
 * the hcode totals view, combined with moeen names by SolrirexPlusAccountMapper, and a single
 * lookup also sums document lines into a balance. Insert parses a dash-separated category, asks
 * for the next free moeen or tafsili code, builds insert statements through the tbl_ entity
 * objects, validates the telephone record, then runs both statements in one JDataBase call.
 * Second-tafsili persons are added and edited through the EF context. Every member uses the
 * inherited DbConnection and context, so an instance must be built with a connection first.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using BravoFen.AccountingEntitiy.Solrirex;
using BravoFen.AccountingEntitiy.Solrirex.DAL;
using BravoFen.AccountingEntitiy.Solrirex.Validation;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Domains.Accounts;
using BravoFen.Model;
using CyviTec.Tools;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus
{
    public class SolrirexPlusAccount : BaseEntity
    {
        /// <summary>
        /// Created only by the connection-taking constructor; Insert depends on it to check the
        /// telephone record before anything is written.
        /// </summary>
        private SolrirexAccountValidation _solrirexAccountValidation;

        public SolrirexPlusAccount() { }

        public static SolrirexPlusAccount With(ConnectionStringModel dbConnection)
        {
            return new SolrirexPlusAccount(dbConnection);
        }

        public SolrirexPlusAccount(ConnectionStringModel dbConnection)
        {
            // The connection is set before the validator is built, so that the inherited context
            // and DbConnection are ready for every later call.
            SetDbConnection(dbConnection);
            _solrirexAccountValidation = new SolrirexAccountValidation(dbConnection);
        }

        #region Account
        public async Task<List<Account>> FetchList(string query = "")
        {
            try
            {
                // The caller's query is applied as a substring filter on the view's account name
                // in the database; no tracking is needed because the rows are only read and
                // copied.
                var rows = await solrirexSoftDBContext.VwHcodeTotals
                    .AsNoTracking()
                    .Where(h => h.HesabName.Contains(query))
                    .ToListAsync();

                // Only the distinct kol codes of the matched rows are passed on, so moeen names
                // are loaded just for those kols rather than for the whole chart.
                var kols = rows.Select(x => x.Kol).Distinct().ToArray();
                var rawMoeens = await FetchRawMoeenList(kols);

                // ToDictionary throws if the mapper returns two rows with the same HCode; the
                // ordinal comparer makes the match case- and culture-exact.
                var mappedByHcode = SolrirexPlusAccountMapper
                    .MapAll(rows, rawMoeens)
                    .ToDictionary(x => x.HCode, StringComparer.Ordinal);

                return rows.Select(h =>
                {
                    // A row the mapper did not return leaves m null, and the name then falls back
                    // to the view's raw HesabName.
                    mappedByHcode.TryGetValue(h.Hcode, out var m);
                    return new Account()
                    {
                        Code = h.Hcode,
                        Name = m?.HesabDisplayName ?? h.HesabName,
                        CodeNat = h.TaxcodeMeli,
                        CodeEco = "",
                        CodePost = h.TaxcodePosti,
                        Tel = h.Telephone,
                        State = h.Comment,
                        MaxCredit = h.Etebar ?? 0,
                        Active = true,
                        Address = h.Address,
                        Remain = 0,
                        Mobile = h.Mobile,
                        Email = h.Email,
                        ZipCode = h.TaxcodePosti,
                        LatLang = h.F5,
                        Other = h.Comment,
                        AccType = h.TaxpersonType ?? 0
                    };
                }).ToList();
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public async Task<Account> Fetch(string query = "")
        {
            try
            {
                // YearCode must parse as an integer; a non-numeric value throws here before any
                // query runs, and the catch rethrows it.
                var yc = int.Parse(DbConnection.YearCode);
                var h = await solrirexSoftDBContext.VwHcodeTotals.AsNoTracking().FirstOrDefaultAsync(x => x.Hcode == query);
                if (h == null) return null;

                // Moeen names are loaded only for this row's kol, which is all MapRow needs to
                // build the display name.
                var moeens = await FetchRawMoeenList(new[] { h.Kol });
                var mapped = SolrirexPlusAccountMapper.MapRow(h, moeens);

                var account = new Account()
                {
                    Code = h.Hcode,
                    Name = mapped.HesabDisplayName,
                    CodeNat = h.TaxcodeMeli,
                    CodeEco = "",
                    CodePost = h.TaxcodePosti,
                    Tel = h.Telephone,
                    State = h.Comment,
                    MaxCredit = h.Etebar ?? 0,
                    Active = true,
                    Address = h.Address
                };

                // The balance is the sum of debit minus credit over every document line of the
                // current year whose kol, moeen and both tafsili codes equal this account's. The
                // cast to nullable decimal makes an account with no lines sum to null, which
                // GetValueOrDefault turns into 0; for example lines (100, 0) and (0, 30) give 70.
                // This Sum runs synchronously.
                account.Remain = solrirexSoftDBContext.TblDocumentDetails
                    .Where(d => d.YearCode == yc
                        && d.Kol == h.Kol
                        && d.Moeen == h.Moeen
                        && d.FirstTaf == h.FirstTafsili
                        && d.SecondTaf == h.SecondTafsili)
                    .Sum(d => (decimal?)(d.Bed - d.Bes)).GetValueOrDefault();

                account.Mobile = h.Mobile;
                account.Email = h.Email;
                account.ZipCode = h.TaxcodePosti;
                account.LatLang = h.F5;
                account.Other = h.Comment;
                account.AccType = h.TaxpersonType ?? 0;

                return account;
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public async Task<KolDto> FetchKol(int code)
        {
            // On a missing kol the caller gets code 0 with a fixed placeholder name instead of
            // null.
            KolDto acc = new KolDto();
            var k = await solrirexSoftDBContext.TblKols.FirstOrDefaultAsync(x => x.Code == code);
            if (k != null)
            {
                acc = new KolDto() { Code = k.Code, Name = k.Cname };
            }
            else
            {
                 acc = new KolDto() { Code = 0 , Name = $"حساب کل انتخاب نشده است" };
            }

            return acc;
        }

        public async Task<MoeenDto> FetchMoeen(int kolCode, int moeenCode)
        {
            MoeenDto acc = new MoeenDto();
            var m = await solrirexSoftDBContext.TblMoeens.FirstOrDefaultAsync(x => x.KolCode == kolCode && x.Code == moeenCode);
            // A missing moeen returns a MoeenDto with default values rather than null.
            if (m == null) return acc;
            return new MoeenDto() { Code = m.Code, KolCode = m.KolCode, Name = m.Cname };

        }

        public async Task<TblSecondTafsiliGroup> FetchSecondGroup(int secondGroup)
        {
            TblSecondTafsiliGroup acc = new TblSecondTafsiliGroup();
            // Returns null when no group has this code.
            return await solrirexSoftDBContext.TblSecondTafsiliGroups.FirstOrDefaultAsync(x => x.Code == secondGroup);
        }

        public async Task<List<KolDto>> SearchSecondTafsiliGroups(string pattern)
        {
            var q = solrirexSoftDBContext.TblSecondTafsiliGroups.AsNoTracking().AsQueryable();
            // A null or empty pattern leaves the query unfiltered, returning every group.
            if (!string.IsNullOrEmpty(pattern))
                q = q.Where(x => x.Cname.Contains(pattern));

            return await q.Select(x => new KolDto() { Code = x.Code, Name = x.Cname })
                .ToListAsync();
        }

        public async Task<List<KolDto>> FetchKolList(int[] kolCodes, string query = "")
        {
            // An empty kolCodes array gives mapped rows for all kols, while the kol query below
            // then matches none because Contains on an empty array is false.
            var mapped = await BuildMappedRows(kolCodes);
            var kols = await solrirexSoftDBContext.TblKols.AsNoTracking()
                .Where(x => kolCodes.Contains(x.Code))
                .Select(x => new KolDto() { Code = x.Code, Name = x.Cname })
                .ToListAsync();

            return SolrirexPlusAccountMapper.BuildKolList(mapped, kols, query);
        }

        public async Task<List<MoeenDto>> FetchMoeenList(int[] kolCodes, string querySearch = "")
        {
            var mapped = await BuildMappedRows(kolCodes);
            return SolrirexPlusAccountMapper.BuildMoeenList(mapped, querySearch);
        }

        /// <summary>
        /// Loads moeens as plain DTOs; an empty kolCodes array means no kol filter, so every moeen
        /// in the chart is returned.
        /// </summary>
        private async Task<List<MoeenDto>> FetchRawMoeenList(int[] kolCodes)
        {
            var q = solrirexSoftDBContext.TblMoeens.AsQueryable();
            if (kolCodes.Length > 0)
                q = q.Where(x => kolCodes.Contains(x.KolCode));

            return await q.AsNoTracking()
                .Select(x => new MoeenDto() { Code = x.Code, Name = x.Cname, KolCode = x.KolCode })
                .ToListAsync();
        }

        /// <summary>
        /// Shared by FetchKolList, FetchMoeenList and FetchMappedAccountRows: loads view rows and
        /// moeens for the same kol set and hands both to the mapper, with an empty array meaning
        /// all kols.
        /// </summary>
        private async Task<List<MappedPlusAccountRow>> BuildMappedRows(int[] kolCodes)
        {
            var tafsiliesQ = solrirexSoftDBContext.VwHcodeTotals.AsNoTracking().AsQueryable();
            if (kolCodes.Length > 0)
                tafsiliesQ = tafsiliesQ.Where(x => kolCodes.Contains(x.Kol));

            var tafsilies = await tafsiliesQ.ToListAsync();
            var moeens = await FetchRawMoeenList(kolCodes);
            return SolrirexPlusAccountMapper.MapAll(tafsilies, moeens);
        }

        public async Task<List<MappedPlusAccountRow>> FetchMappedAccountRows(int[] kolCodes)
        {
            return await BuildMappedRows(kolCodes);
        }

        public async Task<ResponseAcc<Account>> Insert(Account account)
        {
            var response = new ResponseAcc<Account>();
            var telModel = new tbl_Telephone();
            var hesabQuery = string.Empty;
            // A category with a positive moeen part creates a new tafsili under that kol and
            // moeen; otherwise a new moeen is created under the kol alone.
            var acc = HesabSplitter(account.Category);
            if (acc.MoeenCode > 0)
            {
                acc.TafsiliCode = await GetNewTafsili(acc.KolCode, acc.MoeenCode);
                // The name is passed through SafeFarsiStrReverse before storage, as are the
                // address and the state-city text below.
                var hesab = new tbl_Tafsili()
                {
                    CName = account.Name.SafeFarsiStrReverse(),
                    KolCode = acc.KolCode,
                    MoeenCode = acc.MoeenCode,
                    Code = acc.TafsiliCode,
                    MaxCredit = 0,
                    AccNum = "",
                    FirstRemain = 0
                };
                telModel.KolCode = hesab.KolCode;
                telModel.MoeenCode = hesab.MoeenCode;
                telModel.TafsiliCode = hesab.Code;
                telModel.CName = hesab.CName;
                // Insert on the entity returns SQL text; nothing is written until the validated
                // batch runs below.
                hesabQuery = hesab.Insert();
            }
            else
            {
                acc.MoeenCode = await GetNewMoeenCode(acc.KolCode);
                var hesab = new tbl_Moeen()
                {
                    CName = account.Name.SafeFarsiStrReverse(),
                    KolCode = acc.KolCode,
                    Code = acc.MoeenCode,
                    FirstRemain = 0,
                    AccNum = "",
                    MaxCredit = 0
                };
                telModel.CName = hesab.CName;
                telModel.KolCode = hesab.KolCode;
                telModel.MoeenCode = hesab.Code;
                // A moeen-level account carries tafsili 0 in its telephone record, which
                // HesabConnector then places first in the code passed to Fetch.
                telModel.TafsiliCode = 0;
                hesabQuery = hesab.Insert();
            }

            telModel.Tel = account.Tel;
            telModel.Mobile = account.Mobile;
            // A null address is stored as an empty string; a present one is reversed like the
            // name.
            if (account.Address != null)
            {
                telModel.Address = account.Address.SafeFarsiStrReverse();
            }
            else
            {
                telModel.Address = "";
            }

            telModel.Other = (account.State + "-" + account.City).SafeFarsiStrReverse();
            telModel.CodeEco = account.CodeEco;
            telModel.CodeNat = account.CodeNat;
            telModel.Fd5 = account.LatLang;
            

            // Validation runs on the telephone record only; when it reports an error, neither
            // insert statement runs and its message is returned.
            var haveError = await _solrirexAccountValidation.Validate(telModel);
            if (!haveError.HasError)
            {
                JDataBase jdb = new JDataBase(DbConnection.AbslouteConnection);
                // The account insert and the telephone insert are joined with a semicolon and sent
                // in one call, so the account row is written before the telephone row that refers
                // to it.
                var queryResult = await jdb.ExecuteQuery(hesabQuery
                                                         + ";"
                                                         + telModel.Insert());

                if (queryResult)
                {
                    // After a successful write the new account is read back by its composed code
                    // so the response holds the stored data, or null if Fetch finds no matching
                    // row.
                    var mHesab = await Fetch(HesabConnector(telModel.KolCode, telModel.MoeenCode, telModel.TafsiliCode));
                    response.Response = mHesab;
                }
                else
                {
                    // On failure the JDataBase error text becomes the response message.
                    response.ErrorMessage = jdb.HasError;
                    response.HasError = true;
                }
            }
            else
            {
                response.HasError = true;
                response.ErrorMessage = haveError.ErrorMessage;
            }


            return response;
        }

        private string HesabConnector(int kolCode, int moeenCode, int code)
        {
            // Joins the parts in reverse order, tafsili first and kol last: tafsili 12, moeen 3,
            // kol 101 gives "12-3-101", the layout HesabSplitter reads.
            return code + "-" + moeenCode + "-" + kolCode;
        }

        public async Task<int> GetNewTafsili(int KolCode, int MoeenCode)
        {
            try
            {
                // Next code is the highest tafsili code under this kol and moeen plus one. When
                // none exists, max is NULL and Convert.ToInt32 throws on it, so the catch returns
                // 1; the other recognized software name returns 0, and any other name returns 1.
                if (DbConnection.SoftwareName == "Solrirex")
                {
                    var sqlText = ("SELECT  max([Code])+1 FROM [tbl_Tafsili] where [KolCode]=" + KolCode +
                                   " and   [MoeenCode]=" + MoeenCode +
                                   " ");
                    JDataBase jd = new JDataBase(DbConnection.AbslouteConnection);
                    var dt = await jd.Select(sqlText);
                    return Convert.ToInt32(dt.Rows[0][0]);
                }
                else if (DbConnection.SoftwareName == "Prireren")
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                return 1;
            }

            return 1;
        }

        public async Task<int> GetNewMoeenCode(int KolCode)
        {
            try
            {
                // Same scheme as GetNewTafsili at moeen level: highest moeen code under the kol
                // plus one, 1 when the kol has none or the query fails, 0 for the other recognized
                // software name.
                if (DbConnection.SoftwareName == "Solrirex")
                {
                    var sqlText = ("SELECT  max([Code])+1 FROM [tbl_moeen] where [KolCode]=" + KolCode);
                    JDataBase jd = new JDataBase(DbConnection.AbslouteConnection);
                    var dt = await jd.Select(sqlText);
                    return Convert.ToInt32(dt.Rows[0][0]);
                }
                else if (DbConnection.SoftwareName == "Prireren")
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                return 1;
            }

            return 1;
        }

        public SolrirexAccount HesabSplitter(string HCode)
        {
            var acc = new SolrirexAccount(DbConnection);
            try
            {
                // Parts are read left to right and filled into hInt from index 2 down, so the
                // first number is the tafsili, the second the moeen and the third the kol:
                // "12-3-101" gives tafsili 12, moeen 3, kol 101. An empty part, left by a doubled
                // dash, makes the next number negative: "5--2-101" gives moeen -2.
                var hArr = HCode.Split('-');
                var nl = new int[hArr.Length];
                for (int i = 0; i < nl.Length; i++)
                {
                    nl[i] = hArr[i].Length;
                }

                var hInt = new int[3];
                var hIndex = 2;
                string s = "";
                for (int j = 0; j < hArr.Length; j++)
                {
                    if (nl[j] == 0)
                    {
                        s = "-";
                    }
                    else
                    {
                        // A fourth number drives hIndex to -1 and throws, as do non-numeric text
                        // and a null HCode; each of these lands in the catch, which zeroes all
                        // three codes.
                        hInt[hIndex] = Convert.ToInt32(s + hArr[j]);
                        hIndex--;
                        s = "";
                    }
                }

                acc.TafsiliCode = hInt[2];
                acc.KolCode = hInt[0];
                acc.MoeenCode = hInt[1];
            }
            catch (Exception e)
            {
                acc.TafsiliCode = 0;
                acc.KolCode = 0;
                acc.MoeenCode = 0;
            }

            return acc;
        }

        public async Task<bool> CheckHesab(string hcode)
        {
            bool hasHesab;
            if (hcode == "0-0-0-0")
            {
                hasHesab = false;
            }

            try
            {
                // The result is whatever the view reports for this exact code; any exception
                // during the query is reported as false.
                hasHesab = await solrirexSoftDBContext.VwHcodeTotals.AnyAsync(x => x.Hcode == hcode);
            }
            catch (Exception e)
            {
                hasHesab = false;
            }

            return hasHesab;
        }

        public async Task<string> GetHesabNameByHcode(string query)
        {
            // A fixed not-found text is returned when no row matches, and a second fixed text when
            // the query throws, so callers always receive a string.
            var hName = "حساب پیدا نشد";
            try
            {
                var hesab = await solrirexSoftDBContext.VwHcodeTotals.FirstOrDefaultAsync(x => x.Hcode == query);
                if (hesab != null)
                    hName = hesab.HesabName;
            }
            catch (Exception e)
            {
                return "حساب پیدا نشد-خطا";
            }

            return hName;
        }

        public async Task<int> GetNewSecondTafsiliCodeAsync()
        {
            // Casting to nullable int lets an empty table give null instead of throwing, so the
            // first code is 1; a maximum of 41 gives 42.
            var maxCode = await solrirexSoftDBContext.TblSecondTafsilis.MaxAsync(x => (int?)x.Code);
            return (maxCode ?? 0) + 1;
        }

        public async Task<ResponseAcc<string>> InsertSecondTafsili(int kolCode, int groupCode, string name, string tel, string mobile, string address, string comment , string melliCode,string postalCode,string latLang, string ecoCode)
        {
            // The kol must exist, or an error response is returned before any code is taken.
            if (!await solrirexSoftDBContext.TblKols.AsNoTracking().AnyAsync(k => k.Code == kolCode))
                return GenerateResponse<string>(null, 0, hasError: true, errorMessage: "کد کل را مشخص کنید");

            // The new code is taken as max plus one in a separate query before the insert is
            // saved.
            var newCode = await GetNewSecondTafsiliCodeAsync();

            var entity = new TblSecondTafsili
            {
                Code = newCode,
                GroupCode = groupCode,
                Cname = name,
                Mobile = mobile,
                Telephone = tel,
                Address = address,
                Comment = comment,
                TaxcodeMeli = melliCode,
                TaxshenaseMeli = ecoCode,
                TaxcodePosti = postalCode,
                F5 = latLang,
            };
          

            await solrirexSoftDBContext.TblSecondTafsilis.AddAsync(entity);
            // SaveChangesAsync writes the new row; the returned value is the new code as text.
            await solrirexSoftDBContext.SaveChangesAsync();

            return GenerateResponse(newCode.ToString(), hasError: false);
        }

        public async Task<List<PersonGroup>> FetchPersonGroups(string pattern)
        {
            // Joins each hesab relation to its second-tafsili group and its kol, keeping only
            // relations whose group and kol both exist.
            var q = from rel in solrirexSoftDBContext.TblHesabRelations.AsNoTracking()
                    join grp in solrirexSoftDBContext.TblSecondTafsiliGroups.AsNoTracking()
                        on rel.TafGroupCode equals grp.Code
                    join kol in solrirexSoftDBContext.TblKols.AsNoTracking()
                        on rel.KolCode equals kol.Code
                    select new
                    {
                        KolCode = rel.KolCode,
                        GroupCode = grp.Code,
                        GroupName = grp.Cname,
                        KolName = kol.Cname
                    };

            // The pattern may match either the group name or the kol name; a blank or whitespace
            // pattern returns every pair.
            if (!string.IsNullOrWhiteSpace(pattern))
                q = q.Where(x => x.GroupName.Contains(pattern) || x.KolName.Contains(pattern));

            // Distinct runs in the database, dropping repeated kol and group pairs; ordering and
            // the "kol / group" display name are then built in memory.
            var rows = await q.Distinct().ToListAsync();

            return rows
                .OrderBy(x => x.KolCode)
                .ThenBy(x => x.GroupCode)
                .Select(x => new PersonGroup
                {
                    KolCode = x.KolCode,
                    GroupCode = x.GroupCode,
                    Name = $"{x.KolName} / {x.GroupName}"
                })
                .ToList();
        }

        public async Task<bool> PersonExists(string name, string mobile)
        {
            // hasMobile guards the mobile comparison, so a blank mobile never matches rows whose
            // stored mobile is also blank; the name must match exactly.
            bool hasMobile = !string.IsNullOrWhiteSpace(mobile);

            return await solrirexSoftDBContext.VwHcodeTotals
                .AsNoTracking()
                .AnyAsync(h => h.HesabName == name || (hasMobile && h.Mobile == mobile));
        }

        public async Task<ResponseAcc<string>> UpdateSecondTafsili(
            string hcode, string name, string tel, string mobile, string address,
            string comment, string melliCode, string postalCode, string latLang)
        {
            // Only the last dash-separated part is used, and it must parse as a positive long with
            // at least one other part before it: "12-3-101-57" selects code 57, while "57" alone
            // or "12-x" is rejected.
            var parts = (hcode ?? string.Empty).Split('-');
            if (parts.Length < 2 || !long.TryParse(parts[parts.Length - 1], out var secondTaf) || secondTaf <= 0)
                return GenerateResponse<string>(null, 0, hasError: true, errorMessage: "کد حساب نامعتبر است");

            // Loaded with tracking, so the assignments below are detected and written by
            // SaveChangesAsync.
            var entity = await solrirexSoftDBContext.TblSecondTafsilis
                .FirstOrDefaultAsync(x => x.Code == secondTaf);

            if (entity == null)
                return GenerateResponse<string>(null, 0, hasError: true, errorMessage: "مشتری برای بروزرسانی پیدا نشد");

            entity.Cname = name;
            entity.Mobile = mobile;
            entity.Telephone = tel;
            entity.Address = address;
            entity.Comment = comment;
            entity.TaxcodeMeli = melliCode;
            entity.TaxcodePosti = postalCode;
            entity.F5 = latLang;

            await solrirexSoftDBContext.SaveChangesAsync();

            return GenerateResponse(hcode, hasError: false);
        }

        public async Task<ResponseAcc<string>> UpdateLocation(string hcode, string latLang)
        {
            // A missing hcode projects to the int default 0, so an unknown code fails the same
            // check as an account without a second tafsili.
            var secondTaf = await solrirexSoftDBContext.VwHcodeTotals
                .AsNoTracking()
                .Where(x => x.Hcode == hcode)
                .Select(x => x.SecondTafsili)
                .FirstOrDefaultAsync();

            if (secondTaf <= 0)
                return GenerateResponse<string>(null, 0, hasError: true,
                    errorMessage: "این حساب تفصیل شناور نیست؛ در پارسیان پلاس موقعیت فقط برای اشخاص (تفصیل شناور) ثبت می\u200Cشود");

            try
            {
                // An empty or null latLang is written as NULL, clearing the stored location. The
                // interpolated values are sent as SQL parameters.
                var val = string.IsNullOrEmpty(latLang) ? null : latLang;
                await solrirexSoftDBContext.Database.ExecuteSqlInterpolatedAsync(
                    $"UPDATE tbl_Second_Tafsili SET F5 = {val} WHERE Code = {secondTaf}");
            }
            catch (Microsoft.Data.SqlClient.SqlException sex) when (sex.Number == 229 || sex.Number == 230)
            {
                return GenerateResponse<string>(null, 0, hasError: true,
                    errorMessage: "دسترسی ویرایش جدول اشخاص (tbl_Second_Tafsili) برای کاربر حسابداری داده نشده است؛ گرنت UPDATE را از پارسیان پلاس بگیرید");
            }

                return GenerateResponse(hcode, hasError: false);
        }

        internal async Task<List<Account>> FetchPersonList(string query)
        {
            try
            {
                // Parsing YearCode here only checks that it is numeric, throwing before any query
                // when it is not.
                int.Parse(DbConnection.YearCode);
                using (var accSetting = SolrirexPlusAccSetting.With(DbConnection))
                {
                    // The person kol codes come from the accounting settings; only view rows under
                    // those kols, with a name containing the query, are returned.
                    var kolResult = await accSetting.FetchKolCode(SolrirexPlusAccSetting.DalleVanPersonsCodes);
                    var kols = kolResult.Response;

                    var rows = await solrirexSoftDBContext.VwHcodeTotals
                        .AsNoTracking()
                        .Where(h => h.HesabName.Contains(query) && kols.Contains(h.Kol))
                        .ToListAsync();

                    var kolNames = await solrirexSoftDBContext.TblKols
                        .AsNoTracking()
                        .Where(k => kols.Contains(k.Code))
                        .ToDictionaryAsync(k => k.Code, k => k.Cname);

                    var rawMoeens = await FetchRawMoeenList(kols);
                    // Grouping by the kol and moeen pair keeps the dictionary build from throwing
                    // on duplicate pairs, with the first name winning; a row whose kol or moeen
                    // name is missing gets null.
                    var moeenNames = rawMoeens
                        .GroupBy(m => (m.KolCode, m.Code))
                        .ToDictionary(g => g.Key, g => g.First().Name);

                    return rows.Select(h => new Account()
                    {
                        Code = h.Hcode,
                        Name = h.HesabName,
                        KolCode = h.Kol.ToString(),
                        KolName = kolNames.TryGetValue(h.Kol, out var kolName) ? kolName : null,
                        MoeenCode = h.Moeen.ToString(),
                        MoeenName = moeenNames.TryGetValue((h.Kol, h.Moeen), out var moeenName) ? moeenName : null,
                        CodeNat = h.TaxcodeMeli,
                        CodeEco = "",
                        CodePost = h.TaxcodePosti,
                        Tel = h.Telephone,
                        State = h.Comment,
                        MaxCredit = h.Etebar ?? 0,
                        Active = true,
                        Address = h.Address,
                        Remain = 0,
                        Mobile = h.Mobile,
                        Email = h.Email,
                        ZipCode = h.TaxcodePosti,
                        LatLang = h.F5,
                        Other = h.Comment,
                        AccType = h.TaxpersonType ?? 0
                    }).ToList();
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }
        #endregion
    }
}
