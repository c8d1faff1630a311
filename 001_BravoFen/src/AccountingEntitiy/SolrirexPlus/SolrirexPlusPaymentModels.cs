/*
 * Plain data shapes for one payment: an input that spreads the paid amounts over cash, bank and a
 * list of checks with their own details, and a result carrying PayId and SanadNum.
 */
using BravoFen.AccountingEntitiy.SolrirexPlus.DAL;
using System.Collections.Generic;

namespace BravoFen.AccountingEntitiy.SolrirexPlus;

public sealed class SolrirexPlusPaymentInput
{
    /// <summary>
    /// Strings initialised with null! stay null until a caller sets them, because the annotation
    /// only silences nullability warnings.
    /// </summary>
    public string PayDate { get; set; } = null!;
    /// <summary>
    /// PayKind is 1 unless the caller sets another value.
    /// </summary>
    public short PayKind { get; set; } = 1;
    public string AccountCode { get; set; } = null!;
    public string? SanadComment { get; set; }
    public decimal Discount { get; set; }
    public int CostCode { get; set; }
    public long? FactorId { get; set; }
    public int UserId { get; set; }

    public decimal CashAmount { get; set; }
    public string? CashAccountCode { get; set; }
    public string? CashComment { get; set; }

    public decimal BankAmount { get; set; }
    public string? BankAccountCode { get; set; }
    public string? BankComment { get; set; }

    public decimal Karmozd { get; set; }

    /// <summary>
    /// Starts as an empty list, so a payment with no checks needs no null handling.
    /// </summary>
    public List<SolrirexPlusPaymentCheckInput> Checks { get; set; } = new();
}

public sealed class SolrirexPlusPaymentCheckInput
{
    public string? CheckNumber { get; set; }
    public string? SayadNumber { get; set; }
    public int CheckKind { get; set; }
    public decimal Money { get; set; }
    public string SarResidDate { get; set; } = null!;
    public string SodorDate { get; set; } = null!;
    public string AccountNumber { get; set; } = null!;
    public string TarafAccountCode { get; set; } = null!;
    public string BankAccountCode { get; set; } = null!;
    public string? BankName { get; set; }
    public string? Comment { get; set; }
}

public sealed class SolrirexPlusPaymentResult
{
    public long PayId { get; set; }
    public long SanadNum { get; set; }
}
