/*
 * Reads warehouses, and stock for one warehouse or for all of them, with raw SQL, turning each
 * result table into objects through ConvertDataTable.
 */
using BravoFen.Model;

namespace BravoFen.AccountingEntitiy.Solrirex;

/// <summary>
/// Warehouses and their stock. Stock comes from FUN_GetStoreMojody(store), or FUN_GetTotalMojody()
/// for store "0" (all warehouses).
/// </summary>
public class SolrirexStorehouse : DAL.tbl_Storehouse
{
    public SolrirexStorehouse()
    {
    }

    public static SolrirexStorehouse With(ConnectionStringModel dbConnection) => new(dbConnection);
    public SolrirexStorehouse(ConnectionStringModel dbConnection)
    {
        this.SetDbConnection(dbConnection);
    }

    public async Task<List<SolrirexStorehouse>> FetchList()
    {
        var dt = await db.Select("SELECT Code,CName,Comment,Kind FROM tbl_Storehouse");
        return ConvertDataTable<SolrirexStorehouse>(dt);
    }

    /// <summary>
    /// Empty or non-numeric category and product codes are not filtered on.
    /// </summary>
    public async Task<List<SolrirexInventory>> FetchInventory(string storehouseCode, string categoryCode, string productCode)
    {
        // Only a positive numeric code picks one warehouse: "3" reads FUN_GetStoreMojody(3), while
        // "0", "", "-2" or "abc" read the total over all warehouses.
        var source = int.TryParse(storehouseCode, out var store) && store > 0 ? $"FUN_GetStoreMojody({store})" : "FUN_GetTotalMojody()";
        // ISNULL turns a missing order point, technical number, barcode or stock into 0 or '';
        // WHERE 1=1 lets each filter append with AND.
        var query = "SELECT G.Code,G.GroupCode,G.CName,G.UnitName_1,ISNULL(G.OrderPoint,0) as OrderPoint,ISNULL(G.FaniNum,'') as FaniNum,ISNULL(G.Barcode,'') as BarCode,ISNULL(M.Mojody,0) as Mojody " +
                    $"FROM {source} M JOIN tbl_Goods G ON G.Code=M.Code WHERE 1=1";
        // Filters are appended only as parsed numbers, never as the raw text.
        if (long.TryParse(categoryCode, out var category))
            query += $" AND G.GroupCode={category}";
        if (long.TryParse(productCode, out var product))
            query += $" AND G.Code={product}";
        var dt = await db.Select(query);
        return ConvertDataTable<SolrirexInventory>(dt);
    }
}
