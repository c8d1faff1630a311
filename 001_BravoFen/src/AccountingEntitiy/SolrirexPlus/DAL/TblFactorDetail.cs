/*
 * One goods line of a TblFactorHeader, reached through Factor. It also reaches its goods, store
 * and financial year rows through the three navigation properties. It carries Tedad and TedadFari,
 * Price, discount and tax amounts, Width, Length, Thickness and Area, the Saderat and Gold amount
 * groups, and five free-text slots from F1 to F5.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblFactorDetail
{
    public long Id { get; set; }

    public int YearCode { get; set; }

    public long FactorId { get; set; }

    public int StoreCode { get; set; }

    public int? CostCode { get; set; }

    public string GoodsCode { get; set; }

    /// <summary>
    /// Io is a non-nullable short, so a new line reads 0 until it is set; TblFactorKind also has an
    /// Io, but there it is nullable.
    /// </summary>
    public short Io { get; set; }

    public decimal? TedadFari { get; set; }

    /// <summary>
    /// Tedad is required, while TedadFari, Price and every discount and tax field are nullable.
    /// Arithmetic with a null operand gives null, so 3m * null is null, not 0.
    /// </summary>
    public decimal Tedad { get; set; }

    public decimal? Price { get; set; }

    public decimal? PercentDiscont { get; set; }

    public decimal? GoodsDiscont { get; set; }

    public decimal? Taxgoods { get; set; }

    public decimal? OtherTax { get; set; }

    public decimal? AvarezTax { get; set; }

    public string GoodsComment { get; set; }

    public decimal? Width { get; set; }

    public decimal? Length { get; set; }

    public decimal? Thickness { get; set; }

    public decimal? Area { get; set; }

    public decimal? SaderatVazn { get; set; }

    public decimal? SaderatArz { get; set; }

    public string SaderatArzKind { get; set; }

    public decimal? SaderatArzRate { get; set; }

    public decimal? SaderatArzeshRiali { get; set; }

    public decimal? SaderatArzeshArzi { get; set; }

    public decimal? GoldOjrat { get; set; }

    public decimal? GoldSod { get; set; }

    public decimal? GoldAmalkary { get; set; }

    public decimal? GoldSum { get; set; }

    public decimal? GoldTaxojrat { get; set; }

    public string F1 { get; set; }

    public string F2 { get; set; }

    public string F3 { get; set; }

    public string F4 { get; set; }

    public string F5 { get; set; }

    public virtual TblFactorHeader Factor { get; set; }

    public virtual TblGood GoodsCodeNavigation { get; set; }

    public virtual TblStoreHouse StoreCodeNavigation { get; set; }

    public virtual TblFinancialYear YearCodeNavigation { get; set; }
}
