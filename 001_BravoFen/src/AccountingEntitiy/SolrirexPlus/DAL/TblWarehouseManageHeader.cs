/*
 * Warehouse-manage header tied to a financial year by YearCode, with optional links to a deduction
 * factor, an addition factor and a document, each held as a nullable id plus a navigation.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWarehouseManageHeader
{
    public int WarehouseManageId { get; set; }

    public string WarehouseKeeper { get; set; }

    public int? StoreCode { get; set; }

    public int YearCode { get; set; }

    public string MojodyUntilDate { get; set; }

    public long? DeductionFactorId { get; set; }

    public long? AdditionFactorId { get; set; }

    public long? DocumentId { get; set; }
    /// <summary>
    /// IsCompleted is non-nullable, so a new instance starts as false.
    /// </summary>
    public bool IsCompleted { get; set; }

    public virtual TblFactorHeader AdditionFactor { get; set; }

    public virtual TblFactorHeader DeductionFactor { get; set; }

    public virtual TblDocumentHeader Document { get; set; }

    public virtual TblFinancialYear YearCodeNavigation { get; set; }
}
