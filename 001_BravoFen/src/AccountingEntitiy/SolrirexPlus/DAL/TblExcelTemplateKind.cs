/*
 * The top of the template graph: a kind with Title, Cdescription, IsActive and TargetTables text.
 * It lists its templates and import histories, and both collections start empty rather than null.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblExcelTemplateKind
{
    public int ExcelTemplateKindId { get; set; }

    public string Title { get; set; }

    public string Cdescription { get; set; }

    public bool? IsActive { get; set; }

    public string TargetTables { get; set; }

    public virtual ICollection<TblExcelTemplateHeader> TblExcelTemplateHeaders { get; set; } = new HashSet<TblExcelTemplateHeader>();

    public virtual ICollection<TblExcelTemplateHistory> TblExcelTemplateHistories { get; set; } = new HashSet<TblExcelTemplateHistory>();
}
