/*
 * Row of one monthly value, Evalue, for one element and one person. IYear, IMonth, PersonelId and
 * ElemntId are non-nullable, unlike ElemntId in VwWcalculation.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class VwWmonthLyDatum
{
    public int IYear { get; set; }

    public int IMonth { get; set; }

    public int PersonelId { get; set; }

    public int? WorkerCode { get; set; }

    public string FullName { get; set; }

    public int ElemntId { get; set; }

    public string ElementName { get; set; }

    public decimal? Evalue { get; set; }

    public short? KarkerdType { get; set; }

    public long? KargahCode { get; set; }

    public short? Class { get; set; }

    public short? Kind { get; set; }

    public bool PrintInFish { get; set; }
}
