using BravoFen.Domains.Products;
using BravoFen.Model;
using Microsoft.EntityFrameworkCore;

namespace BravoFen.AccountingEntitiy.Prireren
{
    /// <summary>
    /// Warehouses (Stores) and stock on hand (TafziliMojodiKala.T1, the total over all warehouses).
    /// </summary>
    public class PrirerenStorehouse : BaseEntity
    {
        public PrirerenStorehouse(ConnectionStringModel dbConnection)
        {
            SetDbConnection(dbConnection);
        }

        public async Task<List<Storehouse>> FetchList()
        {
            var stores = await sp.Stores.AsNoTracking().ToListAsync();
            return stores.Select(s => new Storehouse { Code = s.Aid.ToString(), Name = s.AName, Comment = s.ADesc }).ToList();
        }

        /// <summary>
        /// Stock is kept per good, not per warehouse, so storehouseCode does not filter. Empty or
        /// non-numeric category and product codes are not filtered on.
        /// </summary>
        public async Task<List<Inventory>> FetchInventory(string storehouseCode, string categoryCode, string productCode)
        {
            var q = sp.TafziliMojodiKala.AsNoTracking().Join(sp.Books, x => x.Bid, b => b.BID, (x, b) => new { x, b });
            if (long.TryParse(categoryCode, out var category))
                q = q.Where(r => r.b.MBID == category);
            if (long.TryParse(productCode, out var product))
                q = q.Where(r => r.x.Bid == product);
            var rows = await q.Select(r => new { r.x.Bid, r.x.FrasiName, r.b.BName, r.x.T1 }).ToListAsync();
            return rows.Select(r => new Inventory { Code = r.Bid.ToString(), Name = r.FrasiName ?? r.BName, Value = r.T1 ?? 0 }).ToList();
        }
    }
}
