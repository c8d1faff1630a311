/*
 * A factor header for one year, with FactorNum, a text FactorDate and a TblFactorKind reached
 * through TitleCodeNavigation. It has two optional code groups, discount fields, and registration
 * and edit stamps kept as text. It owns collections of dealers, driver rows, detail lines, goods
 * serials, TblPridazo and TblTahvil rows, and two sets of warehouse headers.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblFactorHeader
{
    public long FactorId { get; set; }

    public int YearCode { get; set; }

    public long FactorNum { get; set; }

    public string FactorDate { get; set; }

    public int TitleCode { get; set; }

    public string Number { get; set; }

    /// <summary>
    /// HesabK to HesabT2 and TarafK to TarafT2 form two separate nullable code groups, so either
    /// group can be left empty on its own.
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

    public decimal? DiscontPercent { get; set; }

    public decimal? TotalDiscont { get; set; }

    public string FactorComment { get; set; }

    public bool? CalcTax { get; set; }

    /// <summary>
    /// MasrafFactorId, EnteghalFactorId, HavaleFactorId and LinkedFactorId are plain nullable ids
    /// with no navigation property here, so getting the other header needs a separate lookup.
    /// </summary>
    public long? MasrafFactorId { get; set; }

    public long? EnteghalFactorId { get; set; }

    public long? HavaleFactorId { get; set; }

    public short? PrintNumber { get; set; }

    public int? UserIdReg { get; set; }

    public string DateReg { get; set; }

    public string TimeReg { get; set; }

    public int? UserIdEdit { get; set; }

    public string DateEdit { get; set; }

    public string TimEdit { get; set; }

    public bool? Tabdil { get; set; }

    public long? LinkedFactorId { get; set; }

    public string DeadLineDate { get; set; }

    public virtual TblFactorKind TitleCodeNavigation { get; set; }

    public virtual TblFinancialYear YearCodeNavigation { get; set; }

    /// <summary>
    /// Every collection on this class starts empty rather than null, so rows can be added to a new
    /// header without a null check.
    /// </summary>
    public virtual ICollection<TblDealer> TblDealers { get; set; } = new HashSet<TblDealer>();

    public virtual ICollection<TblDriverFactor> TblDriverFactors { get; set; } = new HashSet<TblDriverFactor>();

    public virtual ICollection<TblFactorDetail> TblFactorDetails { get; set; } = new HashSet<TblFactorDetail>();

    public virtual ICollection<TblGoodsSerial> TblGoodsSerials { get; set; } = new HashSet<TblGoodsSerial>();

    public virtual ICollection<TblPridazo> TblPridazos { get; set; } = new HashSet<TblPridazo>();

    public virtual ICollection<TblTahvil> TblTahvils { get; set; } = new HashSet<TblTahvil>();

    /// <summary>
    /// Two collections of the same TblWarehouseManageHeader type, one for Addition and one for
    /// Deduction, so a factor can link to warehouse headers in two distinct roles.
    /// </summary>
    public virtual ICollection<TblWarehouseManageHeader> TblWarehouseManageHeaderAdditionFactors { get; set; } = new HashSet<TblWarehouseManageHeader>();

    public virtual ICollection<TblWarehouseManageHeader> TblWarehouseManageHeaderDeductionFactors { get; set; } = new HashSet<TblWarehouseManageHeader>();
}
