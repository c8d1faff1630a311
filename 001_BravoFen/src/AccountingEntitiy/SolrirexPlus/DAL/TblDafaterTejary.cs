/*
 * A row tied to a financial year through YearCodeNavigation. It holds Sdate and Edate as text plus
 * FileType, Refcode, IYear, IStatus and IKind, and all of these are nullable.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblDafaterTejary
{
    public long Id { get; set; }

    public int? YearCode { get; set; }

    public string Sdate { get; set; }

    public string Edate { get; set; }

    public short? FileType { get; set; }

    public string Refcode { get; set; }

    public int? IYear { get; set; }

    public short? IStatus { get; set; }

    public short? IKind { get; set; }

    public virtual TblFinancialYear YearCodeNavigation { get; set; }
}
