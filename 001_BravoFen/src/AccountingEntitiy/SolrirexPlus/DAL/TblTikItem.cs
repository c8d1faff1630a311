/*
 * Pairs a title with a ValueTicked string; both are nullable, so an unset value reads as null.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblTikItem
{
    public int Id { get; set; }

    public string? Title { get; set; }

    public string? ValueTicked { get; set; }
}
