/*
 * Logs one send attempt by a user, with required date and time strings, nullable counts of
 * documents, factors and payments, a success flag and an error text.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblMobileSendHistoy
{
    public int Id { get; set; }

    public string SendDate { get; set; } = null!;

    public string SendTime { get; set; } = null!;

    public int UserId { get; set; }

    public int? DocumentCount { get; set; }

    public int? FactorCount { get; set; }

    public int? PaymentCount { get; set; }

    /// <summary>
    /// SendSuccfully is nullable, so readers must handle null separately from false.
    /// </summary>
    public bool? SendSuccfully { get; set; }

    public string? ErrorMessage { get; set; }

    public virtual TblUser User { get; set; } = null!;
}
