/*
 * Row holding one element value for one person in a given year and month. It carries account code
 * parts for both the element and the person.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class VwWcalculation
{
    public long? KargahCode { get; set; }

    public int PersonelId { get; set; }

    public int? WorkerCode { get; set; }

    public int Year { get; set; }

    public int Month { get; set; }

    public int? Kind { get; set; }

    public long? SanadId { get; set; }

    public int ContractId { get; set; }

    public string FullName { get; set; }

    public int? ElemntId { get; set; }

    public string ElementName { get; set; }

    public decimal? Value { get; set; }

    public bool PrintInFish { get; set; }

    /// <summary>
    /// ElemntK, ElemntM, ElemntT1 and ElemntT2, followed by PersonelK to PersonelT2, form two sets
    /// of the four account code parts.
    /// </summary>
    public int? ElemntK { get; set; }

    public int? ElemntM { get; set; }

    public long? ElemntT1 { get; set; }

    public long? ElemntT2 { get; set; }

    public int? PersonelK { get; set; }

    public int? PersonelM { get; set; }

    public int? PersonelT1 { get; set; }

    public long? PersonelT2 { get; set; }
}
