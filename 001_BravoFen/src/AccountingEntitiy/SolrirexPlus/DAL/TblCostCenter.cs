/*
 * A cost center, an int Code paired with its name in Cname.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblCostCenter
{
    public int Code { get; set; }

    public string Cname { get; set; }
}
