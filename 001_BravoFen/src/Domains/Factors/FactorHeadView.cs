/*
 * Read-side header of an existing factor, holding the figures that FactorMoney.Compute consumes.
 * Compute takes Gross, RowDiscount, TotalDiscount, TaxValue, Extra, PaidAtInvoice and
 * SettlementDiscount as inputs. It uses DocumentAmount only when HasDocument is true. It falls
 * back to Total only when the factor has no rows.
 */
namespace BravoFen.Domains.Factors
{
    public class FactorHeadView
    {
        public string AccountCode { get; set; }

        public string AccountName { get; set; }
        public int TitleCode { get; set; }
        public int FactorNumber { get; set; }
        public string FactorDate { get; set; }
        public int DocumentNumber { get; set; }
        public string FactorComment { get; set; }

        public decimal Total { get; set; }
        public decimal AccountRemain { get; set; }
        public decimal FactorRemain { get; set; }
        public decimal FactorDiscount { get; set; }
        public decimal TaxValue { get; set; }

        public decimal Gross { get; set; }
        public decimal RowDiscount { get; set; }
        public decimal TotalDiscount { get; set; }
        public decimal Extra { get; set; }
        public decimal PaidAtInvoice { get; set; }
        public decimal SettlementDiscount { get; set; }

        /// <summary>
        /// Compute compares DocumentCredit with PaidAtInvoice only when HasDocument is true and the
        /// credit is positive.
        /// </summary>
        public decimal DocumentCredit { get; set; }
        public decimal DocumentAmount { get; set; }
        public bool HasDocument { get; set; }
    }
}
