/*
 * Settings row holding Kol/Moeen/Taf code sets for several purposes (BimeCost20, BimeCost3, Bes,
 * Mos, Vam, Eydi, Sanavat), plus the decimals SaghfBime, SaghtEydy and SaghfMorkhasi and the
 * ShenavarGroupWorker id.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblWpayRollSetting
{
    public int Id { get; set; }

    public int? BimeCost20K { get; set; }

    public int? BimeCost20M { get; set; }

    /// <summary>
    /// T1 is int? in the BimeCost sets but long? in the Eydi and Sanavat sets, so copying a long?
    /// value into an int? field needs an explicit cast.
    /// </summary>
    public int? BimeCost20T1 { get; set; }

    public long? BimeCost20T2 { get; set; }

    public int? BimeCost3K { get; set; }

    public int? BimeCost3M { get; set; }

    public int? BimeCost3T1 { get; set; }

    public long? BimeCost3T2 { get; set; }

    public decimal? SaghfBime { get; set; }

    public decimal? SaghtEydy { get; set; }

    /// <summary>
    /// The Bes, Mos and Vam sets stop at T1 and have no T2 field, unlike the BimeCost, Eydi and
    /// Sanavat sets.
    /// </summary>
    public int? BesK { get; set; }

    public int? BesM { get; set; }

    public int? BesT1 { get; set; }

    public int? MosK { get; set; }

    public int? MosM { get; set; }

    public int? MosT1 { get; set; }

    public int? VamK { get; set; }

    public int? VamM { get; set; }

    public int? VamT1 { get; set; }

    public int? ShenavarGroupWorker { get; set; }

    public int? EydiK { get; set; }

    public int? EydiM { get; set; }

    public long? EydiT1 { get; set; }

    public long? EydiT2 { get; set; }

    public int? SanavatK { get; set; }

    public int? SanavatM { get; set; }

    public long? SanavatT1 { get; set; }

    public long? SanavatT2 { get; set; }

    public decimal? SaghfMorkhasi { get; set; }
}
