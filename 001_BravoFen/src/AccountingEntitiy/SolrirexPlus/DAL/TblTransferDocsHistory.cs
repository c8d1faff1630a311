/*
 * Logs one transfer to a target database: a date string, counts of documents, factors and checks,
 * the target names, a Completed flag and an error text.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblTransferDocsHistory
{
    public int Id { get; set; }

    public string TransferDate { get; set; } = null!;

    public int DocumentCount { get; set; }

    public int FactorCount { get; set; }

    public int CheckCount { get; set; }

    public string TargetDbname { get; set; } = null!;

    public string TargetCompanyName { get; set; } = null!;

    /// <summary>
    /// Completed is a non-nullable bool, so a new record reads false until it is set.
    /// </summary>
    public bool Completed { get; set; }

    public string? ErrorMessage { get; set; }
}
