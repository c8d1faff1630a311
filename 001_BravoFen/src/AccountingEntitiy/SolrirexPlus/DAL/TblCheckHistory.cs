/*
 * A history row for a check, keyed by CheckId, with a past status, an active flag, an action code
 * group and an action date as text; every field except CheckId may be null.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblCheckHistory
{
    public long CheckId { get; set; }

    public int? StatusHistory { get; set; }

    public bool? ActiveHistory { get; set; }

    public int? ActhistoryK { get; set; }

    public int? ActhistoryM { get; set; }

    public long? ActhistoryT1 { get; set; }

    public long? ActhistoryT2 { get; set; }

    public string ActdateHistoty { get; set; }
}
