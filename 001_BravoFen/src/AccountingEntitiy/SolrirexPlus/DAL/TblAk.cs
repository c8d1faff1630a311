/*
 * Ten free-text slots, Setting1 to Setting10, on a row identified by Id. Nothing here gives the
 * slots a type or meaning, so all code using them must agree on what each one holds.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblAk
{
    public int Id { get; set; }

    public string Setting1 { get; set; }

    public string Setting2 { get; set; }

    public string Setting3 { get; set; }

    public string Setting4 { get; set; }

    public string Setting5 { get; set; }

    public string Setting6 { get; set; }

    public string Setting7 { get; set; }

    public string Setting8 { get; set; }

    public string Setting9 { get; set; }

    public string Setting10 { get; set; }
}
