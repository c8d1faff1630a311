/*
 * Validates a telephone account record before it is stored, and collects the findings in a
 * ResponseAcc. It checks that the account codes exist, that the name or mobile is not already
 * used, and that text fields fit their length limits. Validate runs CheckHesab, then
 * CheckHesabName, then the length checks, appending each message into one response. Every query
 * goes through the db object inherited from BaseEntity, so the connection must be set first. Query
 * exceptions are caught and become false or an error response rather than being thrown to the
 * caller.
 */
using BravoFen.AccountingEntitiy.Solrirex.DAL;
using BravoFen.Model;
using System;
using System.Threading.Tasks;

namespace BravoFen.AccountingEntitiy.Solrirex.Validation
{
    public class SolrirexAccountValidation : BaseEntity
    {
        /// <summary>
        /// Static factory that does the same as the constructor, so a call can be chained as
        /// With(conn).Validate(tel).
        /// </summary>
        public static SolrirexAccountValidation With(ConnectionStringModel dbConnection)
        {
            return new SolrirexAccountValidation(dbConnection);
        }
       
        public SolrirexAccountValidation(ConnectionStringModel dbConnection)
        {
            // Sets the inherited db connection. This must happen before any method here runs,
            // since every one of them queries through db.
            SetDbConnection(dbConnection);
        }

        /// <summary>
        /// Returns true only when tbl_Moeen has a row for this KolCode and Code. Any exception,
        /// such as a failed connection, also returns false, so a caller cannot tell a failure from
        /// a missing row.
        /// </summary>
        public async Task<bool> CheckHesab(int KolCode, int MoeenCode)
        {
            try
            {
                string sql = "SELECT CName FROM tbl_Moeen where KolCode=" + KolCode + " and Code=" + MoeenCode;
                var result = await db.Select(sql);
                if (result.Rows.Count > 0)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Three-level form that queries the VW_HCode view. For example, codes 1, 2 and 3 give the
        /// condition "KolCode=1 and MoeenCode=2 and TafsiliCode=3". Exceptions return false here as
        /// well.
        /// </summary>
        public async Task<bool> CheckHesab(int KolCode, int MoeenCode, int tafsiliCode)
        {
            try
            {
                string sql = "SELECT CName FROM [VW_HCode] where KolCode=" + KolCode + " and MoeenCode=" + MoeenCode + " and TafsiliCode=" + tafsiliCode;
                var result = await db.Select(sql);
                if (result.Rows.Count > 0)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public async Task<ResponseAcc<bool>> Validate(tbl_Telephone tel)
        {
            // Messages are added with +=, so several failed checks can pile up in one
            // ErrorMessage.
            ResponseAcc<bool> result = new ResponseAcc<bool>();
            try
            {
                // A null CName throws here, and the outer catch then returns its general error
                // message.
                if (tel.CName.Length == 0)
                {
                    result.ErrorMessage += "نام حساب نمی تواند خالی باشد";
                    result.HasError = true;
                }

                if (await CheckHesab(tel.KolCode, tel.MoeenCode, tel.TafsiliCode))
                {
                    result.ErrorMessage += "کد حساب نامعتبر است " ;
                    result.HasError = true;
                }
                // The duplicate check reports through its own response, and its message is
                // appended here.
                var mobileResult = await CheckHesabName(tel);
                if (mobileResult.HasError)
                {
                    result.ErrorMessage += mobileResult.ErrorMessage;
                    result.HasError = true;
                }
                // The length checks have their own try, so a failure inside them gives a
                // data-collection message while HasError from the earlier checks stays set.
                try
                {
                    System.Text.StringBuilder error = new System.Text.StringBuilder("");
                    // The ?. operator makes a null field compare as false, so null fields pass
                    // every limit. Each message starts with the actual length: a 60-character name
                    // yields "60----" followed by the name message.
                    if (tel.CName?.Length > 50)
                        error.Append(tel.CName.Length+"----" + "نام نمی تواند بیشتر از 50 حرف باشد" + Environment.NewLine);
                    if (tel.Other?.Length > 255)
                        error.Append(tel.Other?.Length + "----" + "توضیحات نمی تواند بیشتر از 255 حرف باشد" + Environment.NewLine);
                    if (tel.Address?.Length > 250)
                        error.Append(tel.Address?.Length + "----" + "آدرس نمی تواند بیشتر از 250 حرف باشد" + Environment.NewLine);
                    if (tel.Mobile?.Length > 30)
                        error.Append(tel.Mobile?.Length + "----" + "موبایل نمی تواند بیشتر از 30 حرف باشد" + Environment.NewLine);
                    if (tel.Tel?.Length > 20)
                        error.Append(tel.Tel?.Length + "----" + "تلفن نمی تواند بیشتر از 20 حرف باشد" + Environment.NewLine);
                    if (tel.CodeEco?.Length > 50)
                        error.Append(tel.CodeEco?.Length + "----" + "کداقتصادی نمی تواند بیشتر از 50 حرف باشد" + Environment.NewLine);
                    if (tel.CodeNat?.Length > 50)
                        error.Append(tel.CodeNat?.Length + "----" + "کد ملی نمی تواند بیشتر از 50 حرف باشد" + Environment.NewLine);
                    if (tel.CodePost?.Length > 50)
                        error.Append(tel.CodePost?.Length + "----" + "کد پستی نمی تواند بیشتر از 50 حرف باشد" + Environment.NewLine);
                    // HasError is set only when at least one length limit was exceeded.
                    if (error.ToString().Length > 0)
                    {
                        result.ErrorMessage = error.ToString();
                        result.HasError = true;
                    }
                }
                catch 
                {
                    result.ErrorMessage = "در جمع آوری اطلاعات خطایی رخ داده است لطفا ورودی ها را بررسی کنید";
                    result.HasError = true;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner try, including the null-name case, and
                // reports them as a general error.
                result.ErrorMessage = "خطایی در حین بررسی اطلاعات رخ داده است لطفا اطلاعات را مجددا بررسی کنید";
                result.HasError = true;
                return result;
            }

        }
        /// <summary>
        /// Flags the record as a duplicate when tbl_Telephone already holds a row with the same
        /// name or the same mobile. On a hit, the message names that row's account and code.
        /// </summary>
        public async Task<ResponseAcc<bool>> CheckHesabName(tbl_Telephone tel)
        {
            ResponseAcc<bool> result = new ResponseAcc<bool>();
            try
            {
                // Single quotes are doubled so that names such as O'Neil stay inside the SQL
                // literal. A null name is concatenated as an empty string, so the query then
                // matches rows whose name is empty. An empty mobile is left out of the query. A
                // match on either the name or the mobile counts as a duplicate.
                string sql = "SELECT * FROM [tbl_Telephone] where CName='" + tel.CName?.Replace("'", "''") + "'" + (string.IsNullOrEmpty(tel.Mobile) ? "" : " or Mobile='" + tel.Mobile.Replace("'", "''") + "'");
                var exist = await db.Select(sql);
                if (exist.Rows.Count > 0)
                {
                    // Only the first matching row is reported, even when several rows match.
                    string name = exist.Rows[0]["CName"].ToString();
                    string mCode = exist.Rows[0]["MoeenCode"].ToString();
                    result.ErrorMessage= "شماره موبایل و یا نام حساب تکراری است " + "\n"
                        +"حساب متعلق به "+name + "\n" 
                        + " کد اشتراک "+mCode; 
                    result.HasError = true;
                }
                
            }
            catch (Exception ex)
            {
                // A query failure is reported as an error, so Validate then treats the record as
                // invalid.
                result.ErrorMessage = "خطایی در حین بررسی شماره موبایل رخ داده است";
                result.HasError = true;
                
            }
            return result;
        }
    }
}
