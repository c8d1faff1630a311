/*
 * Looks up one financial year by its numeric code and reports the outcome through ResponseAcc. A
 * year that is not found and a failed query produce different error messages, so callers can tell
 * a bad year code from a broken connection.
 */
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Model;
using Microsoft.EntityFrameworkCore;

namespace BravoFen.AccountingEntitiy.SolrirexPlus
{
    public class SolrirexPlusDataBase : BaseEntity
    {
        public SolrirexPlusDataBase()
        {
        }

        public static SolrirexPlusDataBase With(ConnectionStringModel dbConnection)
            => new SolrirexPlusDataBase(dbConnection);

        public SolrirexPlusDataBase(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }

        public ResponseAcc<TblFinancialYear> Fetch(int yearCode)
        {
            var responseApi = new ResponseAcc<TblFinancialYear>();
            // The lookup sits inside the try, so any query exception is caught here.
            try
            {
                var year = solrirexSoftDBContext.TblFinancialYears.FirstOrDefault(x => x.Code == yearCode);
                if (year != null)
                {
                    responseApi.Response = year;
                }
                else
                {
                    responseApi.HasError = true;
                    responseApi.ErrorMessage = "سال مالی پیدا نشد";
                }
            }
            catch (Exception)
            {
                responseApi.HasError = true;
                responseApi.ErrorMessage = "تنظیمات بانک اطلاعاتی را بررسی کنید";
            }
            return responseApi;
        }
    }
}
