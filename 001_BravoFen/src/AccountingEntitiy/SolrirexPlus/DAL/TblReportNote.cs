/*
 * Stores note content as a nullable byte array per report id and year code, with a required report
 * name.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblReportNote
{
    public int ReportId { get; set; }

    public int YearCode { get; set; }

    public string ReportName { get; set; } = null!;

    public byte[]? FormattedText { get; set; }
}
