/*
 * Loads the accounting settings row and the user list through the inherited db connection, once
 * SetDbConnection has run via With or the connection constructor. Each method wraps its result
 * with GenerateResponse and turns any exception into a response carrying null with the error flag
 * set.
 */
using System.Collections.Generic;
using BravoFen.Domains.Accounts;
using BravoFen.Model;

namespace BravoFen.AccountingEntitiy.Solrirex
{
    public class SolrirexAccSetting : DAL.tbl_AccSetting
    {
        public SolrirexAccSetting()
        {

        }
        public static SolrirexAccSetting With(ConnectionStringModel dbConnection)
        {
            return new SolrirexAccSetting(dbConnection);
        }
        public SolrirexAccSetting(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }

        public async System.Threading.Tasks.Task<ResponseAcc<SolrirexAccSetting>> Fetch(int id)
        {
            try
            {
                var sql = "SELECT TOP 1 " +
                              "*" +
                          " FROM " +
                              "[tbl_AccSetting]";
                var dt = await db.Select(sql);
                // Only the first settings row is read; an empty table makes Rows[0] throw, which
                // the catch reports as a null result with the error flag set.
                return GenerateResponse(GetItem<SolrirexAccSetting>(dt.Rows[0]), 0, false);
            }
            catch
            {
                return GenerateResponse<SolrirexAccSetting>(null, 0, true);
            }
        }

        public async System.Threading.Tasks.Task<ResponseAcc<List<AccUser>>> FetchAccUsers()
        {
            try
            {
                List<AccUser> accUsers = new List<AccUser>();
                // Columns are renamed UserName, FullName and Mobile for the AccUser rows, and
                // FullName joins first and last name with one space.
                var sql = "SELECT [ID],[UName] as UserName,[FName]+' '+[LName] as [FullName],[Tel] as Mobile FROM [tbl_User]";
                var dt = await db.Select(sql);
                int num = 0;
                // num tracks the row index alongside the foreach, so each row is read once, in
                // table order.
                foreach (object obj in dt.Rows)
                {
                    accUsers.Add(GetItem<AccUser>(dt.Rows[num]));
                    num++;
                }
                return GenerateResponse(accUsers, 0, false);
            }
            catch
            {
                return GenerateResponse<List<AccUser>>(null, 0, true);
            }
        }
    }
}
