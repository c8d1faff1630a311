namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

/// <summary>
/// One row per payment, with cash, POS and cheque totals already summed.
/// </summary>
public class VwPaymentList
{
    /// <summary>
    /// شماره پرداخت
    /// </summary>
    public long PayId { get; set; }

    /// <summary>
    /// کد سال مالی
    /// </summary>
    public int YearCode { get; set; }

    /// <summary>
    /// تاریخ
    /// </summary>
    public string PayDate { get; set; }

    public short PayKind { get; set; }

    public string SanadComment { get; set; }

    /// <summary>
    /// شماره فاکتور
    /// </summary>
    public long? FactorId { get; set; }

    public long? FactorNumber { get; set; }

    public string FactorName { get; set; }

    public long? SanadId { get; set; }

    public long? SanadNum { get; set; }

    public int? CostCode { get; set; }

    public string CostName { get; set; }

    /// <summary>
    /// کل حساب مانده معین
    /// </summary>
    public int Kol { get; set; }

    /// <summary>
    /// معین حساب مانده معین
    /// </summary>
    public int Moeen { get; set; }

    /// <summary>
    /// تفضیلی ردیف اول مانده معین
    /// </summary>
    public long Taf1 { get; set; }

    /// <summary>
    /// تفضیلی ردیف دوم مانده معین
    /// </summary>
    public long Taf2 { get; set; }

    public string Customer { get; set; }

    /// <summary>
    /// The three sums are non-nullable, so a kind with no lines reads as 0.
    /// </summary>
    public decimal SumCash { get; set; }

    public decimal SumPos { get; set; }

    public decimal SumCheck { get; set; }

    public string UserReg { get; set; }

    public string UserEdit { get; set; }

    public string DateTimeReg { get; set; }

    public string DateTimeEdit { get; set; }

    public string TimeReg { get; set; }

    public string TimeEdit { get; set; }
}
