/*
 * User row keyed by an int UserId, holding login and contact strings, a nullable admin flag, and
 * four child collections: histories, mobile send histories, restriction rows and role grants.
 */
using System.Collections.Generic;

#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblUser
{
    public int UserId { get; set; }

    public string UserName { get; set; }

    public string Password { get; set; }

    public string FullName { get; set; }

    public string Mobile { get; set; }

    /// <summary>
    /// Isadmin is bool?, so null is a third state, and a test written as == true treats null as
    /// false.
    /// </summary>
    public bool? Isadmin { get; set; }

    public virtual ICollection<TblHistory> TblHistories { get; set; } = new HashSet<TblHistory>();

    public virtual ICollection<TblMobileSendHistoy> TblMobileSendHistoys { get; set; } = new HashSet<TblMobileSendHistoy>();

    public virtual ICollection<TblUserRestrictHesab> TblUserRestrictHesabs { get; set; } = new HashSet<TblUserRestrictHesab>();

    public virtual ICollection<TblUserRole> TblUserRoles { get; set; } = new HashSet<TblUserRole>();
}
