/*
 * A document header for one year, numbered by SanadNum with a text date. It holds registration and
 * edit user ids with their dates and times as text, and optional PayId and FactorId values. It
 * also owns collections of its detail lines, its TblCheckTazmin rows and its warehouse headers.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblDocumentHeader
{
    public long SanadId { get; set; }

    public int YearCode { get; set; }

    public long SanadNum { get; set; }

    public string SanadDate { get; set; }

    public string SanadComment { get; set; }

    public int? SanadKind { get; set; }

    public bool? SanadTaraz { get; set; }

    public bool? Editable { get; set; }

    public int? UserIdReg { get; set; }

    public string DateTimeReg { get; set; }

    public int? UserIdEdit { get; set; }

    public string DateTimeEdit { get; set; }

    public long? PayId { get; set; }

    public long? FactorId { get; set; }

    public string TimeReg { get; set; }

    public string TimeEdit { get; set; }

    public bool? SabtDaem { get; set; }

    public bool? Rasmi { get; set; }

    public virtual TblFinancialYear YearCodeNavigation { get; set; }

    /// <summary>
    /// Each collection starts empty rather than null, so a new header can take rows without a null
    /// check; a setter can still replace the set.
    /// </summary>
    public virtual ICollection<TblCheckTazmin> TblCheckTazmins { get; set; } = new HashSet<TblCheckTazmin>();

    public virtual ICollection<TblDocumentDetail> TblDocumentDetails { get; set; } = new HashSet<TblDocumentDetail>();

    public virtual ICollection<TblWarehouseManageHeader> TblWarehouseManageHeaders { get; set; } = new HashSet<TblWarehouseManageHeader>();
}
