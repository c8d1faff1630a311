/*
 * Monthly value per person and element for an IYear and IMonth pair, with an optional kargah, a
 * decimal Evalue and a KarkerdType, plus navigations to the element, kargah and person.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWmonthlyDatum
{
    public int IYear { get; set; }

    public int IMonth { get; set; }

    public int PersonelId { get; set; }

    public int ElemntId { get; set; }

    public long? KargahCode { get; set; }

    public decimal? Evalue { get; set; }

    public short? KarkerdType { get; set; }

    public virtual TblWelement Elemnt { get; set; }

    public virtual TblWkargah KargahCodeNavigation { get; set; }

    public virtual TblWpersonel Personel { get; set; }
}
