/*
 * Zone row keyed by an int Code, holding the Shahr and Ostan names beside their optional codes.
 */
#nullable disable

namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblZone
{
    public int Code { get; set; }

    public int? ShahrCode { get; set; }

    public string Shahr { get; set; }

    public string Ostan { get; set; }

    public int? OstanCode { get; set; }
}
