/*
 * A note row with text Cdate and Ctime, an optional Kol, Moeen, Taf1 and Taf2 code group, the ids
 * of the registering and editing users, a Comment and a nullable BAlarm flag.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblCrm
{
    public long Id { get; set; }

    public string Cdate { get; set; }

    public string Ctime { get; set; }

    public int? Kol { get; set; }

    public int? Moeen { get; set; }

    public long? Taf1 { get; set; }

    public long? Taf2 { get; set; }

    public string Post { get; set; }

    public int? UserIdReg { get; set; }

    public int? UserIdEdit { get; set; }

    public string Comment { get; set; }

    public bool? BAlarm { get; set; }
}
