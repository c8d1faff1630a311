/*
 * Input for one receipt entry identified by a Guid. It holds an amount against an account code,
 * with a kind, an IsPay flag and a comment, plus nullable check number, Sayad number, due and
 * issue dates, account number and bank name.
 */
using System;

namespace BravoFen.Domains.Factors
{
    public class FactorReceiptInput
    {
        public Guid Uid { get; set; }
        public bool IsPay { get; set; }
        public FactorReceiptKind Kind { get; set; }
        public decimal Amount { get; set; }
        public string AccountCode { get; set; }
        public string Comment { get; set; }
        public string? CheckNumber { get; set; }
        public string? SayadNumber { get; set; }
        public string? DueDate { get; set; }
        public string? IssueDate { get; set; }
        public string? AccountNumber { get; set; }
        public string? BankName { get; set; }
    }
}
