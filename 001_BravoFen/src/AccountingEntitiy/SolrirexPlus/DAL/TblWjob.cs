/*
 * Job row with an int Id, a name and a CodeShoghl string that lists the contracts referring to it.
 */
using System.Collections.Generic;

#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWjob
{
    public int Id { get; set; }

    public string Cname { get; set; }

    public string CodeShoghl { get; set; }

    public virtual ICollection<TblWcontract> TblWcontracts { get; set; } = new HashSet<TblWcontract>();
}
