/*
 * Forms a tree of roles: ParentTagId and ParentTag point up to a parent, InverseParentTag lists
 * the children, and TblUserRoles links the role to users. A role with a null ParentTagId has no
 * parent.
 */
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblRole
{
    public int TagId { get; set; }

    public string? RoleName { get; set; }

    public int? ParentTagId { get; set; }

    public bool? IsModify { get; set; }

    public int? Sort { get; set; }

    public virtual TblRole? ParentTag { get; set; }

    public virtual ICollection<TblRole> InverseParentTag { get; set; } = new HashSet<TblRole>();

    public virtual ICollection<TblUserRole> TblUserRoles { get; set; } = new HashSet<TblUserRole>();
}
