/*
 * One line of a document, tied to its TblDocumentHeader through SanadId and Sanad, with a required
 * Kol, Moeen, FirstTaf and SecondTaf code group and an optional CostCode.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblDocumentDetail
{
    public long Id { get; set; }

    public int YearCode { get; set; }

    public long SanadId { get; set; }

    public int Kol { get; set; }

    public int Moeen { get; set; }

    public long FirstTaf { get; set; }

    public long SecondTaf { get; set; }

    public int? CostCode { get; set; }

    public string Comment { get; set; }

    /// <summary>
    /// Bed and Bes are non-nullable here, unlike in TblAvalDore, so an unset side reads 0 rather
    /// than null when lines are summed.
    /// </summary>
    public decimal Bed { get; set; }

    public decimal Bes { get; set; }

    public bool? Tik { get; set; }

    public bool? RizGardesh { get; set; }

    public long? CheckGuid { get; set; }

    public virtual TblDocumentHeader Sanad { get; set; }

    public virtual TblFinancialYear YearCodeNavigation { get; set; }
}
