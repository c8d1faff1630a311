/*
 * One import record with the user, ImportDate, ErrorMessage and IsCompleted. It stores the
 * template id and the kind id separately, and nothing here keeps them matching the template's own
 * kind.
 */
using System;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblExcelTemplateHistory
{
    public int ImportExcelId { get; set; }

    public int ExcelTemplateId { get; set; }

    public int ExcelTemplateKindId { get; set; }

    public int UserId { get; set; }

    public DateTime ImportDate { get; set; }

    public string ErrorMessage { get; set; }

    public bool? IsCompleted { get; set; }

    public virtual TblExcelTemplateHeader ExcelTemplate { get; set; }

    public virtual TblExcelTemplateKind ExcelTemplateKind { get; set; }
}
