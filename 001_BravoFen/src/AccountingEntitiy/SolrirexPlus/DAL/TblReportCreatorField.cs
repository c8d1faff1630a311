/*
 * Describes one field by name and title, with a nullable tick flag, a required byte report type
 * and a nullable IsStore flag.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblReportCreatorField
{
    public int Id { get; set; }

    public string? FieldName { get; set; }

    public string? Title { get; set; }

    public bool? Tik { get; set; }

    public byte ReportType { get; set; }

    public bool? IsStore { get; set; }
}
