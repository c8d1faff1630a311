/*
 * Holds a rate for a good over a numeric range FromN to UntilN and a string date window. CalcPrice
 * is a nullable flag, and the navigation to the TblGood named by GoodsCode is optional.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblPelekaniTakhfif
{
    public int Id { get; set; }

    public string? GoodsCode { get; set; }

    public decimal? FromN { get; set; }

    public decimal? UntilN { get; set; }

    public decimal? Rate { get; set; }

    public string? FromDate { get; set; }

    public string? UntilDate { get; set; }

    public bool? CalcPrice { get; set; }

    public virtual TblGood? GoodsCodeNavigation { get; set; }
}
