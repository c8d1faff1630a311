namespace BravoFen.Domains.Resturant;

/// <summary>
/// One line of a restaurant invoice; Discount, Vat and Tax are per unit, as the Solrirex invoice
/// writer multiplies them by Count.
/// </summary>
public class FactorRowRes
{
    public string ProductCode { get; set; }
    public string ProductName { get; set; }
    public decimal Count { get; set; }
    public decimal Price { get; set; }
    public decimal Discount { get; set; }
    public decimal Vat { get; set; }
    public decimal Tax { get; set; }
    public string Comment { get; set; }
}
