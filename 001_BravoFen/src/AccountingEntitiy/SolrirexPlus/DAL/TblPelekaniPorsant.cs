/*
 * Holds a rate for a good code over a FromN to UntilN range and a FromDate to UntilDate window,
 * optionally tied to a factor title code. It has no navigation to TblGood.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblPelekaniPorsant
{
    public int Id { get; set; }

    public string? GoodsCode { get; set; }

    public decimal? FromN { get; set; }

    public decimal? UntilN { get; set; }

    public decimal? Rate { get; set; }

    public int? FactorTitleCode { get; set; }

    public string? FromDate { get; set; }

    public string? UntilDate { get; set; }

    public bool? CalcPrice { get; set; }
}
