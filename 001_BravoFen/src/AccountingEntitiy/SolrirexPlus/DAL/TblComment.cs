/*
 * A single comment text row identified by an int Id.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblComment
{
    public int Id { get; set; }

    public string Comment { get; set; }
}
