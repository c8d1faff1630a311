/*
 * A check row shaped like TblCheck but without payment, status or action fields. It holds Bank,
 * Account and TarafHesab code groups and can optionally link to a document header through SanadId
 * and Sanad.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblCheckTazmin
{
    public long Id { get; set; }

    public int YearCode { get; set; }

    public long? CheckRow { get; set; }

    public string CheckNumber { get; set; }

    public string SayadNumber { get; set; }

    public int CheckKind { get; set; }

    public decimal CheckMoney { get; set; }

    public string SarResidDate { get; set; }

    public string SodorDate { get; set; }

    public string AccountNumber { get; set; }

    public string BankName { get; set; }

    public int? BankK { get; set; }

    public int? BankM { get; set; }

    public long? BankTaf1 { get; set; }

    public long? BankTaf2 { get; set; }

    public int AccountK { get; set; }

    public int AccountM { get; set; }

    public long AccountTaf1 { get; set; }

    public long AccountTaf2 { get; set; }

    public int TarafHesabK { get; set; }

    public int TarafHesabM { get; set; }

    public long TarafHesabTaf1 { get; set; }

    public long TarafHesabTaf2 { get; set; }

    public string Comment { get; set; }

    /// <summary>
    /// Nullable, so a row can exist with no document; TblDocumentHeader exposes these rows in its
    /// TblCheckTazmins collection.
    /// </summary>
    public long? SanadId { get; set; }

    public virtual TblDocumentHeader Sanad { get; set; }
}
