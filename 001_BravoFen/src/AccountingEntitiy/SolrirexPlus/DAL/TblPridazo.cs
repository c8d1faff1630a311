/*
 * Records one submission tied to a financial year and a factor: a serial, several short-coded
 * kinds, tax ids, a reference, a uid, send date and time, a status and any error text. FactorDate,
 * Taxid, Refid, Uid, ErsalDate, ErsalTime and Status are non-nullable but start as null through
 * null!, so they must be set before the row is used. The Saderat, Belit and Bime fields are
 * optional extra data.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblPridazo
{
    public long Id { get; set; }

    public int YearCode { get; set; }

    public long? FactorId { get; set; }

    public string FactorDate { get; set; } = null!;

    public long Serial { get; set; }

    public short Mozo { get; set; }

    public short KindSorat { get; set; }

    public short Olgo { get; set; }

    public short Tasvieh { get; set; }

    public string Taxid { get; set; } = null!;

    /// <summary>
    /// MarjaTaxid is optional, unlike the required Taxid above it.
    /// </summary>
    public string? MarjaTaxid { get; set; }

    /// <summary>
    /// شماره پیگیری سند
    /// </summary>
    public string Refid { get; set; } = null!;

    public string Uid { get; set; } = null!;

    public string? EslahEbtalDate { get; set; }

    public string ErsalDate { get; set; } = null!;

    public string ErsalTime { get; set; } = null!;

    public string Status { get; set; } = null!;

    public string? Error { get; set; }

    /// <summary>
    /// IsServerError is a separate nullable flag kept beside the Error text.
    /// </summary>
    public bool? IsServerError { get; set; }

    public string? PeymanNum { get; set; }

    public string? SaderatParvaneh { get; set; }

    public string? SaderatGomrok { get; set; }

    public string? SaderatKotajNum { get; set; }

    public string? SaderatKotajDate { get; set; }

    public short? BelitFlightKind { get; set; }

    public string? BelitPassport { get; set; }

    public string? BimeNum { get; set; }

    public string? BimeElhagh { get; set; }

    public bool? Tik { get; set; }

    public bool? MadeNine { get; set; }

    public virtual TblFactorHeader Factor { get; set; } = null!;

    public virtual TblFinancialYear YearCodeNavigation { get; set; } = null!;
}
