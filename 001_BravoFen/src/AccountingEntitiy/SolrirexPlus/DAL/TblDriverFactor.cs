/*
 * A row optionally tied to a TblFactorHeader and a financial year. It holds a code group plus
 * CarNumber, BarNumber, BaskolNumber, DriverName, DriverMobile and TakhliehAddress as text; here
 * FactorId is nullable, unlike in TblDealer.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public partial class TblDriverFactor
{
    public long Id { get; set; }

    public int? YearCode { get; set; }

    public long? FactorId { get; set; }

    public int? Kol { get; set; }

    public int? Moeen { get; set; }

    public long? Taf1 { get; set; }

    public long? Taf2 { get; set; }

    public string CarNumber { get; set; }

    public string BarNumber { get; set; }

    public string BaskolNumber { get; set; }

    public string DriverName { get; set; }

    public string DriverMobile { get; set; }

    public string TakhliehAddress { get; set; }

    public virtual TblFactorHeader Factor { get; set; }

    public virtual TblFinancialYear YearCodeNavigation { get; set; }
}
