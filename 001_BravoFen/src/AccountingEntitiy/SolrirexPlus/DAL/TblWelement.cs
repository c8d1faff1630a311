/*
 * Element definition made of flags and codes for kind, tax and insurance handling, a Zarib
 * multiplier, a FixMoney amount, a Makhraj setting and a Kol/Moeen/Taf code set; it links to
 * calculations, contract items, monthly data and relations.
 */
using System.Collections.Generic;

#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWelement
{
    public int Id { get; set; }

    public string ElementName { get; set; }

    public short? Class { get; set; }

    public short? Kind { get; set; }

    public short? KarkerdType { get; set; }

    public bool? IsDefault { get; set; }

    public short? TaxType { get; set; }

    public bool? IncuranceCov { get; set; }

    public bool? Taxable { get; set; }

    public bool? UnrelatedToWorkTime { get; set; }

    /// <summary>
    /// Zarib and FixMoney are nullable decimals, so null stays distinct from zero.
    /// </summary>
    public decimal? Zarib { get; set; }

    public decimal? FixMoney { get; set; }

    public short? MakhrajType { get; set; }

    public decimal? Makhraj { get; set; }

    public int? Kol { get; set; }

    public int? Moeen { get; set; }

    public long? Taf1 { get; set; }

    public long? Taf2 { get; set; }

    public bool? PrintInFish { get; set; }

    public bool? Eydi { get; set; }

    public bool? Sanavat { get; set; }

    public virtual ICollection<TblWcalculation> TblWcalculations { get; set; } = new HashSet<TblWcalculation>();

    public virtual ICollection<TblWcontractItem> TblWcontractItems { get; set; } = new HashSet<TblWcontractItem>();

    /// <summary>
    /// TblWelemntRelation refers to TblWelement twice, through Element and RelatedElement, so each
    /// element carries one relation collection for each side.
    /// </summary>
    public virtual ICollection<TblWelemntRelation> TblWelemntRelationElements { get; set; } = new HashSet<TblWelemntRelation>();

    public virtual ICollection<TblWelemntRelation> TblWelemntRelationRelatedElements { get; set; } = new HashSet<TblWelemntRelation>();

    public virtual ICollection<TblWmonthlyDatum> TblWmonthlyData { get; set; } = new HashSet<TblWmonthlyDatum>();
}
