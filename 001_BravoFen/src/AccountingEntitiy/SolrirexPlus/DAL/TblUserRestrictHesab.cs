/*
 * Ties one user to one Kol/Moeen/Taf1/Taf2 code set, with a User navigation back to TblUser.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblUserRestrictHesab
{
    public int UserId { get; set; }

    public int Kol { get; set; }

    public int Moeen { get; set; }

    public long Taf1 { get; set; }

    public long Taf2 { get; set; }

    public virtual TblUser User { get; set; }
}
