/*
 * Party details where every field except Id is text, so nothing here checks the format of Tel,
 * Mobile, CodeMeli, CodePosti or PersonType.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblCompany
{
    public int Id { get; set; }

    public string CompanyName { get; set; }

    public string Tel { get; set; }

    public string Mobile { get; set; }

    public string Adderss { get; set; }

    public string ShenaseMeli { get; set; }

    public string CodeMeli { get; set; }

    public string CodePosti { get; set; }

    public string PersonType { get; set; }

    public string Ostan { get; set; }

    public string Shahr { get; set; }
}
