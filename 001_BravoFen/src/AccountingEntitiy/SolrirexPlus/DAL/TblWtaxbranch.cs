/*
 * Lookup row with an int Id and a name.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWtaxbranch
{
    public int Id { get; set; }

    public string Cname { get; set; }
}
