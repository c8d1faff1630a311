/*
 * Builds the data for the restaurant screens from the Solrirex tables and passes a restaurant sale
 * to SolrirexFactor as an ordinary invoice. Tabs join the top-level goods groups with the mapped
 * products. Tables and settings are read with plain SQL and mapped row by row. The receipt number
 * is derived from the first settings row.
 */
using BravoFen.Domains.Factors;
using BravoFen.Domains.Resturant;
using BravoFen.Mapper;
using BravoFen.Model;
using CyviTec.Tools;

namespace BravoFen.AccountingEntitiy.Solrirex;

/// <summary>
/// Restaurant side of Solrirex: tabs (goods groups with their goods), tables, settings, comments,
/// receipt ("fish") numbers, and the sale invoice, which is saved as a normal sales invoice.
/// </summary>
public class SolrirexResturant : BaseEntity
{
    public SolrirexResturant(ConnectionStringModel dbConnection)
    {
        SetDbConnection(dbConnection);
    }

    public async Task<List<ResturantCategoryTab>> FetchCategoryTab()
    {
        var groups = await SolrirexCategory.With(DbConnection).FetchList();
        // A null product list is treated as empty before mapping.
        var products = ProductMapper.With().MapList(await SolrirexProduct.With(DbConnection).FetchList() ?? new List<SolrirexProduct>());
        // Only groups with Level 0 become tabs, and a product lands under a tab only when its
        // Category equals that group's code as text.
        return groups.Where(g => g.Level == 0).Select(g => new ResturantCategoryTab
        {
            Code = g.Code.ToString(),
            Title = StringUtils.SafeFarsiStr(g.CName),
            Des = "",
            ImageUrl = "",
            Products = products.Where(p => p.Category == g.Code.ToString()).ToList(),
        }).ToList();
    }

    /// <summary>
    /// A code above 0 gives that table only; 0 gives all tables.
    /// </summary>
    public async Task<List<ResturantTable>> FetchTables(int code)
    {
        // code is an int, so the appended WHERE only ever carries a number.
        var dt = await db.Select("SELECT Code,CName,iTimer,Comment FROM tbl_ResturantTable" + (code > 0 ? " WHERE Code=" + code : ""));
        return ResturantMapper.With().MapTableList(ConvertDataTable<SolrirexTable>(dt));
    }

    /// <summary>
    /// Null when the table has no row.
    /// </summary>
    public async Task<DAL.tbl_ResturantSetting> FetchResturantSetting()
    {
        var dt = await db.Select("SELECT TOP 1 * FROM tbl_ResturantSetting");
        return dt.Rows.Count > 0 ? GetItem<DAL.tbl_ResturantSetting>(dt.Rows[0]) : null;
    }

    public Task<List<SolrirexRestComment>> FetchRestComments() => SolrirexRestComment.With(DbConnection).GetComments();

    /// <summary>
    /// The last number plus one; with daily reset on, the first receipt of a new day starts again
    /// at ResTStartFish.
    /// </summary>
    public async Task<int> GetNewFishNumber()
    {
        var setting = await FetchResturantSetting();
        if (setting == null) return 1;
        // Example: with reset on, a stored ResTDate of yesterday and ResTStartFish 1, the result
        // is 1; on the same day with ResTFish 41 it is 42. The number is only computed here, not
        // saved.
        if (setting.ResTReset && setting.ResTDate != DateUtils.GetShamsiDate(DateTime.Now))
            return setting.ResTStartFish;
        return setting.ResTFish + 1;
    }

    public Task<ResponseAcc<string>> InsertFactor(ResturantFactorHead head)
    {
        // An unparsable FactorCode falls back to type 1 and an unparsable FactorNumber to 0; an
        // empty CDateTime uses today's Shamsi date.
        var factorHead = new FactorHeadInput
        {
            TitleCode = int.TryParse(head.FactorCode, out var title) ? title : 1,
            FactorNumber = int.TryParse(head.FactorNumber, out var number) ? number : 0,
            FactorDate = string.IsNullOrEmpty(head.CDateTime) ? DateUtils.GetShamsiDate(DateTime.Now) : head.CDateTime,
            AccountCode = head.AccountCode,
            AccountName = head.CustomerName,
            StrhCode = head.StrhCode.ToString(),
            FactorDiscount = head.DiscountPerFactor,
            VatValue = head.VatPerFactor,
            TaxValue = head.TaxPerFactor,
            CashCode = head.CashCode,
            CashValue = head.CashValue,
            BankCode = head.BankCode,
            BankValue = head.BankValue,
            DealerCode = head.DealerCode,
            DealerValue = head.DealerValue,
            FactorComment = head.Comment,
        };
        // A null row list gives an invoice with no lines; each row copies the head's warehouse and
        // type codes.
        var rows = (head.Rows ?? new List<FactorRowRes>()).Select(r => new FactorRowInput
        {
            ProductCode = r.ProductCode,
            ProductName = r.ProductName,
            Count = r.Count,
            Price = r.Price,
            RowDiscont = r.Discount,
            VatRowValue = r.Vat,
            TaxRowValue = r.Tax,
            RowComment = r.Comment,
            StrhCode = factorHead.StrhCode,
            TitleCode = factorHead.TitleCode,
        }).ToList();
        return new SolrirexFactor(DbConnection).InsertFactor(factorHead, rows);
    }
}
