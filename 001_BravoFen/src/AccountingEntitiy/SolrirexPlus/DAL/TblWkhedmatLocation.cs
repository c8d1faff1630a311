/*
 * Named location with an int Id that lists the TblWcontract rows pointing to it through Khedmat.
 */
using System.Collections.Generic;

#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWkhedmatLocation
{
    public int Id { get; set; }

    public string Cname { get; set; }

    public virtual ICollection<TblWcontract> TblWcontracts { get; set; } = new HashSet<TblWcontract>();
}
