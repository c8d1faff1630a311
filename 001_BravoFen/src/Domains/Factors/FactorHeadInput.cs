/*
 * Carries the header data for creating a factor: the account, title and number, the date as both
 * text and DateTime, the discounts, tax and VAT, and code-and-amount pairs for cash, bank, dealer,
 * truck and packing costs. Nothing here checks that FactorDateMiladi matches FactorDate or that
 * amounts are non-negative, so callers must keep these consistent. Checks starts as an empty list,
 * so it can be enumerated without a null check unless a caller assigns null.
 */
using System;
using System.Collections.Generic;

namespace BravoFen.Domains.Factors
{
    public class FactorHeadInput
    {
        public string AccountCode { get; set; }

        public string AccountName { get; set; }

        public int TitleCode { get; set; }

        public int FactorNumber { get; set; }

        public string FactorDate { get; set; }

        /// <summary>تاریخ فاکتور به میلادی معادل <see cref="FactorDate"/></summary>
        public DateTime FactorDateMiladi { get; set; }

        public int DocumentNumber { get; set; }

        public string? FactorComment { get; set; }
        public string StrhCode { get; set; }
        public decimal FactorDiscount { get; set; }
        public decimal TaxValue { get; set; }
        public decimal VatValue { get; set; }
        public string CashCode { get; set; }

        public decimal CashValue { get; set; }

        public string BankCode { get; set; }

        public decimal BankValue { get; set; }

        public string DealerCode { get; set; }

        public decimal DealerValue { get; set; }

        public Int16? DealerCalcKind { get; set; }

        public string? CostTruckCode { get; set; }

        public decimal CostTruckValue { get; set; }

        public string? CostPackCode { get; set; }

        public decimal CostPackValue { get; set; }

        public bool CreateTransferFactor { get; set; }

        public int TransferDestinationStore { get; set; }

        public int AndroidFactorKind { get; set; }

        public string? AndroidFactorTitle { get; set; }

        public List<FactorCheckInput> Checks { get; set; } = new List<FactorCheckInput>();
    }


}
