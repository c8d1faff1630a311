/*
 * One computed value for a person, year, month, element and contract, with an optional kargah and
 * an optional SanadId; its navigations reach the contract, element, kargah and person rows.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWcalculation
{
    public int PersonelId { get; set; }

    public int Year { get; set; }

    public int Month { get; set; }

    public int ElemntId { get; set; }

    public int ContractId { get; set; }

    public long? KargahCode { get; set; }

    public string Date { get; set; }

    public decimal? Value { get; set; }

    public short? Kind { get; set; }

    public long? SanadId { get; set; }

    public virtual TblWcontract Contract { get; set; }

    public virtual TblWelement Elemnt { get; set; }

    public virtual TblWkargah KargahCodeNavigation { get; set; }

    public virtual TblWpersonel Personel { get; set; }
}
