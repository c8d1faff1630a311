/*
 * Personnel row covering identity, personal and education details, employment dates, bank account
 * and workplace fields. It also has three sets of account code parts.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class VwWpersonel
{
    public int Id { get; set; }

    /// <summary>
    /// KargahCode is a non-nullable long, while CodeKargah near the end of the class is a nullable
    /// long.
    /// </summary>
    public long KargahCode { get; set; }

    public short? Meliat { get; set; }

    public string Country { get; set; }

    public short? Jensiat { get; set; }

    public int WorkerCode { get; set; }

    public string BimeCode { get; set; }

    public string Fname { get; set; }

    public string Lname { get; set; }

    public string Father { get; set; }

    public string CodeMeli { get; set; }

    public string Shenasname { get; set; }

    public short? Sarbazi { get; set; }

    /// <summary>
    /// BirthDate, SpDate, StartDate and EndDate are strings, so no date parsing or calendar is
    /// applied in this class.
    /// </summary>
    public string BirthDate { get; set; }

    public string BirthLoc { get; set; }

    public string SpLocation { get; set; }

    public string SpDate { get; set; }

    public int? Sabeghe { get; set; }

    public short? Marity { get; set; }

    public string MarityStatus { get; set; }

    public short? Child { get; set; }

    public string Address { get; set; }

    public string BimeKind { get; set; }

    public string BimeComment { get; set; }

    public string Madrak { get; set; }

    public string Reshte { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }

    public string BankName { get; set; }

    public string AccNumber { get; set; }

    public string UserName { get; set; }

    public short? Active { get; set; }

    /// <summary>
    /// Three account code sets follow: Kol to Taf2, MosKol to MosTaf2, and VamKol to VamTaf2. In
    /// each set, Taf1 is int? and Taf2 is long?.
    /// </summary>
    public int? Kol { get; set; }

    public int? Moeen { get; set; }

    public int? Taf1 { get; set; }

    public long? Taf2 { get; set; }

    public int? MosKol { get; set; }

    public int? MosMoeen { get; set; }

    public int? MosTaf1 { get; set; }

    public long? MosTaf2 { get; set; }

    public int? VamKol { get; set; }

    public int? VamMoeen { get; set; }

    public int? VamTaf1 { get; set; }

    public long? VamTaf2 { get; set; }

    /// <summary>
    /// FullName is a stored string alongside Fname and Lname, and nothing in this class builds it
    /// from them.
    /// </summary>
    public string FullName { get; set; }

    public string KargahName { get; set; }

    public string Karfarma { get; set; }

    public string KarfarmaAddress { get; set; }

    public long? CodeKargah { get; set; }
}
