/*
 * Maps an int IKind to its display name in KindName.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblDocKind
{
    public int IKind { get; set; }

    public string KindName { get; set; }
}
