/*
 * A group is identified by three int codes taken together, names itself, and lists its goods;
 * TblGood carries the same three codes and a navigation G back to it.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblGoodsGroup
{
    public int G1code { get; set; }

    public int G2code { get; set; }

    public int G3code { get; set; }

    public string? Cname { get; set; }

    public bool? IsService { get; set; }

    public virtual ICollection<TblGood> TblGoods { get; set; } = new HashSet<TblGood>();
}
