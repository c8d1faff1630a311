/*
 * Pairs a main good and a prize good by string code with a nullable sale quantity, sale price and
 * prize quantity. Both navigations target TblGood.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblGoodsPrize
{
    public long Id { get; set; }

    public string? MainGoodsCode { get; set; }

    public string? PrizeGoodsCode { get; set; }

    public decimal? TedadForosh { get; set; }

    public decimal? PriceForosh { get; set; }

    public decimal? TedadPrize { get; set; }

    public virtual TblGood? MainGoodsCodeNavigation { get; set; }

    public virtual TblGood? PrizeGoodsCodeNavigation { get; set; }
}
