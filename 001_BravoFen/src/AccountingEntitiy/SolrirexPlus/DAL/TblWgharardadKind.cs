/*
 * Named kind with a short Id that lists the TblWcontract rows using it.
 */
using System.Collections.Generic;

#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWgharardadKind
{
    public short Id { get; set; }

    public string Cname { get; set; }

    public virtual ICollection<TblWcontract> TblWcontracts { get; set; } = new HashSet<TblWcontract>();
}
