/*
 * Maps one TblExcelTemplateColumn to a spreadsheet column, by ExcelColumnName and an optional
 * ExcelColumnIndex, inside one TblExcelTemplateHeader, with an optional DefaultValue.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblExcelTemplateDetail
{
    public int DetailId { get; set; }

    public int ExcelTemplateId { get; set; }

    public string ExcelColumnName { get; set; }

    public int? ExcelColumnIndex { get; set; }

    public int ColumnId { get; set; }

    public string DefaultValue { get; set; }

    public virtual TblExcelTemplateColumn Column { get; set; }

    public virtual TblExcelTemplateHeader ExcelTemplate { get; set; }
}
