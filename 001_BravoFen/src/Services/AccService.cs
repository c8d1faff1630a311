/*
 * Routes account-user lookups to a package-specific helper, chosen by comparing
 * DbConnection.SoftwareName against the AccConstants names. SolrirexPlus has both single and list
 * fetches, while Solrirex has only a list fetch, so single lookups and checks for it filter that
 * list by ID. The SoftWareNameSoakn package has no account users here: its fetches report code 6
 * and its check reports true. Any other name yields code 2, or false from the check. Error
 * envelopes come from the BaseService helpers and use the connection given at construction.
 */
using BravoFen.AccountingEntitiy.Solrirex;
using BravoFen.AccountingEntitiy.SolrirexPlus;
using BravoFen.Domains.Accounts;
using BravoFen.Model;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BravoFen.Services
{
    public class AccService : BaseService, IDomainService<AccUser>
    {
        /// <summary>
        /// Static shorthand so a call can be chained, e.g.
        /// AccService.With(conn).FetchAccUsersAsync().
        /// </summary>
        public static AccService With(ConnectionStringModel dbConnection) => new AccService(dbConnection);

        public AccService(ConnectionStringModel dbConnection) : base(dbConnection)
        {}

        #region FetchAccUser

        public async Task<ResponseAcc<List<AccUser>>> FetchAccUsersAsync()
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
            {
                var result = await SolrirexPlusAccSetting.With(DbConnection)
                                                        .FetchAccUsers();

                return result;
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                var result = await SolrirexAccSetting.With(DbConnection)
                                                    .FetchAccUsers();

                return result;
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                // Code 6 is the same not-found code that the single fetch uses; code 2 is kept for
                // an unrecognized package name.
                return GetErrorReturn<List<AccUser>>(6, true, "حساب پیدا نشد");
            }
            return GetErrorReturn<List<AccUser>>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        /// <summary>
        /// Solrirex has no single-user fetch here, so its branch loads the whole list and filters it
        /// by ID in memory.
        /// </summary>
        public async Task<ResponseAcc<AccUser>> FetchAccUserAsync(int id)
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
            {
                var result = await SolrirexPlusAccSetting.With(DbConnection)
                                                        .FetchAccUser(id);

                return result;
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                var result = await SolrirexAccSetting.With(DbConnection)
                                                    .FetchAccUsers();

                // The null-conditional covers a failed fetch with no Response: item stays null and
                // the call reports code 6, so a Solrirex fetch error surfaces as not found rather
                // than with its own message.
                var item = result.Response?.FirstOrDefault(x => x.ID == id);
                if (item is not null)
                {
                    return GetSuccessReturn(item);
                }

                return GetErrorReturn<AccUser>(6, true, "پیدا نشد");
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn)
            {
                return GetErrorReturn<AccUser>(6, true, "حساب پیدا نشد");
            }
            return GetErrorReturn<AccUser>(2, true, "نرم افزار حسابداری پیدا نشد");
        }

        /// <summary>
        /// Returns true only when the user can be confirmed. The Prireren branch always returns true,
        /// and any unknown package returns false.
        /// </summary>
        public async Task<bool> CheckAccUserAsync(int id)
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirexPlus)
            {
                var response = await SolrirexPlusAccSetting.With(DbConnection)
                                                           .FetchAccUser(id);

                // Only HasError decides the answer; the fetched user itself is not inspected.
                return !response.HasError;
            }
            else if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                var result = await SolrirexAccSetting.With(DbConnection)
                                                    .FetchAccUsers();

                if (result.HasError)
                    return !result.HasError;

                // This line has no null-conditional, so it relies on Response being set whenever
                // HasError is false.
                var item = result.Response.FirstOrDefault(x => x.ID == id);
                return item is not null;
            }
            else return DbConnection.SoftwareName == AccConstants.SoftWareNameSoakn ? true : false;
        }
        #endregion 
    }
}
