/*
 * A header with Comment, BaseDate and Ras text, an InUse flag that starts as false, and its
 * TblCheckRasDetail lines.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblCheckRasHeader
{
    public int Id { get; set; }

    public long CheckRasId { get; set; }

    public string Comment { get; set; }

    public string BaseDate { get; set; }

    public string Ras { get; set; }

    public bool InUse { get; set; }

    /// <summary>
    /// Starts as an empty set rather than null, so lines can be added to a new header without a
    /// null check.
    /// </summary>
    public virtual ICollection<TblCheckRasDetail> TblCheckRasDetails { get; set; } = new HashSet<TblCheckRasDetail>();
}
