/*
 * Holds five nullable label strings and declares no key property of its own.
 */
namespace BravoFen.AccountingEntitiy.SolrirexPlus.DAL;

public class TblPriceLabel
{
    public string? Plabel1 { get; set; }

    public string? Plabel2 { get; set; }

    public string? Plabel3 { get; set; }

    public string? Plabel4 { get; set; }

    public string? Plabel5 { get; set; }
}
