/*
 * A print layout for a FactorTitleCode, with Cname, FileName, IsSystem and IsDefault flags and an
 * optional SoftCode.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblFactorPrint
{
    public int Id { get; set; }

    public int FactorTitleCode { get; set; }

    public string Cname { get; set; }

    public bool IsSystem { get; set; }

    public bool IsDefault { get; set; }

    public string FileName { get; set; }

    public int? SoftCode { get; set; }
}
