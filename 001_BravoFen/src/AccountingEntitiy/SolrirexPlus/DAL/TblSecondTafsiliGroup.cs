/*
 * Names a group by int Code with a nullable byte type, and collects both the TblHesabRelation rows
 * that use it and its TblSecondTafsili rows.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblSecondTafsiliGroup
{
    public int Code { get; set; }

    public string? Cname { get; set; }

    public byte? IType { get; set; }

    public virtual ICollection<TblHesabRelation> TblHesabRelations { get; set; } = new HashSet<TblHesabRelation>();

    public virtual ICollection<TblSecondTafsili> TblSecondTafsilis { get; set; } = new HashSet<TblSecondTafsili>();
}
