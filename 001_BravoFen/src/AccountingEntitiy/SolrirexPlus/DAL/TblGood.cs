/*
 * Describes one good with a long Id, a separate string Code, group codes, units, tax and price
 * figures, and links to many related records. G1code through G3code mirror the three-int key of
 * TblGoodsGroup, and UnitCodeNavigation follows UnitCode. Nine collections start empty.
 * TblFormolTolid and TblGoodsPrize each appear twice, once per side of their two-good link.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblGood
{
    public long Id { get; set; }

    /// <summary>
    /// The string-typed GoodsCode fields in TblGoodsBarCode, TblGoodsSerial and TblTahvil can only
    /// match this string, not the long Id.
    /// </summary>
    public string? Code { get; set; }

    public string? ShenaseTax { get; set; }

    public string? Cname { get; set; }

    public int? G1code { get; set; }

    public int? G2code { get; set; }

    public int? G3code { get; set; }

    public int? UnitCode { get; set; }

    public string? Clatin { get; set; }

    /// <summary>
    /// Tax and OtherTaxmoney are the only non-nullable decimals here, so on a new instance they
    /// read zero while every other decimal starts null.
    /// </summary>
    public decimal Tax { get; set; }

    public decimal? Avarez { get; set; }

    public decimal? AvarezMoney { get; set; }

    public decimal? OtherTaxrate { get; set; }

    public decimal OtherTaxmoney { get; set; }

    public string? PhysicalAddress { get; set; }

    public string? FaniNum { get; set; }

    public int? OrderPointMin { get; set; }

    public int? OrderPointMax { get; set; }

    public bool? IsService { get; set; }

    public int? Unit2Code { get; set; }

    public bool? IsUnitFormulVar { get; set; }

    public decimal? UnitFormul { get; set; }

    public decimal? Price1 { get; set; }

    public decimal? Price2 { get; set; }

    public decimal? Price3 { get; set; }

    public decimal? Price4 { get; set; }

    public decimal? Price5 { get; set; }

    public decimal? Darsad1 { get; set; }

    public decimal? Darsad2 { get; set; }

    public decimal? Darsad3 { get; set; }

    public decimal? Darsad4 { get; set; }

    public decimal? Darsad5 { get; set; }

    public decimal? TakhfifForosh { get; set; }

    public decimal? TakhfifKharid { get; set; }

    public decimal? NaghdDarsad { get; set; }

    public decimal? PorsantDarsad { get; set; }

    public decimal? Vazn { get; set; }

    public string? Barcode { get; set; }

    public string? Other1 { get; set; }

    public string? Other2 { get; set; }

    public string? Other3 { get; set; }

    public string? Other4 { get; set; }

    public string? Other5 { get; set; }

    /// <summary>
    /// These have the same int, int, long, long shape as Kol, Moeen, Taf1 and Taf2 on
    /// TblPaymentHeader, but all four are nullable here.
    /// </summary>
    public int? Kol { get; set; }

    public int? Moeen { get; set; }

    public long? Taf1 { get; set; }

    public long? Taf2 { get; set; }

    public bool? IsActive { get; set; }

    public decimal? WarehouseCount { get; set; }

    public decimal? TargetTedad { get; set; }

    public decimal? TargetMoney { get; set; }

    /// <summary>
    /// TargetDateFrom and TargetDateUntil are plain strings, so any window check needs parsing
    /// first.
    /// </summary>
    public string? TargetDateFrom { get; set; }

    public string? TargetDateUntil { get; set; }

    /// <summary>
    /// G has no key property of its own; it sits beside the three nullable group codes.
    /// </summary>
    public virtual TblGoodsGroup? G { get; set; }

    public virtual TblUnit? UnitCodeNavigation { get; set; }

    public virtual ICollection<TblFactorDetail> TblFactorDetails { get; set; } = new HashSet<TblFactorDetail>();

    public virtual ICollection<TblFormolTolid> TblFormolTolidMasrafGoodsNavigations { get; set; } = new HashSet<TblFormolTolid>();

    public virtual ICollection<TblFormolTolid> TblFormolTolidTolidGoodsNavigations { get; set; } = new HashSet<TblFormolTolid>();

    public virtual ICollection<TblGoodsBarCode> TblGoodsBarCodes { get; set; } = new HashSet<TblGoodsBarCode>();

    public virtual ICollection<TblGoodsPrize> TblGoodsPrizeMainGoodsCodeNavigations { get; set; } = new HashSet<TblGoodsPrize>();

    public virtual ICollection<TblGoodsPrize> TblGoodsPrizePrizeGoodsCodeNavigations { get; set; } = new HashSet<TblGoodsPrize>();

    public virtual ICollection<TblGoodsSerial> TblGoodsSerials { get; set; } = new HashSet<TblGoodsSerial>();

    public virtual ICollection<TblPelekaniTakhfif> TblPelekaniTakhfifs { get; set; } = new HashSet<TblPelekaniTakhfif>();

    public virtual ICollection<TblTahvil> TblTahvils { get; set; } = new HashSet<TblTahvil>();
}
