/*
 * Stores an extra barcode string for a good, tied by GoodsCode to an optional TblGood and separate
 * from TblGood.Barcode.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblGoodsBarCode
{
    public long Id { get; set; }

    public string? GoodsCode { get; set; }

    public string? BarCode { get; set; }

    public virtual TblGood? GoodsCodeNavigation { get; set; }
}
