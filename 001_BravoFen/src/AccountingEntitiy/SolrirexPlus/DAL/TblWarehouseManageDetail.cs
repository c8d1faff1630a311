/*
 * One goods line under a warehouse-manage header: a GoodsCode string, a non-null decimal count,
 * and navigations to TblGood and the header.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWarehouseManageDetail
{
    public long Id { get; set; }

    public int WarehouseManageId { get; set; }

    public string GoodsCode { get; set; }

    public decimal WarehouseCount { get; set; }

    public virtual TblGood GoodsCodeNavigation { get; set; }

    public virtual TblWarehouseManageHeader WarehouseManage { get; set; }
}
