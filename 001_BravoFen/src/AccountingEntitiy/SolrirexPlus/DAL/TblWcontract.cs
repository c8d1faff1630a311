/*
 * Contract row for a person that points to its kind, job, khedmat location and person, and owns
 * its contract items and the calculations made under it.
 */
using System.Collections.Generic;

#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWcontract
{
    public int Id { get; set; }

    public int? PersonelId { get; set; }

    public int? CostCenterCode { get; set; }

    public int? JobId { get; set; }

    public int? KhedmatId { get; set; }

    /// <summary>
    /// GharardadKindId is short? to match the short Id of TblWgharardadKind.
    /// </summary>
    public short? GharardadKindId { get; set; }

    public int? Number { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }

    /// <summary>
    /// Ins7, Ins3 and Ins20 are nullable decimals, and C# arithmetic on a null operand yields null,
    /// so coalesce them before summing.
    /// </summary>
    public decimal? Ins7 { get; set; }

    public decimal? Ins3 { get; set; }

    public decimal? Ins20 { get; set; }

    public short? KasrBimeAzTax { get; set; }

    public bool? KasrTakmiliAzTax { get; set; }

    public int? TaxBranchId { get; set; }

    public bool? MashmolBime { get; set; }

    public bool? MashmolTax { get; set; }

    public virtual TblWgharardadKind GharardadKind { get; set; }

    public virtual TblWjob Job { get; set; }

    public virtual TblWkhedmatLocation Khedmat { get; set; }

    public virtual TblWpersonel Personel { get; set; }

    public virtual ICollection<TblWcalculation> TblWcalculations { get; set; } = new HashSet<TblWcalculation>();

    public virtual ICollection<TblWcontractItem> TblWcontractItems { get; set; } = new HashSet<TblWcontractItem>();
}
