/*
 * Mutable carrier with no logic for one factor summary. It holds identifiers and links, account
 * codes, status strings, the nullable totals SumBefDis through SumCheck, audit fields, and the
 * related SanadNum and SanadId.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class VwFactorList
{
    public int YearCode { get; set; }

    public long FactorId { get; set; }

    public long? HavaleFactorId { get; set; }

    public long? LinkedFactorId { get; set; }

    public long? PayId { get; set; }

    public int? FactorKind { get; set; }

    public string? FactorName { get; set; }

    public int TitleCode { get; set; }

    public long FactorNum { get; set; }

    /// <summary>
    /// The initializer `= null!` starts FactorDate as null, so assign it before use.
    /// </summary>
    public string FactorDate { get; set; } = null!;

    public string? Number { get; set; }

    public int? HesabK { get; set; }

    public int? HesabM { get; set; }

    public long? HesabT1 { get; set; }

    public long? HesabT2 { get; set; }

    public string? HesabName { get; set; }

    public int? TarafK { get; set; }

    public int? TarafM { get; set; }

    public long? TarafT1 { get; set; }

    public long? TarafT2 { get; set; }

    public string? FactorComment { get; set; }

    public bool? Tabdil { get; set; }

    public string? MovadStatus { get; set; }

    public string? MovadStatusEng { get; set; }

    public decimal TotalDiscont { get; set; }

    /// <summary>
    /// Every Sum total is decimal?, so arithmetic propagates null: SumAfterDis 900m plus a null
    /// SumTax gives null. GetValueOrDefault() treats null as 0.
    /// </summary>
    public decimal? SumBefDis { get; set; }

    public decimal? SumDisRow { get; set; }

    public decimal? SumAfterDis { get; set; }

    public decimal? SumTax { get; set; }

    public decimal? SumOtherTax { get; set; }

    public decimal? SumAvarezTax { get; set; }

    public decimal? SumCash { get; set; }

    public decimal? SumPos { get; set; }

    public decimal? SumCheck { get; set; }

    public int? UserIdReg { get; set; }

    public string? DateReg { get; set; }

    public string? TimeReg { get; set; }

    public int? UserIdEdit { get; set; }

    public string? DateEdit { get; set; }

    public string? TimEdit { get; set; }

    public string? UserReg { get; set; }

    public string? UserEdit { get; set; }

    /// <summary>
    /// SanadNum and SanadId are nullable, so an entry can lack them. CostCode is a non-nullable int
    /// and reads 0 when unset.
    /// </summary>
    public long? SanadNum { get; set; }
    public long? SanadId { get; set; }
    public int CostCode { get; set; }
}
