namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

/// <summary>
/// Slim factor line row, with header and account fields nullable and only quantity, price and
/// discount kept for each line.
/// </summary>
public class VwLightFactor
{
    /// <summary>
    /// کد فاکتور  
    /// </summary>
    public long? FactorId { get; set; }

    /// <summary>
    /// کد سال مالی  
    /// </summary>
    public int? YearCode { get; set; }

    /// <summary>
    /// شماره فاکتور  
    /// </summary>
    public long? FactorNum { get; set; }

    /// <summary>
    /// تاریخ فاکتور  
    /// </summary>
    public string FactorDate { get; set; }

    /// <summary>
    /// کد عنوان فاکتور  
    /// </summary>
    public int? TitleCode { get; set; }

    /// <summary>
    /// کل حساب  
    /// </summary>
    public int? HesabK { get; set; }

    /// <summary>
    /// معین حساب  
    /// </summary>
    public int? HesabM { get; set; }

    /// <summary>
    /// تفضیلی حساب اول  
    /// </summary>
    public long? HesabT1 { get; set; }

    /// <summary>
    /// تفضیلی حساب دوم  
    /// </summary>
    public long? HesabT2 { get; set; }

    /// <summary>
    /// نوع فاکتور  
    /// </summary>
    public int? FactorKind { get; set; }

    public string GoodsCode { get; set; }

    /// <summary>
    /// Io and Tedad are not nullable here, unlike in VwFactorWithBackSale.
    /// </summary>
    public short Io { get; set; }

    public decimal Tedad { get; set; }

    public decimal? TedadFari { get; set; }

    public decimal? Price { get; set; }

    /// <summary>
    /// عنوان, تخفیف کالا 
    /// </summary>
    public decimal? GoodsDiscont { get; set; }
}
