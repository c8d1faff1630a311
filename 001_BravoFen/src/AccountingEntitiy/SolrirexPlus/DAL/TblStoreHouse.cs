/*
 * A store with a required name and an optional comment, collecting the TblFactorDetail rows that
 * refer to it.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblStoreHouse
{
    public int Code { get; set; }

    public string Cname { get; set; } = null!;

    public string? Comment { get; set; }

    public virtual ICollection<TblFactorDetail> TblFactorDetails { get; set; } = new HashSet<TblFactorDetail>();
}
