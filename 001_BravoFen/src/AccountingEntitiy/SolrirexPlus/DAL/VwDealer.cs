/*
 * Row linking a FactorId and GoodsCode to a dealer's name, mobile and address, with a
 * Kol/Moeen/Taf code set, the Prct and Prc decimals and a CalcKind.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class VwDealer
{
    public long Id { get; set; }

    public int? YearCode { get; set; }

    public long FactorId { get; set; }

    public int? KolCode { get; set; }

    public int? MoeenCode { get; set; }

    /// <summary>
    /// Taf1Code and Taf2Code are int? here, narrower than the long Taf codes in VwAllHesab.
    /// </summary>
    public int? Taf1Code { get; set; }

    public int? Taf2Code { get; set; }

    public decimal? Prct { get; set; }

    public decimal? Prc { get; set; }

    public string GoodsCode { get; set; }

    public short? CalcKind { get; set; }

    public string DealerName { get; set; }

    public string DealerMobile { get; set; }

    public string DealerAddress { get; set; }
}
