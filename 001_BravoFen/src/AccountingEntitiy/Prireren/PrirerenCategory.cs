using BravoFen.Domains.Products;
using BravoFen.Helper;
using BravoFen.Model;
using Microsoft.EntityFrameworkCore;

namespace BravoFen.AccountingEntitiy.Prireren
{
    /// <summary>
    /// Goods groups: the Moeen books under a base path such as "\110500\". A group's Code is its
    /// BID, the value products carry as their Category (MBID).
    /// </summary>
    public class PrirerenCategory : BaseEntity
    {
        public static PrirerenCategory With(ConnectionStringModel dbConnection) => new PrirerenCategory(dbConnection);

        public PrirerenCategory(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }

        /// <summary>
        /// Parent is the BID of the book whose strCode is this one's minus its last segment, or "0"
        /// when that book is not a group itself.
        /// </summary>
        public async Task<List<Category>> FetchList(string baseStrCode)
        {
            var books = await sp.Books.AsNoTracking().Where(x => x.strCode.Contains(baseStrCode) && x.IsTafzili == false && x.IsMoeen == true).ToListAsync();
            return books.Select(b => new Category
            {
                Code = b.BID.ToString(),
                Name = b.BName,
                Parent = books.FirstOrDefault(p => p.strCode == PrirerenHelper.SplitLast(b.strCode, "\\"))?.BID.ToString() ?? "0",
                Active = true,
            }).ToList();
        }
    }
}
