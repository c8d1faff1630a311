/*
 * Unit row with an int Code, a name, an optional CodeTax, and the TblGood rows that refer to it.
 */
using System.Collections.Generic;

#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblUnit
{
    public int Code { get; set; }

    public string Cname { get; set; }

    public int? CodeTax { get; set; }

    public virtual ICollection<TblGood> TblGoods { get; set; } = new HashSet<TblGood>();
}
