/*
 * A plain code-and-name row with no navigations to other types.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblGroupAccount
{
    public int Code { get; set; }

    public string? Cname { get; set; }
}
