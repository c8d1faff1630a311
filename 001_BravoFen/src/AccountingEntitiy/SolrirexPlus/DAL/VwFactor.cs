/*
 * Mutable carrier with no logic that puts factor-level fields (FactorId through Tabdil) and
 * goods-row fields (Id onward) into one flat object. Goods-row identifiers such as Id, GoodsCode,
 * Tedad and Price are nullable, so readers must handle null. Because the class is partial, other
 * declarations can add members.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class VwFactor
{
    public long FactorId { get; set; }

    public long? HavaleFactorId { get; set; }

    public long? LinkedFactorId { get; set; }

    public int YearCode { get; set; }

    public long FactorNum { get; set; }

    /// <summary>
    /// The initializer `= null!` starts FactorDate as null while silencing the nullable warning, so
    /// a new instance needs it assigned before string members are called on it.
    /// </summary>
    public string FactorDate { get; set; } = null!;

    public int TitleCode { get; set; }

    public bool? CalcTax { get; set; }

    public string? Number { get; set; }

    public int? FactorKind { get; set; }

    public string? FactorName { get; set; }

    /// <summary>
    /// HesabK/HesabM/HesabT1/HesabT2 and the Taraf group share one shape (int, int, long, long),
    /// the widths of Kol, Moeen, FirstTaf and SecondTaf in VwDocument.
    /// </summary>
    public int? HesabK { get; set; }

    public int? HesabM { get; set; }

    public long? HesabT1 { get; set; }

    public long? HesabT2 { get; set; }

    public int? TarafK { get; set; }

    public int? TarafM { get; set; }

    public long? TarafT1 { get; set; }

    public long? TarafT2 { get; set; }

    public int? StoreMaghsad { get; set; }

    public string? StoreMaghsadName { get; set; }

    /// <summary>
    /// These discount amounts are plain decimal, so unset reads as 0. Decimal keeps base-10 amounts
    /// exact: 0.1m + 0.2m equals 0.3m.
    /// </summary>
    public decimal TotPercentDiscont { get; set; }

    public decimal TotalDiscont { get; set; }

    public string? FactorComment { get; set; }

    public short? PrintNumber { get; set; }

    public int? UserIdReg { get; set; }

    public string? DateReg { get; set; }

    public string? TimeReg { get; set; }

    public int? UserIdEdit { get; set; }

    public string? DateEdit { get; set; }

    public string? TimEdit { get; set; }

    public bool? Tabdil { get; set; }

    /// <summary>
    /// Id is long?, unlike FactorId, so an instance may have factor data with no row id.
    /// </summary>
    public long? Id { get; set; }

    public int? StoreCode { get; set; }

    public string? StoreName { get; set; }

    public int? CostCode { get; set; }

    public string? GoodsCode { get; set; }

    public short? Io { get; set; }

    public decimal? TedadFari { get; set; }

    /// <summary>
    /// A product such as Tedad * Price is null when either value is null: 3m * null gives null.
    /// </summary>
    public decimal? Tedad { get; set; }

    public decimal? Price { get; set; }

    public decimal RowPercentDiscont { get; set; }

    public decimal GoodsDiscont { get; set; }

    public string? GoodsComment { get; set; }

    public decimal? Width { get; set; }

    public decimal? Length { get; set; }

    public decimal? Thickness { get; set; }

    public decimal? Area { get; set; }

    /// <summary>
    /// F1 through F5 are free-form strings with no format enforced here.
    /// </summary>
    public string? F1 { get; set; }

    public string? F2 { get; set; }

    public string? F3 { get; set; }

    public string? F4 { get; set; }

    public string? F5 { get; set; }

    public string? GoodsName { get; set; }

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

    public decimal? Price1 { get; set; }

    public decimal? Price2 { get; set; }

    public decimal? Price3 { get; set; }

    public decimal? Price4 { get; set; }

    public decimal? Price5 { get; set; }

    public string? HesabName { get; set; }

    public string? UserReg { get; set; }

    public string? UserEdit { get; set; }

    public decimal? TotRowBeforDis { get; set; }

    public decimal? TotalRowAfterDis { get; set; }

    /// <summary>
    /// TaxGoods, OtherTax and AvarezTax default to 0, while Tax, Avarez and OtherTaxRate above are
    /// nullable.
    /// </summary>
    public decimal TaxGoods { get; set; }

    public decimal OtherTax { get; set; }

    public decimal AvarezTax { get; set; }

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

    /// <summary>
    /// GoldTaxgoods and GolTotalRowAfterDis are nullable, unlike the other Gold fields, so adding
    /// them to those lifts the result to decimal?.
    /// </summary>
    public decimal? GoldTaxgoods { get; set; }

    public decimal? GolTotalRowAfterDis { get; set; }
}
