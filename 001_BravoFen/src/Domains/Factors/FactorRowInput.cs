/*
 * Input line for a factor. It holds the product and unit, decimal quantity and price, a per-row
 * discount, tax and VAT values, the factor number and title code, and an IsPrize flag. Equal is a
 * double while the money fields are decimal, so combining them in arithmetic needs an explicit
 * conversion.
 */
namespace BravoFen.Domains.Factors
{
    public class FactorRowInput
    {
        public string ProductCode { get; set; }
        public string ProductName { get; set; }

        public int FactorNumber { get; set; }

        public int TitleCode { get; set; }

        public decimal Count { get; set; }

        public decimal Price { get; set; }

        public string RowComment { get; set; }

        public string UnitName { get; set; }

        public double Equal { get; set; }

        public decimal RowDiscont { get; set; }
        public decimal TaxRowValue { get; set; }
        public decimal VatRowValue { get; set; }
        public string UnitCode { get; set; }
        public string StrhCode { get; set; }

        public bool IsPrize { get; set; }
    }
}
