/*
 * Heads a payment keyed by PayId, with a kind, an optional factor and cost code, a date string, a
 * discount and a required four-part account Kol, Moeen, Taf1, Taf2. A second, fully optional
 * four-part set with the Karpardaz prefix sits beside it. Registration and edit stamps keep date,
 * time and user id in separate fields. Lines live in TblPaymentDetails, and two separate TblCheck
 * collections follow two different links from TblCheck back to this header.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblPaymentHeader
{
    public long PayId { get; set; }

    public int YearCode { get; set; }

    public short PayKind { get; set; }

    /// <summary>
    /// FactorId is a nullable long with no navigation in this class.
    /// </summary>
    public long? FactorId { get; set; }

    public int? CostCode { get; set; }

    public string? SanadComment { get; set; }

    public string? PayDate { get; set; }

    public decimal? Discont { get; set; }

    public int Kol { get; set; }

    public int Moeen { get; set; }

    public long Taf1 { get; set; }

    public long Taf2 { get; set; }

    public int? UserIdReg { get; set; }

    public string? DateTimeReg { get; set; }

    public string? DateTimeEdit { get; set; }

    public int? UserIdEdit { get; set; }

    public string? TimeReg { get; set; }

    public string? TimeEdit { get; set; }

    public int? KarpardazKolCode { get; set; }

    public int? KarpardazMoeenCode { get; set; }

    public long? KarpardazTaf1Code { get; set; }

    public long? KarpardazTaf2Code { get; set; }

    public virtual ICollection<TblCheck> TblCheckPayIdVagozaryNavigations { get; set; } = new HashSet<TblCheck>();

    public virtual ICollection<TblCheck> TblCheckPays { get; set; } = new HashSet<TblCheck>();

    public virtual ICollection<TblPaymentDetail> TblPaymentDetails { get; set; } = new HashSet<TblPaymentDetail>();
}
