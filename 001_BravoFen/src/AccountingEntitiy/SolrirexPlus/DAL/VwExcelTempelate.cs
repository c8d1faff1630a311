/*
 * Carrier with no logic that joins an Excel template (id, kind, title, file path, creation time)
 * with one column definition in a single flat object. The column definition covers Excel column
 * name and index, default value, SQL table and column, data type and required flag. System is
 * imported only for DateTime.
 */
using System;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class VwExcelTempelate
{
    public int ExcelTemplateId { get; set; }

    public int ExcelTemplateKindId { get; set; }

    public string? Cname { get; set; }

    public DateTime? CreatedAt { get; set; }

    public string? FilePath { get; set; }

    public int DetailId { get; set; }

    public string? ExcelColumnName { get; set; }

    /// <summary>
    /// ExcelColumnIndex is int?, so an absent index is null and must be checked before it is used
    /// as a position.
    /// </summary>
    public int? ExcelColumnIndex { get; set; }

    public string? DefualtValue { get; set; }

    public string? KindTitle { get; set; }

    public string? KindDescription { get; set; }

    public bool? KindIsActive { get; set; }

    public string? KindTargetTable { get; set; }

    public string? SqlcolumnName { get; set; }

    public string? SqltableName { get; set; }

    public string? PersianName { get; set; }

    public bool IsRequired { get; set; }

    public string? DataType { get; set; }

    public int ColumnId { get; set; }
}
