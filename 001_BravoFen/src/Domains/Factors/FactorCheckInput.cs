namespace BravoFen.Domains.Factors
{
    /// <summary>
    /// One check received with an invoice. Dates are plain strings, so no calendar conversion
    /// happens here. Money is the check amount.
    /// </summary>
    public class FactorCheckInput
    {
        public string? CheckNumber { get; set; }
        public string? SayadNumber { get; set; }
        public decimal Money { get; set; }
        public string? SarResidDate { get; set; }
        public string? SodorDate { get; set; }
        public string? AccountNumber { get; set; }

        /// <summary>کد تفصیلی طرف حساب بانکی (چک)</summary>
        public string? TarafAccountCode { get; set; }

        /// <summary>کد تفصیلی حساب بانکی/صندوق که چک از آن پاس می\u200Cشود</summary>
        public string? BankAccountCode { get; set; }
        public string? BankName { get; set; }
        public string? Comment { get; set; }
    }

}
