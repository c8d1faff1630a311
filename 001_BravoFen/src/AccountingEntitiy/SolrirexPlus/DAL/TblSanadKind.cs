/*
 * Holds a required SanadKind string and an optional short index, with no navigations.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblSanadKind
{
    public string SanadKind { get; set; } = null!;

    public short? IndexKind { get; set; }
}
