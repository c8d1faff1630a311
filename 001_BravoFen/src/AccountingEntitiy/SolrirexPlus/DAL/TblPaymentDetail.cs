/*
 * One line of a TblPaymentHeader, joined by PayId, with a year code, a four-part cash account
 * (int, int, long, long), an amount and a short kind.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblPaymentDetail
{
    public long Id { get; set; }

    public long PayId { get; set; }

    public int YearCode { get; set; }

    public int CashKol { get; set; }

    public int CashMoeen { get; set; }

    public long CashTaf1 { get; set; }

    public long CashTaf2 { get; set; }

    /// <summary>
    /// CashMoney is required and starts at zero on a new instance.
    /// </summary>
    public decimal CashMoney { get; set; }

    public short CashKind { get; set; }

    public string? TarakoneshNum { get; set; }

    public string? FishNum { get; set; }

    /// <summary>
    /// KarMozd is the only nullable decimal in this class, so an unset value reads as null, not
    /// zero.
    /// </summary>
    public decimal? KarMozd { get; set; }

    public string? Comment { get; set; }

    public virtual TblPaymentHeader Pay { get; set; } = null!;

    public virtual TblFinancialYear YearCodeNavigation { get; set; } = null!;
}
