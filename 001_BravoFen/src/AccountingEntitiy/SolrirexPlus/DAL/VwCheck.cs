/*
 * Row describing one check: ids, number strings, kind and status codes with the Calckind and
 * Calcstatus strings, the amount and dates, the account, TarafHesab, action and bank code sets,
 * the last operation's document number and date, and history text.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class VwCheck
{
    public long CheckId { get; set; }

    /// <summary>
    /// CheckGuid is a long, not a System.Guid like the Guid fields in the recycle rows.
    /// </summary>
    public long CheckGuid { get; set; }

    public int YearCode { get; set; }

    public long? PayId { get; set; }

    public long? PayIdVagozary { get; set; }

    public long? CheckRow { get; set; }

    public string CheckNumber { get; set; }

    public string SayadNumber { get; set; }

    public int CheckKind { get; set; }

    public int CheckStatus { get; set; }

    public decimal CheckMoney { get; set; }

    public string SarResidDate { get; set; }

    public string SodorDate { get; set; }

    public string AccountNumber { get; set; }

    public string HesabName { get; set; }

    public int AccountK { get; set; }

    public int AccountM { get; set; }

    public long AccountTaf1 { get; set; }

    public long AccountTaf2 { get; set; }

    /// <summary>
    /// The Account and TarafHesab code sets are non-null, while the Act and Bank sets are nullable
    /// and need null checks before use.
    /// </summary>
    public int TarafHesabK { get; set; }

    public int TarafHesabM { get; set; }

    public long TarafHesabTaf1 { get; set; }

    public long TarafHesabTaf2 { get; set; }

    public int? ActK { get; set; }

    public int? ActM { get; set; }

    public long? ActT1 { get; set; }

    public long? ActT2 { get; set; }

    public string HesabActionName { get; set; }

    public string BankName { get; set; }

    public int? BankK { get; set; }

    public int? BankM { get; set; }

    public long? BankTaf1 { get; set; }

    public long? BankTaf2 { get; set; }

    public string ActionDate { get; set; }

    public string Comment { get; set; }

    public bool? Tik { get; set; }

    public long? SanadNum { get; set; }

    public long? SanadNumLastOper { get; set; }

    public string SanadDateLastOper { get; set; }

    /// <summary>
    /// Active is a plain bool, but IsSabt and Tik are bool?, so null has to be handled for those
    /// two.
    /// </summary>
    public bool Active { get; set; }

    public bool? IsSabt { get; set; }

    public string Calckind { get; set; }

    public string Calcstatus { get; set; }

    public string CheckHistory { get; set; }
}
