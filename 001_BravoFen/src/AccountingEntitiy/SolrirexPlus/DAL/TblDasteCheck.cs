/*
 * A range of check numbers from FromCheckNumber to ToCheckNumber for one bank code group; nothing
 * here requires From to be less than or equal to To.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblDasteCheck
{
    public int Id { get; set; }

    public int BankK { get; set; }

    public int BankM { get; set; }

    public long BankT1 { get; set; }

    public long BankT2 { get; set; }

    public string Description { get; set; }

    public long FromCheckNumber { get; set; }

    public long ToCheckNumber { get; set; }
}
