/*
 * Reads customer and CRM-visit data for accounting by building SQL text, running it through the
 * inherited db connection and mapping the resulting table into model lists with ConvertDataTable.
 * An instance needs its connection set first, which the With factory or the connection constructor
 * does through SetDbConnection. Both queries splice caller values into the SQL, passing strings
 * through SqlText. Both catch any exception into a ResponseAcc with HasError set and the exception
 * message appended to a fixed database-error text, rather than throwing.
 */
using System.Collections.Generic;
using BravoFen.Domains.Crm;
using BravoFen.Model;
using BravoFen.Model.Filters;

namespace BravoFen.AccountingEntitiy.Solrirex
{
    public class BrateRio : DAL.tbl_ResturantTable
    {
        public BrateRio()
        {

        }
        public static BrateRio With(ConnectionStringModel dbConnection)
        {
            return new BrateRio(dbConnection);
        }
        public BrateRio(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Hara
        /// becomes O''Hara; null stays null, which concatenates as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        public async System.Threading.Tasks.Task<ResponseAcc<List<CustomersByFactor>>> FetchCustomersByFactor(CustomersByFactorParameters customersByFactor)
        {
            var ret = new ResponseAcc<List<CustomersByFactor>>();
            try 
            {
                // Only the KolCode and MoeenCode parts of the split code are used below, both to
                // pick the ledger accounts and to match the invoice account columns Acc_K and
                // Acc_M.
                SolrirexAccount tafsili = SolrirexAccount.With(DbConnection).HesabSplitter(customersByFactor.hcode);
                // Lists accounts under that Kol and Moeen whose TafsiliCode has no invoice dated
                // between sdate and edate with the given title code and invoice kind, so the
                // result is the customers lacking such an invoice.
                var sql = "SELECT [HesabName],"+
                          "[HCode] as [AccCode],"+
                          "isnull([Remain],0)as [Remain]" +
                          " FROM [VW_HCodeAndRemain]" +
                          " where KolCode="+tafsili.KolCode.ToString()+ " and MoeenCode="+ tafsili.MoeenCode.ToString()+ " and TafsiliCode not in(select distinct Acc_T from tbl_Factor where Factor_Date between '"+ SqlText(customersByFactor.sdate)+ "' and '"+ SqlText(customersByFactor.edate)+ "' and TitleCode="+ customersByFactor.factoreCode.ToString()+ " and FactorKind="+ customersByFactor.factortype.ToString()+ " and Acc_K="+ tafsili.KolCode.ToString()+ " and Acc_M="+ tafsili.MoeenCode.ToString()+ ") ";
                // Narrows the list to accounts with a nonzero balance, a null Remain counting as
                // zero.
                if (customersByFactor.hasRemain)
                {
                    sql += " and isnull([Remain],0)!=0 ";
                }
                var dt = await db.Select(sql);
                ret.Response = ConvertDataTable<CustomersByFactor>(dt);
            }
            catch (System.Exception ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = "خطایی در حین اتصال با بانک اطلاعاتی رخ داده است";
                ret.ErrorMessage = ret.ErrorMessage + "\n" + ex.Message;
            }
            return ret;
        }

        

        public async System.Threading.Tasks.Task<ResponseAcc<List<CrmVisitDua>>> FetchCrm(string sdata,string edate, int hasAlarm, string hCode)
        {
            var ret = new ResponseAcc<List<CrmVisitDua>>();
            try
            {
                // The left join keeps CRM rows whose account codes match no VW_HCode row, giving
                // them AccCode '0-0-0' and a fixed name; where 1=1 lets every optional filter
                // below begin with and.
                var sql = "SELECT   [ID]\r\n      ,[CDate] as [Date]\r\n      ,[CTime] as [Time]\t  \r\n\t  ,isnull(VW_HCode.HCode,'0-0-0')as AccCode\r\n\t  ,isnull(VW_HCode.HesabName,'حساب پیدا نشد')as AccName\r\n      ,[tbl_CRM].[KolCode]\r\n      ,[tbl_CRM].[MoeenCode]\r\n      ,[tbl_CRM].[TafsiliCode]\r\n      ,[Post] as Agent\r\n      ,[CUser] as [User]\r\n      ,[Comment]\r\n      ,[bAlarm] as HaveAlarm\r\n  FROM  [tbl_CRM] left join VW_HCode on [tbl_CRM].KolCode=VW_HCode.KolCode and [tbl_CRM].MoeenCode=VW_HCode.MoeenCode and [tbl_CRM].TafsiliCode=VW_HCode.TafsiliCode  where 1=1 \r\n ";
                // Passing "N" as the start date turns the date filter off; a null sdata here or
                // null hCode below throws and comes back as an error response.
                if (!sdata.Equals("N"))
                {
                    sql += " and CDate between '" + SqlText(sdata) + "' and '" + SqlText(edate) + "' ";
                }
                // Any negative hasAlarm means no alarm filter; a value of 0 or more is compared
                // with bAlarm as is.
                if (hasAlarm >= 0)
                {
                    sql += " and bAlarm=" + hasAlarm.ToString()+ " ";
                }
                if (hCode.Length > 0)
                {
                    sql += " and HCode='" + SqlText(hCode) + "' ";
                }
                var dt = await db.Select(sql);
                ret.Response = ConvertDataTable<CrmVisitDua>(dt);
            }
            catch (System.Exception ex)
            {
                ret.HasError = true;
                ret.ErrorMessage = "خطایی در حین اتصال با بانک اطلاعاتی رخ داده است";
                ret.ErrorMessage = ret.ErrorMessage + "\n" + ex.Message;
            }
            return ret;
        }
    }
}
