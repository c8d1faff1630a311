/*
 * Reads the current financial year's checks from the VwChecks view without change tracking. The
 * year comes from the YearCode string on the connection set through With or the connection
 * constructor, which passes it to SetDbConnection.
 */
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using BravoFen.Model;
using Microsoft.EntityFrameworkCore;

namespace BravoFen.AccountingEntitiy.SolrirexPlus
{
    /// <summary>
    /// دسترسی به چک‌های حسابداری پارسیان.
    /// </summary>
    public class SolrirexPlusCheck : BaseEntity
    {
        public SolrirexPlusCheck()
        {
        }

        public static SolrirexPlusCheck With(ConnectionStringModel dbConnection)
            => new SolrirexPlusCheck(dbConnection);

        public SolrirexPlusCheck(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }

        /// <summary>
        /// واکشی چک‌های سال مالی فعلی.
        /// </summary>
        public async Task<List<VwCheck>> FetchActiveChecksAsync()
        {
            // A null, non-numeric, zero or negative YearCode returns an empty list without
            // touching the database.
            if (!int.TryParse(DbConnection?.YearCode, out var yearCode) || yearCode <= 0)
                return new List<VwCheck>();

            // Sorting by CheckRow and then CheckId gives a stable order even when CheckRow values
            // repeat.
            return await solrirexSoftDBContext.VwChecks.AsNoTracking()
                .Where(x => x.YearCode == yearCode)
                .OrderBy(x => x.CheckRow)
                .ThenBy(x => x.CheckId)
                .ToListAsync();
        }
    }
}
