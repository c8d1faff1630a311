/*
 * Gives one user four nullable permission flags on one role; both ids are non-null ints, and Role
 * and User are the navigations.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblUserRole
{
    public int UserId { get; set; }

    public int RoleId { get; set; }

    public bool? ViewGrant { get; set; }

    public bool? NewGrant { get; set; }

    public bool? EditGrant { get; set; }

    public bool? DeleteGrant { get; set; }

    public virtual TblRole Role { get; set; }

    public virtual TblUser User { get; set; }
}
