/*
 * Header row for a Vam record: amount, pay date, person, two four-part code sets
 * (Kol/Moeen/Taf1/Taf2 and BankK/BankM/BankT1/BankT2) and an optional SanadId; it owns the
 * TblVamDetail rows.
 */
using System.Collections.Generic;

#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblVamHeader
{
    public int VamId { get; set; }

    public string VamName { get; set; }

    public short? VamKind { get; set; }

    public decimal? VamMoney { get; set; }

    public string PayDate { get; set; }

    public int? PersonelId { get; set; }

    public int? Kol { get; set; }

    public int? Moeen { get; set; }

    public long? Taf1 { get; set; }

    public long? Taf2 { get; set; }

    public bool? VamPardakhti { get; set; }

    public int? BankK { get; set; }

    public int? BankM { get; set; }

    public long? BankT1 { get; set; }

    public long? BankT2 { get; set; }

    public long? SanadId { get; set; }

    /// <summary>
    /// Starts as an empty set, so a new header enumerates zero details rather than throwing on
    /// null.
    /// </summary>
    public virtual ICollection<TblVamDetail> TblVamDetails { get; set; } = new HashSet<TblVamDetail>();
}
