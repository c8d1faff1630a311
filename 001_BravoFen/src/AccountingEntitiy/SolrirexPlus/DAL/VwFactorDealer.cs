/*
 * Mutable carrier with no logic that pairs factor and goods-row fields with dealer data: dealer
 * codes and name, region fields (MantagheId, Mantaghe, Ostan, Shahr), DealerId and commission
 * amounts. Unlike VwFactor it has no HavaleFactorId, LinkedFactorId, row Id, F1–F5 or
 * Price1–Price5 members.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class VwFactorDealer
{
    public long FactorId { get; set; }

    public int YearCode { get; set; }

    public long FactorNum { get; set; }

    /// <summary>
    /// As in VwFactor, `= null!` leaves FactorDate null after construction, so it must be set
    /// before use.
    /// </summary>
    public string FactorDate { get; set; } = null!;

    /// <summary>
    /// All dealer codes are int?, narrower than the long HesabT1 and HesabT2. Moving a Hesab value
    /// into DealerT1code or DealerT2code needs an explicit cast, which wraps, or throws in a
    /// checked context, for values beyond int range.
    /// </summary>
    public int? DealerKcode { get; set; }

    public int? DealerMcode { get; set; }

    public int? DealerT1code { get; set; }

    public int? DealerT2code { get; set; }

    public string? DealerName { get; set; }

    public int? MantagheId { get; set; }

    public string? Mantaghe { get; set; }

    public string? Ostan { get; set; }

    public string? Shahr { get; set; }

    /// <summary>
    /// DealerId is a non-nullable long, so an instance that never had it assigned reads 0 rather
    /// than null.
    /// </summary>
    public long DealerId { get; set; }

    public string? GoodsDealerd { get; set; }

    /// <summary>
    /// The commission fields are decimal?, so any product of them propagates null: 1000m times a
    /// null CommissionPrecent gives null.
    /// </summary>
    public decimal? CommissionPrecent { get; set; }

    public decimal? CommissionPerGoods { get; set; }

    public decimal? Commission { get; set; }

    public decimal? TotalMoneyFactor { get; set; }

    public string? GoodsCode { get; set; }

    public string? GoodsName { get; set; }

    public string? HesabName { get; set; }

    /// <summary>
    /// TitleCode is a non-nullable int and reads 0 when unset.
    /// </summary>
    public int TitleCode { get; set; }

    public bool? CalcTax { get; set; }

    public string? Number { get; set; }

    public int? FactorKind { get; set; }

    public string? FactorName { get; set; }

    public int? HesabK { get; set; }

    public int? HesabM { get; set; }

    public long? HesabT1 { get; set; }

    public long? HesabT2 { get; set; }

    public int? TarafK { get; set; }

    public int? TarafM { get; set; }

    public long? TarafT1 { get; set; }

    public long? TarafT2 { get; set; }

    public int? StoreMaghsad { get; set; }

    public decimal TotPercentDiscont { get; set; }

    public decimal TotalDiscont { get; set; }

    public string? FactorComment { get; set; }

    public int? StoreCode { get; set; }

    public int? CostCode { get; set; }

    public short? Io { get; set; }

    public decimal? TedadFari { get; set; }

    public decimal? Tedad { get; set; }

    public decimal? Price { get; set; }

    public decimal RowPercentDiscont { get; set; }

    public decimal GoodsDiscont { get; set; }

    public string? GoodsComment { get; set; }

    /// <summary>
    /// Row totals are decimal?, while TaxGoods, OtherTax and AvarezTax below are plain decimal, so
    /// TotalRowAfterDis + TaxGoods has type decimal?.
    /// </summary>
    public decimal? TotRowBeforDis { get; set; }

    public decimal? TotalRowAfterDis { get; set; }

    public decimal TaxGoods { get; set; }

    public decimal OtherTax { get; set; }

    public decimal AvarezTax { get; set; }

    public decimal? Tax { get; set; }

    public decimal? Avarez { get; set; }

    public decimal? AvarezMoney { get; set; }

    public decimal? OtherTaxRate { get; set; }

    public decimal? OtherTaxmoney { get; set; }

    public string? ShenaseTax { get; set; }

    public int? UnitTaxcode { get; set; }

    public string? UnitName { get; set; }

    public string? UnitNameFari { get; set; }

    public bool? IsService { get; set; }

    public int? GoodsKol { get; set; }

    public int? GoodsMoeen { get; set; }

    public long? GoodsTaf1 { get; set; }

    public long? GoodsTaf2 { get; set; }

    public decimal? FormolVahedFari { get; set; }

    public decimal? Width { get; set; }

    public decimal? Length { get; set; }

    public decimal? Thickness { get; set; }

    public decimal? Area { get; set; }

    public decimal SaderatArz { get; set; }

    public decimal SaderatArzeshArzi { get; set; }

    public decimal SaderatArzeshRiali { get; set; }

    public string? SaderatArzKind { get; set; }

    public decimal SaderatArzRate { get; set; }

    public decimal SaderatVazn { get; set; }

    public decimal GoldAmalkary { get; set; }

    public decimal GoldOjrat { get; set; }

    public decimal GoldSod { get; set; }

    public decimal GoldSum { get; set; }

    public decimal GoldTaxojrat { get; set; }

    public string? UserReg { get; set; }

    public string? UserEdit { get; set; }

    public int? UserIdReg { get; set; }

    public string? DateReg { get; set; }

    public string? TimeReg { get; set; }

    public int? UserIdEdit { get; set; }

    public string? DateEdit { get; set; }

    /// <summary>
    /// The edit time is named TimEdit, not TimeEdit, so name-based mapping must use this exact
    /// spelling.
    /// </summary>
    public string? TimEdit { get; set; }
}
