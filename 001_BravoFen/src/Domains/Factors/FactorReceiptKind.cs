/*
 * Receipt kinds for a factor, numbered from 1, so the default value 0 matches none of them.
 */
namespace BravoFen.Domains.Factors;

public enum FactorReceiptKind
{
    Cash = 1,
    Bank = 2,
    Check = 3
}
