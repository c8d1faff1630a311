/*
 * Kinds of account tree nodes, with explicit values 0 through 2.
 */
namespace EvroNex.App.ViewModels.Accounting;

public enum AccountTreeNodeKind
{
    All = 0,
    Kol = 1,
    Moeen = 2,
}
