/*
 * A check record for a year, with optional links to payment headers. It holds four code groups,
 * Bank, Account, TarafHesab and Act, each written as K, M and two Taf or T parts. The sodor,
 * sar-resid and action dates are stored as text, so their format is set by whoever fills them.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblCheck
{
    public long CheckId { get; set; }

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

    public string BankName { get; set; }

    /// <summary>
    /// The Bank and Act groups are nullable, but Account and TarafHesab are not, so those two read
    /// 0 on a new object until they are set.
    /// </summary>
    public int? BankK { get; set; }

    public int? BankM { get; set; }

    public long? BankTaf1 { get; set; }

    public long? BankTaf2 { get; set; }

    public int AccountK { get; set; }

    public int AccountM { get; set; }

    public long AccountTaf1 { get; set; }

    public long AccountTaf2 { get; set; }

    public int TarafHesabK { get; set; }

    public int TarafHesabM { get; set; }

    public long TarafHesabTaf1 { get; set; }

    public long TarafHesabTaf2 { get; set; }

    public int? ActK { get; set; }

    public int? ActM { get; set; }

    public long? ActT1 { get; set; }

    public long? ActT2 { get; set; }

    public string ActionDate { get; set; }

    public string Comment { get; set; }

    public bool? IsSabt { get; set; }

    public bool? Tik { get; set; }

    public bool? Active { get; set; }

    public virtual TblPaymentHeader Pay { get; set; }

    /// <summary>
    /// A second TblPaymentHeader reference, separate from Pay, so one check can point to two
    /// different payment headers at the same time.
    /// </summary>
    public virtual TblPaymentHeader PayIdVagozaryNavigation { get; set; }
}
