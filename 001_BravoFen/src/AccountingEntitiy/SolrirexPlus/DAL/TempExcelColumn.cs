/*
 * Maps one Excel column name and index to a ColumnId, with a PersianName, a default value, a
 * template kind and a required flag.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TempExcelColumn
{
    public string ExcelColName { get; set; }

    public int? ExcelColIndex { get; set; }

    public int? ColumnId { get; set; }

    public string PersianName { get; set; }

    public string DefualtValue { get; set; }

    public int? TemplateKindId { get; set; }

    public bool? IsRequired { get; set; }
}
