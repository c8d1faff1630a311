namespace BravoFen.Domains.Products
{
    /// <summary>
    /// A good as every package maps it. Code and Category are text; Category holds the group code.
    /// </summary>
    public class Product : Entity<Product>
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public string CatAccCode { get; set; }
        public string Category { get; set; }
        public string DateCreate { get; set; }
        public string UnitMain { get; set; }
        public string UnitSub { get; set; }
        public string Barcode { get; set; }
        public string FaniNumber { get; set; }
        public string Description { get; set; }
        public string Features { get; set; }
        public string Brand { get; set; }
        public string Country { get; set; }
        public string PrinterName { get; set; }
        public double Equal { get; set; }
        public double OrderPoint { get; set; }
        public decimal Price1 { get; set; }
        public decimal Price2 { get; set; }
        public decimal Price3 { get; set; }
        public decimal Price4 { get; set; }
        public decimal Price5 { get; set; }
        public decimal Discount1 { get; set; }
        public decimal Discount2 { get; set; }
        public decimal Discount3 { get; set; }
        public decimal Discount4 { get; set; }
        public decimal Discount5 { get; set; }
        public decimal VatPercent { get; set; }
        public decimal TaxPercent { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal DealerPercent { get; set; }
        public decimal CashPercent { get; set; }
        public decimal Weight { get; set; }
        public short Active { get; set; }
        public int? DealTasviehDays { get; set; }
    }
}
