/*
 * Mutable carrier with no logic that has the same members, in the same order and with the same
 * types, as VwFactor, plus SerialNumber at the end. Being a separate class, turning a VwFactor
 * into one means copying each property. Because it is partial, other declarations can add members.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class VwFactorSerial
{
    public long FactorId { get; set; }

    public long? HavaleFactorId { get; set; }

    public long? LinkedFactorId { get; set; }

    public int YearCode { get; set; }

    public long FactorNum { get; set; }

    /// <summary>
    /// The initializer `= null!` leaves FactorDate null on construction, so an instance built by
    /// hand needs it set before string calls.
    /// </summary>
    public string FactorDate { get; set; } = null!;

    public int TitleCode { get; set; }

    public bool? CalcTax { get; set; }

    public string? Number { get; set; }

    public int? FactorKind { get; set; }

    public string? FactorName { get; set; }

    public int? HesabK { get; set; }

    public int? HesabM { get; set; }

    /// <summary>
    /// Hesab and Taraf codes pair int K/M values with long T1/T2 values, so narrowing T1 or T2 to
    /// int needs an explicit cast.
    /// </summary>
    public long? HesabT1 { get; set; }

    public long? HesabT2 { get; set; }

    public int? TarafK { get; set; }

    public int? TarafM { get; set; }

    public long? TarafT1 { get; set; }

    public long? TarafT2 { get; set; }

    public int? StoreMaghsad { get; set; }

    public string? StoreMaghsadName { get; set; }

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
    /// Id and the goods quantities are nullable. Read them with ?? or GetValueOrDefault(): Tedad ??
    /// 0m gives 0 for an unset value.
    /// </summary>
    public long? Id { get; set; }

    public int? StoreCode { get; set; }

    public string? StoreName { get; set; }

    public int? CostCode { get; set; }

    public string? GoodsCode { get; set; }

    public short? Io { get; set; }

    public decimal? TedadFari { get; set; }

    /// <summary>
    /// Tedad and TedadFari are separate decimal? values beside FormolVahedFari, and this class
    /// performs no conversion between them.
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
    /// These are free-form strings, and no length or format is enforced by this class.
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
    /// An instance that never had these assigned shows 0 here, while unassigned Tax, Avarez and
    /// OtherTaxRate show null.
    /// </summary>
    public decimal TaxGoods { get; set; }

    public decimal OtherTax { get; set; }

    public decimal AvarezTax { get; set; }

    /// <summary>
    /// The Saderat amounts are plain decimal and read 0 when unset, while SaderatArzKind is a
    /// string?.
    /// </summary>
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
    /// GoldTaxgoods and GolTotalRowAfterDis are decimal?, unlike the other Gold amounts, so GoldSum
    /// + GoldTaxgoods is decimal? and is null when GoldTaxgoods is null.
    /// </summary>
    public decimal? GoldTaxgoods { get; set; }

    public decimal? GolTotalRowAfterDis { get; set; }
    /// <summary>
    /// SerialNumber is a string?, so null means no serial was set.
    /// </summary>
    public string? SerialNumber { get; set; }
}
