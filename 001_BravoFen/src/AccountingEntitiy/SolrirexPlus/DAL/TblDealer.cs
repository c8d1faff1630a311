/*
 * A row linked to one TblFactorHeader through FactorId and Factor, and optionally to a financial
 * year. It carries a nullable code group, Prct and Prc amounts, a GoodsCode and a CalcKind value.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblDealer
{
    public long Id { get; set; }

    public int? YearCode { get; set; }

    public long FactorId { get; set; }

    public int? KolCode { get; set; }

    public int? MoeenCode { get; set; }

    public int? Taf1Code { get; set; }

    public int? Taf2Code { get; set; }

    public decimal? Prct { get; set; }

    public decimal? Prc { get; set; }

    public string GoodsCode { get; set; }

    public short? CalcKind { get; set; }

    public virtual TblFactorHeader Factor { get; set; }

    public virtual TblFinancialYear YearCodeNavigation { get; set; }
}
