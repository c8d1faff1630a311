/*
 * Names a top-level code with nullable type and group numbers, and holds collections, empty by
 * default, of its TblMoeen rows and TblHesabRelation rows.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblKol
{
    public int Code { get; set; }

    public string? Cname { get; set; }

    public int? IType { get; set; }

    public int? GroupCode { get; set; }

    public virtual ICollection<TblHesabRelation> TblHesabRelations { get; set; } = new HashSet<TblHesabRelation>();

    public virtual ICollection<TblMoeen> TblMoeens { get; set; } = new HashSet<TblMoeen>();
}
