/*
 * A TblMoeen sits under one TblKol, identified by KolCode plus its own Code. It holds collections
 * of TblFirstTafsili and TblHesabRelation rows.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblMoeen
{
    public int KolCode { get; set; }

    public int Code { get; set; }

    public string? Cname { get; set; }

    /// <summary>
    /// The null! initialiser only silences the nullable warning; the property stays null until it
    /// is loaded or set.
    /// </summary>
    public virtual TblKol KolCodeNavigation { get; set; } = null!;

    public virtual ICollection<TblFirstTafsili> TblFirstTafsilis { get; set; } = new HashSet<TblFirstTafsili>();

    public virtual ICollection<TblHesabRelation> TblHesabRelations { get; set; } = new HashSet<TblHesabRelation>();
}
