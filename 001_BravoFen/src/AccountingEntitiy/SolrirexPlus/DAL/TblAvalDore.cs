/*
 * A row with a text SanadDate and SanadNum, a nullable Kol, Moeen, Taf1 and Taf2 code group, a
 * CostCode, Bed and Bes amounts and a Comment.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblAvalDore
{
    public long Id { get; set; }

    public string SanadDate { get; set; }

    public string SanadNum { get; set; }

    public int? Kol { get; set; }

    public int? Moeen { get; set; }

    public long? Taf1 { get; set; }

    public long? Taf2 { get; set; }

    public int? CostCode { get; set; }

    /// <summary>
    /// Bed and Bes are nullable, so adding them with + gives null if either side is null; for
    /// example, 100m + null is null.
    /// </summary>
    public decimal? Bed { get; set; }

    public decimal? Bes { get; set; }

    public string Comment { get; set; }
}
