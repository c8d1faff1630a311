/*
 * Defines a column by SqltableName and SqlcolumnName, with PersianName, IsRequired, DataType and
 * DefualtValue. TblExcelTemplateDetail rows map it to spreadsheet columns, while
 * ExcelTemplateKindId is a plain id with no navigation.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblExcelTemplateColumn
{
    public int ColumnId { get; set; }

    public int? ExcelTemplateKindId { get; set; }

    public string SqlcolumnName { get; set; }

    public string SqltableName { get; set; }

    public string PersianName { get; set; }

    public bool? IsRequired { get; set; }

    public string DataType { get; set; }

    public string DefualtValue { get; set; }

    public virtual ICollection<TblExcelTemplateDetail> TblExcelTemplateDetails { get; set; } = new HashSet<TblExcelTemplateDetail>();
}
