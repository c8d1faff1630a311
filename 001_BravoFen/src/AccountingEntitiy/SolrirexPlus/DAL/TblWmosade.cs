/*
 * Monthly amount for one person, with a long Id, a non-null decimal Mvalue, a comment and a
 * nullable int Status.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWmosade
{
    public long Id { get; set; }

    public int PersonelId { get; set; }

    public int Year { get; set; }

    public int Month { get; set; }

    public decimal Mvalue { get; set; }

    public string Comment { get; set; }

    public int? Status { get; set; }

    public virtual TblWpersonel Personel { get; set; }
}
