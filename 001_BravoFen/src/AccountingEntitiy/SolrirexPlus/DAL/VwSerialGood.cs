namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

/// <summary>
/// Links a serial number to the factor line, given by Id, where it was recorded.
/// </summary>
public class VwSerialGood
{
    public long? FactorNum { get; set; }

    public string FactorDate { get; set; }

    public string GoodsName { get; set; }

    /// <summary>
    /// کد سطر فاکتوری که سریال مورد نظر برای کالای سریال دار ثبت شده
    /// </summary>
    public long Id { get; set; }

    public long? FactorId { get; set; }

    public string GoodsCode { get; set; }

    /// <summary>
    /// سریال از کالای سریال دار فعلی 
    /// </summary>
    public string SerialNumber { get; set; }

    /// <summary>
    /// Io marks whether the factor line was an entry or an exit.
    /// </summary>
    public short? Io { get; set; }

    public string FactorName { get; set; }
}
