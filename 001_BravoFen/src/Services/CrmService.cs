using BravoFen.AccountingEntitiy.Solrirex;
using BravoFen.Domains.Accounts;
using BravoFen.Domains.Crm;
using BravoFen.Model;
using BravoFen.Model.Filters;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BravoFen.Services
{
    /// <summary>
    /// Customer reports. Only Solrirex is supported; every other package gets code 2.
    /// </summary>
    public class CrmService : BaseService, IDomainService<Account>
    {
        public static CrmService With(ConnectionStringModel dbConnection) => new CrmService(dbConnection);

        public CrmService(ConnectionStringModel dbConnection) : base(dbConnection)
        { }

        /// <summary>
        /// The parameters object is passed straight to the Solrirex helper, and that helper's
        /// response is returned unchanged.
        /// </summary>
        public async Task<ResponseAcc<List<CustomersByFactor>>> FetchCustomersByFactor(CustomersByFactorParameters customersByFactor)
        {
            if (DbConnection.SoftwareName == AccConstants.SoftWareNameSolrirex)
            {
                return await BrateRio.With(DbConnection).FetchCustomersByFactor(customersByFactor);
            }
            return GetErrorReturn<List<CustomersByFactor>>(2, true, "نرم افزار حسابداری پیدا نشد");
        }
    }
}
