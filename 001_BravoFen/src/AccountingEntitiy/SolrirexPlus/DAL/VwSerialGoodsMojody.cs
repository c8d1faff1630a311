namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

/// <summary>
/// Stock count per goods code and serial number.
/// </summary>
public class VwSerialGoodsMojody
{
    /// <summary>
    /// کد کالا
    /// </summary>
    public string GoodsCode { get; set; }

    /// <summary>
    /// شماره سریال کالا
    /// </summary>
    public string SerialNumber { get; set; }

    /// <summary>
    /// مندارسریال کالا در انبار مورد نظر
    /// </summary>
    public int? MojodySerial { get; set; }
}
