/*
 * One row of options: two int codes (Kcode, Mcode), two long codes (T1code, T2code) and three
 * flags that can each be null, true or false.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblAccOption
{
    public int Kcode { get; set; }

    public int Mcode { get; set; }

    public long T1code { get; set; }

    public long T2code { get; set; }

    public bool? IsTickListBed { get; set; }

    public bool? IsTickListBes { get; set; }

    public bool? IsTickListBedBes { get; set; }
}
