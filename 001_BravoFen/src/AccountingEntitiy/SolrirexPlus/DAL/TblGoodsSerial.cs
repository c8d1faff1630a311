/*
 * Records a serial number string for a good on a TblFactorHeader. Both the factor and the good are
 * optional through nullable keys.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblGoodsSerial
{
    public long Id { get; set; }

    public long? FactorId { get; set; }

    public string? GoodsCode { get; set; }

    public string? SerialNumber { get; set; }

    public virtual TblFactorHeader? Factor { get; set; }

    public virtual TblGood? GoodsCodeNavigation { get; set; }
}
