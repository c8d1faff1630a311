/*
 * Holds one goods row with plain properties and no logic. It carries names next to the codes they
 * belong to, such as G1Name beside G1code and UnitName beside UnitCode.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class VwGood
{
    public long Id { get; set; }

    public string Code { get; set; }

    public string Cname { get; set; }

    /// <summary>
    /// G1code, G2code and G3code pair with G1Name, G2Name and G3Name at the end of the class, and
    /// all three codes are nullable.
    /// </summary>
    public int? G1code { get; set; }

    public int? G2code { get; set; }

    public int? G3code { get; set; }

    public int? UnitCode { get; set; }

    public string Clatin { get; set; }

    /// <summary>
    /// Tax and OtherTaxmoney are non-nullable, while the related Avarez, AvarezMoney and
    /// OtherTaxrate are nullable.
    /// </summary>
    public decimal Tax { get; set; }

    public decimal? Avarez { get; set; }

    public decimal? AvarezMoney { get; set; }

    public decimal? OtherTaxrate { get; set; }

    public decimal OtherTaxmoney { get; set; }

    public string ShenaseTax { get; set; }

    public string PhysicalAddress { get; set; }

    public string FaniNum { get; set; }

    public string Barcode { get; set; }

    public int? OrderPointMin { get; set; }

    public int? OrderPointMax { get; set; }

    public bool? IsService { get; set; }

    public int? Unit2Code { get; set; }

    public bool? IsUnitFormulVar { get; set; }

    public decimal? UnitFormul { get; set; }

    /// <summary>
    /// Five separate price slots, Price1 to Price5, each nullable.
    /// </summary>
    public decimal? Price1 { get; set; }

    public decimal? Price2 { get; set; }

    public decimal? Price3 { get; set; }

    public decimal? Price4 { get; set; }

    public decimal? Price5 { get; set; }

    /// <summary>
    /// Kol, Moeen, Taf1 and Taf2 use the int, int, long, long widths of the account code parts in
    /// VwHcode.
    /// </summary>
    public int? Kol { get; set; }

    public int? Moeen { get; set; }

    public long? Taf1 { get; set; }

    public long? Taf2 { get; set; }

    public bool? IsActive { get; set; }

    public string UnitName { get; set; }

    public int? UnitTaxcode { get; set; }

    public string UnitNameFari { get; set; }

    public string G1Name { get; set; }

    public string G2Name { get; set; }

    public string G3Name { get; set; }
}
