/*
 * Holds one financial year keyed by Code, with a name, a title, a start and end date, and a colour
 * string. It also carries ten collections of related entities. Each collection starts as an empty
 * HashSet, so a new instance never exposes a null collection, and adding the same object twice
 * stores it once.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblFinancialYear
{
    /// <summary>
    /// Code is the int that rows such as TblPaymentDetail and TblPridazo store as YearCode, and
    /// those rows reach this class through YearCodeNavigation.
    /// </summary>
    public int Code { get; set; }

    public int? YearName { get; set; }

    public string? Title { get; set; }

    /// <summary>
    /// StartDate and EndDate are strings, not DateTime, so callers must parse them before any range
    /// check.
    /// </summary>
    public string? StartDate { get; set; }

    public string? EndDate { get; set; }

    public string? Fcolor { get; set; }

    /// <summary>
    /// Each collection is virtual, so a derived type can override its getter and setter.
    /// </summary>
    public virtual ICollection<TblDafaterTejary> TblDafaterTejaries { get; set; } = new HashSet<TblDafaterTejary>();

    public virtual ICollection<TblDealer> TblDealers { get; set; } = new HashSet<TblDealer>();

    public virtual ICollection<TblDocumentDetail> TblDocumentDetails { get; set; } = new HashSet<TblDocumentDetail>();

    public virtual ICollection<TblDocumentHeader> TblDocumentHeaders { get; set; } = new HashSet<TblDocumentHeader>();

    public virtual ICollection<TblDriverFactor> TblDriverFactors { get; set; } = new HashSet<TblDriverFactor>();

    public virtual ICollection<TblFactorDetail> TblFactorDetails { get; set; } = new HashSet<TblFactorDetail>();

    public virtual ICollection<TblFactorHeader> TblFactorHeaders { get; set; } = new HashSet<TblFactorHeader>();

    public virtual ICollection<TblPridazo> TblPridazos { get; set; } = new HashSet<TblPridazo>();

    public virtual ICollection<TblPaymentDetail> TblPaymentDetails { get; set; } = new HashSet<TblPaymentDetail>();

    public virtual ICollection<TblWarehouseManageHeader> TblWarehouseManageHeaders { get; set; } = new HashSet<TblWarehouseManageHeader>();
}
