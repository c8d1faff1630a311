/*
 * Reads invoice kind rows through the inherited solrirexSoftDBContext and wraps each result in a
 * ResponseAcc. Only the constructor that takes a connection, or With, calls SetDbConnection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BravoFen.Model;
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

namespace BravoFen.AccountingEntitiy.SolrirexPlus
{
	public class SolrirexPlusFactorKind : BaseEntity
	{
        public SolrirexPlusFactorKind() { }
        public static SolrirexPlusFactorKind With(ConnectionStringModel dbConnection)
        {
            return new SolrirexPlusFactorKind(dbConnection);
        }
        public SolrirexPlusFactorKind(ConnectionStringModel dbConnection)
        {
            this.SetDbConnection(dbConnection);
        }
        /// <summary>
        /// An unknown code sets HasError and a message and leaves Response at its default; it does
        /// not throw.
        /// </summary>
        public ResponseAcc<TblFactorKind> Fetch(int code)
		{
			var result = new ResponseAcc<TblFactorKind>();
			var findeTemp = solrirexSoftDBContext.TblFactorKinds.FirstOrDefault(x => x.Code == code);
			if (findeTemp != null)
			{
				result.Response = findeTemp;
			}
			else
			{
				result.HasError = true;
				result.ErrorMessage = "کد پیدا نشد";
			}
			return result;
		}
		public async Task<ResponseAcc<List<TblFactorKind>>> FetchList(int[]? codes = null)
		{
			var result = new ResponseAcc<List<TblFactorKind>>();
			IQueryable<TblFactorKind> query = solrirexSoftDBContext.TblFactorKinds.AsQueryable();
			// A null or empty array returns every row. The query runs synchronously despite the
			// async signature.
			if (codes != null && codes.Length > 0)
			{
				query = query.Where(x => codes.Contains(x.Code)).AsQueryable();
			}
			result.Response = query.ToList();
			return result;
		}
		
	}
}
