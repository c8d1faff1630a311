/*
 * Row giving Kol, Moeen and two Taf codes with their names, a HesabName, an int Kind and two
 * optional Etebar amounts.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class VwAllHesab
{
    public int KolCode { get; set; }

    public string KolName { get; set; }

    public int MoeenCode { get; set; }

    public string MoeenName { get; set; }

    public long FirstTafCode { get; set; }

    public string FirstTafName { get; set; }

    public long SecondTafCode { get; set; }

    public string SecondTafName { get; set; }

    public string HesabName { get; set; }

    public int Kind { get; set; }

    public decimal? Etebar { get; set; }

    public decimal? EtebarCheck { get; set; }
}
