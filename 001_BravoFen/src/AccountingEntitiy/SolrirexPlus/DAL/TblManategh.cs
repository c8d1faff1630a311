/*
 * Holds a place as three nullable name strings and collects the TblSecondTafsili rows that refer
 * to it.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblManategh
{
    public int Id { get; set; }

    public string? Ostan { get; set; }

    public string? Shahr { get; set; }

    public string? Mantaghe { get; set; }

    public virtual ICollection<TblSecondTafsili> TblSecondTafsilis { get; set; } = new HashSet<TblSecondTafsili>();
}
