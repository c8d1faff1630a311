/*
 * Logs a comment with date and time strings against a year code and an optional TblUser; YearCode
 * has no navigation here.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblHistory
{
    public long Id { get; set; }

    public int? YearCode { get; set; }

    public int? UserId { get; set; }

    public string? Hdate { get; set; }

    public string? Htime { get; set; }

    public string? Comment { get; set; }

    public virtual TblUser? User { get; set; }
}
