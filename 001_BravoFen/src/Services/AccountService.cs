/*
 * Routes account and person requests to a product-specific class picked by comparing
 * DbConnection.SoftwareName with the AccConstants names. Product results are wrapped with
 * GetSuccessReturn, passed through as the product's own ResponseAcc, or replaced by GetErrorReturn
 * with an AccConstants code. A name that matches no branch usually gets
 * ErrorCodeUndfindedAccounting; a known product without the operation gets
 * ErrorCodeUnimplementedMethod. SolrirexPlusAccount is created per call in a using declaration and
 * disposed when its branch ends, while the other product classes come from With and are not
 * disposed here. DbConnection is read at each call, so a connection swapped through
 * SetDbConnection takes effect on the next request.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BravoFen.AccountingEntitiy.Solrirex;
using BravoFen.AccountingEntitiy.SolrirexPlus;
using BravoFen.AccountingEntitiy.Prireren;
using BravoFen.Domains.Accounts;
using BravoFen.Model;

namespace BravoFen.Services
{
    /// <summary>
    /// Holds no state of its own; the connection model lives in BaseService.
    /// </summary>
    public class AccountService : BaseService, IDomainService<Account>
    {
        public AccountService(ConnectionStringModel dbConnection) : base(dbConnection)
        {
            
        }
        /// <summary>
        /// Factory equal to the constructor, for one-off chained calls.
        /// </summary>
        public static AccountService With(ConnectionStringModel dbConnection)
        {
            return new AccountService(dbConnection);
        }

        /// <summary>
        /// In all three product branches a null result becomes ErrorCodeItemNotFound, so a
        /// successful response always carries an Account.
        /// </summary>
        public async Task<ResponseAcc<Account>> Fetch(string code)
        {
            var ret = new Account();
            // Exact, case-sensitive string comparison; a name with different casing falls through
            // to the unknown-software error.
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                ret = await SolrirexAccount.With(DbConnection).Fetch(code);
                if (ret == null)
                {
                    return GetErrorReturn<Account>(AccConstants.ErrorCodeItemNotFound, true, "حساب پیدا نشد");
                }
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
            {
                using SolrirexPlusAccount SolrirexPlusAccount = BravoFen.AccountingEntitiy.SolrirexPlus.SolrirexPlusAccount.With(DbConnection);
                ret = await SolrirexPlusAccount.Fetch(code) ;
                if (ret == null)
                {
                    return GetErrorReturn<Account>(AccConstants.ErrorCodeItemNotFound, true, "حساب پیدا نشد");
                }
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                // Prireren codes are numeric, so only the part before the first dash is used, for
                // example "1203-5" becomes 1203. Convert.ToInt64 throws if that part is not a
                // number.
                if (code.Contains("-"))
                {
                    code = code.Split('-')[0];
                }
                ret = await PrirerenAccount.With(DbConnection).GetAccount(Convert.ToInt64(code));
                if (ret == null)
                {
                    return GetErrorReturn<Account>(AccConstants.ErrorCodeItemNotFound, true, "حساب پیدا نشد");
                }
            }
            else
            {
                return GetErrorReturn<Account>(AccConstants.ErrorCodeUndfindedAccounting, true, "نرم افزار حسابداری پیدا نشد");
            }
            // Reached only from a product branch whose lookup returned non-null.
            return GetSuccessReturn<Account>(ret);
        }

        /// <summary>
        /// Only SolrirexPlus is checked; every other product returns a successful false, not an
        /// error.
        /// </summary>
        public async Task<ResponseAcc<bool>> CheckAccount(string code)
        {
            bool Hesab = false;
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
            {
                using SolrirexPlusAccount SolrirexPlusAccount = BravoFen.AccountingEntitiy.SolrirexPlus.SolrirexPlusAccount.With(DbConnection);
                // Dispose of the using declaration runs when the if block ends, after the check
                // has completed.
                Hesab = await SolrirexPlusAccount.CheckHesab(code);
            }
            return GetSuccessReturn<bool>(Hesab);
        }

        public async Task<ResponseAcc<Account>> Insert(Account account)
        {
            // The empty response is only a default; the Solrirex branch replaces it and every
            // other branch returns early.
            var ret = new ResponseAcc<Account>();
            // SolrirexPlus is not listed here and falls into the unknown-software error.
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                // The Solrirex response is returned as the product built it, not rewrapped.
                ret = await SolrirexAccount.With(DbConnection).Insert(account).ConfigureAwait(false);
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                return GetErrorReturn<Account>(AccConstants.ErrorCodeUnimplementedMethod, true, "تابع پیاده سازی نشده");
            }
            else
            {
                return GetErrorReturn<Account>(AccConstants.ErrorCodeUndfindedAccounting, true, "نرم افزار حسابداری پیدا نشد");
            }
            return ret;
        }

        /// <summary>
        /// Inserts a new person into the accounting DB and returns the generated person code.
        /// </summary>
        public async Task<ResponseAcc<string>> InsertPerson(NewPersonInput? input)
        {
            // Checked before any product branch, so null input or a blank name never reaches the
            // database.
            if (input == null || string.IsNullOrWhiteSpace(input.Name))
                return GetErrorReturn<string>(AccConstants.ErrorCodeItemNotFound, true, "نام حساب نمی تواند خالی باشد");

            // Any exception from a product branch becomes ErrorCodeUnimplementedMethod, preferring
            // the inner exception's message to the outer one.
            try
            {
                if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
                {
                    return await SolrirexAccount.With(DbConnection).InsertPerson(input);
                }
                if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
                {
                    using SolrirexPlusAccount PPa = BravoFen.AccountingEntitiy.SolrirexPlus.SolrirexPlusAccount.With(DbConnection);
                    // Input fields are passed by position, so their order must match
                    // InsertSecondTafsili's parameter list.
                    return await PPa.InsertSecondTafsili(input.KolCode, input.GroupCode, input.Name,
                        input.Tel, input.Mobile, input.Address, input.Other, input.CodeNat, input.CodePost,
                        input.LatLang, input.CodeEco);
                }
                if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
                {
                    // PrirerenAccount is named here through the Solrirex namespace, unlike the
                    // unqualified uses elsewhere in this class.
                    return await BravoFen.AccountingEntitiy.Solrirex.PrirerenAccount.With(DbConnection).InsertPerson(input);
                }
            }
            catch (Exception ex)
            {
                return GetErrorReturn<string>(AccConstants.ErrorCodeUnimplementedMethod, true,
                    "ثبت شخص جدید با خطا مواجه شد: " + (ex.InnerException?.Message ?? ex.Message));
            }

            // Reached only when the name matches none of the three products.
            return GetErrorReturn<string>(AccConstants.ErrorCodeUndfindedAccounting, true, "نرم افزار حسابداری پیدا نشد");
        }

        /// <summary>
        /// Every known product's list is wrapped as success without a null check; the query text is
        /// passed through unchanged.
        /// </summary>
        public async Task<ResponseAcc<List<PersonGroup>>> FetchPersonGroups(string query)
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                var Req = await SolrirexAccount.With(DbConnection).FetchPersonGroups(query);
                return GetSuccessReturn<List<PersonGroup>>(Req);
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
            {
                using SolrirexPlusAccount ppa = BravoFen.AccountingEntitiy.SolrirexPlus.SolrirexPlusAccount.With(DbConnection);
                var Req = await ppa.FetchPersonGroups(query);
                return GetSuccessReturn<List<PersonGroup>>(Req);
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                var Req = await PrirerenAccount.With(DbConnection).FetchPersonGroups(query);
                return GetSuccessReturn<List<PersonGroup>>(Req);
            }
            else
            {
                return GetErrorReturn<List<PersonGroup>>(AccConstants.ErrorCodeUndfindedAccounting, true, "نرم افزار حسابداری پیدا نشد");
            }
        }

        /// <summary>
        /// Returns the number of person rows in the accounting DB.
        /// Only supported on Solrirex; other software returns an error.
        /// </summary>
        public async Task<ResponseAcc<int>> PersonCount()
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                // Passes Solrirex's own ResponseAcc through unchanged.
                return await SolrirexAccount.With(DbConnection).PersonCount();
            }
            return GetErrorReturn<int>(AccConstants.ErrorCodeUnimplementedMethod, true, "تابع پیاده سازی نشده");
        }

        /// <summary>
        /// Counts person rows that are still in use in the Solrirex DB.
        /// Only supported on Solrirex; other software returns an error.
        /// </summary>
        public async Task<ResponseAcc<int>> PersonsUsageCount(int kolCode, int moeenCode)
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                // Both ledger codes go to Solrirex as given, with no range checks here.
                return await SolrirexAccount.With(DbConnection).PersonsUsageCount(kolCode, moeenCode);
            }
            return GetErrorReturn<int>(AccConstants.ErrorCodeUnimplementedMethod, true, "تابع پیاده سازی نشده");
        }

        /// <summary>
        /// Resets person rows in the Solrirex DB.
        /// Only supported on Solrirex; other software returns an error.
        /// </summary>
        public async Task<ResponseAcc<int>> ResetPersons(int kolCode, int moeenCode)
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                return await SolrirexAccount.With(DbConnection).ResetPersons(kolCode, moeenCode);
            }
            return GetErrorReturn<int>(AccConstants.ErrorCodeUnimplementedMethod, true, "تابع پیاده سازی نشده");
        }

        /// <summary>
        /// Returns a plain bool. An unknown product and any exception both give false, so false
        /// does not tell "no such person" from a failure.
        /// </summary>
        public async Task<bool> PersonExists(string name, string mobile)
        {
            try
            {
                if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
                {
                    // ConfigureAwait(false) is harmless here because the continuation only returns
                    // the value.
                    return await SolrirexAccount.With(DbConnection).PersonExists(name, mobile).ConfigureAwait(false);
                }
                if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
                {
                    using SolrirexPlusAccount ppa = BravoFen.AccountingEntitiy.SolrirexPlus.SolrirexPlusAccount.With(DbConnection);
                    return await ppa.PersonExists(name, mobile);
                }
                if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
                {
                    return await PrirerenAccount.With(DbConnection).PersonExists(name, mobile);
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Despite the parameter name, the value is passed to GetAccountCode; SolrirexPlus falls
        /// into the unknown-software error.
        /// </summary>
        public async Task<ResponseAcc<string>> GetAccountCodeByName(string code)
        {
            ResponseAcc<string> ret = new();
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                // Solrirex's response replaces the default and is returned as is.
                ret = await SolrirexAccount.With(DbConnection).GetAccountCode(code);
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                return GetErrorReturn<string>(AccConstants.ErrorCodeUnimplementedMethod, true, "تابع پیاده سازی نشده");
            }
            else
            {
                return GetErrorReturn<string>(AccConstants.ErrorCodeUndfindedAccounting, true, "نرم افزار حسابداری پیدا نشد");
            }
            return ret;
        }
        public async Task<ResponseAcc<List<Account>>> FetchList(string query)
        {
            // Only Response is set in the product branches; the other fields keep whatever a new
            // ResponseAcc holds.
            ResponseAcc<List<Account>> ret = new();
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                var Req = await SolrirexAccount.With(DbConnection).FetchList(query);
                ret.Response = Req;
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
            {
                using SolrirexPlusAccount PPa = BravoFen.AccountingEntitiy.SolrirexPlus.SolrirexPlusAccount.With(DbConnection);
                var Req = await PPa.FetchList(query);
                ret.Response = Req;
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                // Prireren lists are limited to the ledger codes looked up for Bed, Cash and Bank;
                // FetchPersons below uses only Bed.
                List<string> KolAcc = new List<string>() { PrirerenCode.With(DbConnection).GetStrCode("Bed"), PrirerenCode.With(DbConnection).GetStrCode("Cash"), PrirerenCode.With(DbConnection).GetStrCode("Bank") };
                // The same call with 0L is used in FetchPersons; only the ledger list differs
                // between the two methods.
                var Req = await PrirerenAccount.With(DbConnection).FetchList(query, KolAcc, 0L);
                ret.Response = Req;
            }
            else
            {
                ret = GetErrorReturn<List<Account>>(AccConstants.ErrorCodeUndfindedAccounting, true, "نرم افزار حسابداری پیدا نشد");
            }
            return ret;
        }

        /// <summary>
        /// Returns only person accounts.
        /// </summary>
        public async Task<ResponseAcc<List<Account>>> FetchPersons(string query)
        {
            ResponseAcc<List<Account>> ret = new();
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                var Req = await SolrirexAccount.With(DbConnection).FetchPersonList(query);
                ret.Response = Req;
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
            {
                using SolrirexPlusAccount PPa = BravoFen.AccountingEntitiy.SolrirexPlus.SolrirexPlusAccount.With(DbConnection);
                var Req = await PPa.FetchPersonList(query);
                ret.Response = Req;
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                // With only the Bed code, the Prireren list narrows to persons; compare FetchList
                // above, which also passes Cash and Bank.
                List<string> KolAcc = new List<string>() { PrirerenCode.With(DbConnection).GetStrCode("Bed") };
                var Req = await PrirerenAccount.With(DbConnection).FetchList(query, KolAcc, 0L);
                ret.Response = Req;
            }
            else
            {
                ret = GetErrorReturn<List<Account>>(AccConstants.ErrorCodeUndfindedAccounting, true, "نرم افزار حسابداری پیدا نشد");
            }
            return ret;
        }
        /// <summary>
        /// Prireren matches neither condition and gets the new, empty response with no Response and
        /// no error code. Every other product except Solrirex, SolrirexPlus included, gets the
        /// unknown-software error.
        /// </summary>
        public async Task<ResponseAcc<string>> GetRouteAccCode(string Hcode)
        {
            ResponseAcc<string> ret = new();
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                var Req = await SolrirexAccount.With(DbConnection).GetRouteAccCode(Hcode);
                ret.Response = Req;
            }
            else if (DbConnection.SoftwareName != AccConstants.SoftWareNameSoakn)
            {
                ret = GetErrorReturn<string>(AccConstants.ErrorCodeUndfindedAccounting, true, "نرم افزار حسابداری پیدا نشد");
            }
            return ret;
        }

        public async Task<ResponseAcc<List<AccountCategory>>> FetchCategoryList(string query)
        {
            ResponseAcc<List<AccountCategory>> ret = new();
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                // The connection is given both to the constructor and to SetDbConnection right
                // after it.
                SolrirexAccountCategory Req = new(DbConnection);
                Req.SetDbConnection(DbConnection);
                var Req2 = await Req.FetchList(query);
                ret.Response = Req2;
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                // Prireren returns at once with the unimplemented code, skipping the final return.
                return GetErrorReturn<List<AccountCategory>>(AccConstants.ErrorCodeUnimplementedMethod, true, "تابع پیاده سازی نشده");
            }
            else
            {
                ret = GetErrorReturn<List<AccountCategory>>(AccConstants.ErrorCodeUndfindedAccounting, true, "نرم افزار حسابداری پیدا نشد");
            }
            return ret;
        }
    }
}
