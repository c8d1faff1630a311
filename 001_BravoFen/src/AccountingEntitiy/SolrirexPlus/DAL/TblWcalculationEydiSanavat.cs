/*
 * Computed amount per person and year for one KindEydiSnavat, with a non-null KargahCode, an
 * optional contract, a Karkard count, a string CalcDate, a SanadId and a Tik flag.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWcalculationEydiSanavat
{
    public int PersonelId { get; set; }

    public int Year { get; set; }

    public short KindEydiSnavat { get; set; }

    public int? ContractId { get; set; }

    public long KargahCode { get; set; }

    public int? Karkard { get; set; }

    public string CalcDate { get; set; }

    public decimal? CalcMoney { get; set; }

    public long? SanadId { get; set; }

    public bool? Tik { get; set; }

    public virtual TblWkargah KargahCodeNavigation { get; set; }
}
