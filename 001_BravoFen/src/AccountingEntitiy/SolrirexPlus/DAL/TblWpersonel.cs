/*
 * Person record for a kargah: identity, birth, family and education strings, start and end dates,
 * bank account, and three Kol/Moeen/Taf code sets (main, Mos and Vam). It owns the calculations,
 * contracts, monthly data and Mosade rows.
 */
using System.Collections.Generic;

#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWpersonel
{
    public int Id { get; set; }

    /// <summary>
    /// KargahCode is a non-null long, so every person row carries a kargah code, and a new instance
    /// holds 0 until one is set.
    /// </summary>
    public long KargahCode { get; set; }

    public short? Meliat { get; set; }

    public string Country { get; set; }

    public short? Jensiat { get; set; }

    /// <summary>
    /// WorkerCode is a non-null int kept apart from the Id key.
    /// </summary>
    public int WorkerCode { get; set; }

    public string BimeCode { get; set; }

    public string Fname { get; set; }

    public string Lname { get; set; }

    public string Father { get; set; }

    public string CodeMeli { get; set; }

    public string Shenasname { get; set; }

    public short? Sarbazi { get; set; }

    public string BirthDate { get; set; }

    public string BirthLoc { get; set; }

    public string SpLocation { get; set; }

    public string SpDate { get; set; }

    public int? Sabeghe { get; set; }

    public short? Marity { get; set; }

    public short? Child { get; set; }

    public string Address { get; set; }

    public string BimeKind { get; set; }

    public string BimeComment { get; set; }

    public string Madrak { get; set; }

    public string Reshte { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }

    public string BankName { get; set; }

    public string AccNumber { get; set; }

    public string UserName { get; set; }

    public int? Kol { get; set; }

    public int? Moeen { get; set; }

    /// <summary>
    /// Taf1 is int? here while Taf2 is long?, and the Mos and Vam sets split the same way, so a
    /// Taf1 value copied from a long? source needs a cast that can overflow.
    /// </summary>
    public int? Taf1 { get; set; }

    public long? Taf2 { get; set; }

    /// <summary>
    /// Active is a short? rather than a bool, so it can hold more than two non-null values.
    /// </summary>
    public short? Active { get; set; }

    public int? MosKol { get; set; }

    public int? MosMoeen { get; set; }

    public int? MosTaf1 { get; set; }

    public long? MosTaf2 { get; set; }

    public int? VamKol { get; set; }

    public int? VamMoeen { get; set; }

    public int? VamTaf1 { get; set; }

    public long? VamTaf2 { get; set; }

    public virtual TblWkargah KargahCodeNavigation { get; set; }

    public virtual ICollection<TblWcalculation> TblWcalculations { get; set; } = new HashSet<TblWcalculation>();

    public virtual ICollection<TblWcontract> TblWcontracts { get; set; } = new HashSet<TblWcontract>();

    public virtual ICollection<TblWmonthlyDatum> TblWmonthlyData { get; set; } = new HashSet<TblWmonthlyDatum>();

    public virtual ICollection<TblWmosade> TblWmosades { get; set; } = new HashSet<TblWmosade>();
}
