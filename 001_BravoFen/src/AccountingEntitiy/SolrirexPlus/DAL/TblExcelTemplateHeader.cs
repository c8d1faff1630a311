/*
 * A named template of one TblExcelTemplateKind, with an optional FilePath, CreatedAt time and
 * IsSystematic flag. It owns its column mappings in TblExcelTemplateDetails and its import records
 * in TblExcelTemplateHistories, and both sets start empty, not null.
 */
using System;
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblExcelTemplateHeader
{
    public int ExcelTemplateId { get; set; }

    public int ExcelTemplateKindId { get; set; }

    public string Cname { get; set; }

    public DateTime? CreatedAt { get; set; }

    public string FilePath { get; set; }

    public bool? IsSystematic { get; set; }

    public virtual TblExcelTemplateKind ExcelTemplateKind { get; set; }

    public virtual ICollection<TblExcelTemplateDetail> TblExcelTemplateDetails { get; set; } = new HashSet<TblExcelTemplateDetail>();

    public virtual ICollection<TblExcelTemplateHistory> TblExcelTemplateHistories { get; set; } = new HashSet<TblExcelTemplateHistory>();
}
