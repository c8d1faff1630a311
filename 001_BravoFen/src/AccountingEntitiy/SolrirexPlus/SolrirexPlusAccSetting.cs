/*
 * Reads account-setting and user rows from the accounting database and wraps each result in a
 * ResponseAcc that carries either data or HasError with an ErrorMessage. The string constants are
 * the KindCode values that Fetch, FetchList and FetchKolCode filter on, and the three static
 * arrays group subsets of them. An instance made through With or the connection constructor calls
 * SetDbConnection first. The queries then run through solrirexSoftDBContext, inherited from
 * BaseEntity, and the two user methods project TblUsers rows into AccUser objects.
 */
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Model;
using Microsoft.EntityFrameworkCore;
using System.Text;

namespace BravoFen.AccountingEntitiy.SolrirexPlus
{
    public class SolrirexPlusAccSetting : BaseEntity
    {
        #region Acc Code
        /// <summary>
        /// Each value is compared as-is against TblAccSettings.KindCode, so changing a constant's
        /// text changes which row Fetch and FetchList match.
        /// </summary>
        public const string AccCodeCash = "Cash";
        public const string AccCodeBank = "Bank";
        public const string AccCodeRecDoc = "RecDoc";
        public const string AccCodePayDoc = "PayDoc";
        public const string AccCodeCost = "Cost";
        public const string AccCodePerson = "Person";
        public const string AccCodeBestankar = "Bestankar";
        public const string AccCodeBedehkar = "Bedehkar";
        public const string AccCodeJaryanVosol = "JaryanVosol";
        public const string AccCodeSale = "Sale";
        public const string AccCodeBackSale = "BackSale";
        public const string AccCodeSaleDiscont = "SaleDiscont";
        public const string AccCodeBuy = "Buy";
        public const string AccCodeBackBuy = "BackBuy";
        public const string AccCodeBuyDiscont = "BuyDiscont";
        public const string AccCodeKarmozd = "Karmozd";
        public const string AccCodeVAT_Sale = "VAT_Sale";
        public const string AccCodeVAT_Buy = "VAT_Buy";
        public const string AccCodeTarazAvalDore = "TarazAvalDore";
        public const string AccCodeCostDealer = "CostDealer";
        public const string AccCodeCostZayeat = "CostZayeat";
        public const string AccCodeOtherTAX = "OtherTAX";
        public const string AccCodeAvarezTAX = "AvarezTAX";
        public const string AccCodeTashilat = "Tashilat";
        public const string AccCodeBahreN = "BahreN";
        public const string AccCodeBahreCost = "BahreCost";
        public const string AccCodeVamBenefit = "VamBenefit";
        public const string AccCodeCollectProfitLoss = "CollectProfitLoss";
        public const string AccCodeCurrProfitLoss = "CurrProfitLoss";
        public const string AccCodeIncome = "Income";
        #endregion

        /// <summary>   کدهای استاندارد حساب های عملکرد برای اتصال پارسیان    </summary>
        public static readonly string[] DalleVanAllCodes = new[] { AccCodeCash, AccCodeSale, AccCodeCostDealer, AccCodeBackSale, AccCodeSaleDiscont, AccCodeBuyDiscont, AccCodePerson, AccCodeBank, AccCodeRecDoc, AccCodePayDoc, AccCodeCost, AccCodeBestankar, AccCodeBuy, AccCodeKarmozd, AccCodeBedehkar };
        /// <summary>
        /// Subsets of the codes above. DalleVanPersonsCodes holds just the two person balance
        /// codes.
        /// </summary>
        public static readonly string[] DalleVanOperationCodes = new[] { AccCodeCash, AccCodeBank, AccCodeCost, AccCodeBestankar, AccCodeBedehkar };
        public static readonly string[] DalleVanPersonsCodes = new[] { AccCodeBestankar, AccCodeBedehkar };
        /// <summary>
        /// Unlike the constructor below, this one does not call SetDbConnection.
        /// </summary>
        public SolrirexPlusAccSetting() { }

        public static SolrirexPlusAccSetting With(ConnectionStringModel dbConnection)
        {
            return new SolrirexPlusAccSetting(dbConnection);
        }
        public SolrirexPlusAccSetting(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }

        /// <summary>
        /// FirstOrDefault has no ordering, so if several rows share the code, any one of them may
        /// come back. A miss sets HasError and leaves Response unset, and query exceptions are not
        /// caught here.
        /// </summary>
        public ResponseAcc<TblAccSetting> Fetch(string code)
        {
            var response = new ResponseAcc<TblAccSetting>();
            var setting = solrirexSoftDBContext.TblAccSettings.FirstOrDefault(x => x.KindCode == code);
            if (setting != null)
            {
                response.Response = setting;
            }
            else
            {
                response.HasError = true;
                response.ErrorMessage = "کد پیدا نشد";
            }

            return response;
        }
        public ResponseAcc<List<TblAccSetting>> FetchList(string[] codes)
        {
            var response = new ResponseAcc<List<TblAccSetting>>();

            IQueryable<TblAccSetting> data = solrirexSoftDBContext.TblAccSettings.AsQueryable();
            // A null or empty array skips the filter and returns the whole table. Codes absent
            // from the table produce no row and no error.
            if (codes?.Length > 0)
                data = data.Where(x => codes.Contains(x.KindCode)).AsQueryable();
            response.Response = data.ToList();

            return response;
        }
        /// <summary>
        /// The result array has one slot per matched row, not per requested code, and no OrderBy is
        /// applied, so slot order follows the database and not the codes argument. Codes with no
        /// row are silently missing.
        /// </summary>
        public async Task<ResponseAcc<int[]>> FetchKolCode(string[] codes)
        {
            ResponseAcc<int[]> responseApi = new();
            IQueryable<TblAccSetting> data = solrirexSoftDBContext.TblAccSettings.AsQueryable();
            if (codes?.Length > 0)
                data = data.Where(x => codes.Contains(x.KindCode)).AsQueryable();
            var tblResult = await data.ToListAsync();

            int[] intResult = new int[tblResult.Count];
            StringBuilder errorMessage = new();
            // For example, if the codes {Cash, Bank, Cost} all match and Bank has a null KolCode,
            // the array has length 3 and Bank's slot stays 0. HasError is true and the message has
            // one line naming Bank.
            for (int i = 0; i < tblResult.Count; i++)
            {
                // The loop does not stop at the first null, so every unset KolCode is reported in
                // a single message.
                if (tblResult[i].KolCode == null)
                {
                    responseApi.HasError = true;
                    errorMessage.AppendLine($"کد کل برای کد {tblResult[i].KindCode} تنظیم نشده است");
                }
                else intResult[i] = tblResult[i].KolCode.Value;

            }

            if (responseApi.HasError)
            {
                responseApi.ErrorMessage = errorMessage.ToString();
            }

            // Response is set even when HasError is true, so the caller receives the partial array
            // together with the message.
            responseApi.Response = intResult;
            return responseApi;
        }

        public async Task<ResponseAcc<List<Domains.Accounts.AccUser>>> FetchAccUsers()
        {
            // Response starts as an empty list, so a failed read still returns a list rather than
            // nothing.
            ResponseAcc<List<Domains.Accounts.AccUser>> responseApi = new()
            {
                Response = new List<Domains.Accounts.AccUser>()
            };
            // The projection is translated into the database query, which executes only at
            // ToListAsync inside the try. A connection or query failure therefore becomes HasError
            // with the exception text appended.
            var data = solrirexSoftDBContext.TblUsers.Select(x => new Domains.Accounts.AccUser
            {
                ID = x.UserId,
                UserName = x.UserName,
                FullName = x.FullName,
                Mobile = x.Mobile
            }).AsQueryable();
            try
            {
                var tblResult = await data.ToListAsync();
                responseApi.Response = tblResult;
            }
            catch (Exception e)
            {
                responseApi.HasError = true;
                responseApi.ErrorMessage = "خطایی در حین خواندن اطلاعات از حسابداری رخ داده است\n" + e.Message;
            }
            return responseApi;
        }
        public async Task<ResponseAcc<Domains.Accounts.AccUser>> FetchAccUser(int id)
        {
            ResponseAcc<Domains.Accounts.AccUser> responseApi = new();
            // Filters by UserId and projects into AccUser. A missing user gives null, which the
            // check below reports as an error instead of returning an empty Response.
            var data = await solrirexSoftDBContext.TblUsers.Where(x => x.UserId == id).Select(x => new Domains.Accounts.AccUser
            {
                ID = x.UserId,
                UserName = x.UserName,
                FullName = x.FullName,
                Mobile = x.Mobile
            }).FirstOrDefaultAsync();

            try
            {
                if (data == null)
                {
                    responseApi.HasError = true;
                    responseApi.ErrorMessage = "کاربر پیدا نشد";
                }
                else
                    responseApi.Response = data;
            }
            catch (Exception e)
            {
                responseApi.HasError = true;
                responseApi.ErrorMessage = "خطایی در حین خواندن اطلاعات از حسابداری رخ داده است\n" + e.Message;
            }
            return responseApi;
        }
    }
}
