namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

/// <summary>
/// One row per cash line of a payment; payment header fields repeat for each line with the same
/// PayId.
/// </summary>
public class VwPaymentDetail
{
    /// <summary>
    /// کد سال مالی
    /// </summary>
    public int YearCode { get; set; }

    /// <summary>
    /// شماره پرداخت
    /// </summary>
    public long PayId { get; set; }

    /// <summary>
    /// شماره سند
    /// </summary>
    public long? SanadNum { get; set; }

    /// <summary>
    /// تاریخ سند
    /// </summary>
    public string PayDate { get; set; }

    /// <summary>
    /// کل حساب
    /// </summary>
    public int Kol { get; set; }

    /// <summary>
    /// معین حساب
    /// </summary>
    public int Moeen { get; set; }

    /// <summary>
    /// تفضیلی اول حساب
    /// </summary>
    public long Taf1 { get; set; }

    /// <summary>
    /// تفضیلی دوم حساب
    /// </summary>
    public long Taf2 { get; set; }

    /// <summary>
    /// کد طرف حساب
    /// </summary>
    public string Customer { get; set; }

    public int? CostCode { get; set; }

    public short PayKind { get; set; }

    /// <summary>
    /// شماره فاکتور
    /// </summary>
    public long? FactorId { get; set; }

    public string SanadComment { get; set; }

    public int? UserIdReg { get; set; }

    public int? UserIdEdit { get; set; }

    public string DateTimeReg { get; set; }

    public string DateTimeEdit { get; set; }

    public string TimeReg { get; set; }

    public string TimeEdit { get; set; }

    /// <summary>
    /// Cash line id; nullable, so a payment with no cash lines still yields a row.
    /// </summary>
    public long? Id { get; set; }

    /// <summary>
    /// CashKind tells which kind of cash line this is; the Cash* account codes give its posting
    /// account.
    /// </summary>
    public short? CashKind { get; set; }

    public int? CashKol { get; set; }

    public int? CashMoeen { get; set; }

    public long? CashTaf1 { get; set; }

    public long? CashTaf2 { get; set; }

    public string HesabName { get; set; }

    public decimal? CashMoney { get; set; }

    public string TarakoneshNum { get; set; }

    public string FishNum { get; set; }

    public decimal? KarMozd { get; set; }

    public string Comment { get; set; }
}
