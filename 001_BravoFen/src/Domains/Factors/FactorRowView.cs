/*
 * Read-side row of a factor. FactorMoney sums RowBefore and RowAfter against the header's Gross
 * and TotalDiscount, and uses RowTaxPercent for tax and allocation weights. TaxRowPercent,
 * RowDiscountValue and RowDiscountPercent are not read there, so changing them does not affect
 * those figures.
 */
namespace BravoFen.Domains.Factors
{
    public class FactorRowView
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
        public string IranCode { get; set; }
        public decimal TaxRowPercent { get; set; }
        public decimal TaxRowValue { get; set; }
        public string UnitCode { get; set; }

        public decimal RowBefore { get; set; }
        public decimal RowDiscountValue { get; set; }
        public decimal RowDiscountPercent { get; set; }
        public decimal RowAfter { get; set; }
        public decimal RowTaxPercent { get; set; }
    }
}
