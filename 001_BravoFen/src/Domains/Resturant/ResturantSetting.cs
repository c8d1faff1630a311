/*
 * Restaurant settings: a default bank code and DefaultSanCode, service, VAT and tax percentages
 * stored as doubles, and a CalcCoin flag with a decimal CoinValue.
 */
namespace BravoFen.Domains.Resturant
{
    public class ResturantSetting : Entity<ResturantSetting>
    {
        public string DefaultBankCode { get; set; }
        public string DefaultSanCode { get; set; }
        public double ServicePercent { get; set; }
        public double VatPerent { get; set; }
        public double TaxPercent { get; set; }
        public bool CalcCoin { get; set; }
        public decimal CoinValue { get; set; }
    }
}
