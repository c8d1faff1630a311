/*
 * Records a decimal TahvilNumber of a good against a factor and year on a date string, with
 * comment, Serial and Rahgiry text plus separate Hdate and Htime strings. Every field except Id is
 * nullable.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblTahvil
{
    public long Id { get; set; }

    public int? YearCode { get; set; }

    public long? FactorId { get; set; }

    public string? GoodsCode { get; set; }

    public string? TahvilDate { get; set; }

    public decimal? TahvilNumber { get; set; }

    public string? Comment { get; set; }

    /// <summary>
    /// Serial is a string here, while TblPridazo keeps its Serial as a long.
    /// </summary>
    public string? Serial { get; set; }

    public string? Rahgiry { get; set; }

    public string? Hdate { get; set; }

    public string? Htime { get; set; }

    public virtual TblFactorHeader? Factor { get; set; }

    public virtual TblGood? GoodsCodeNavigation { get; set; }
}
