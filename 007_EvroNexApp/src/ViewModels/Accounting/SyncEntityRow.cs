/*
 * Holds one entity row: immutable codes and names, plus observable selection, sync flag and state
 * text that the list view model updates.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace EvroNex.App.ViewModels.Accounting;

public partial class SyncEntityRow : ObservableObject
{
    [ObservableProperty]
    private bool _selected;

    [ObservableProperty]
    private string _crmState = string.Empty;

    [ObservableProperty]
    private bool _onCrm;
    public string Code { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string ParentName { get; init; } = string.Empty;

    /// <summary>کد عددی P مبنای مرتب‌سازی — جدا از <see cref="Code"/>برای حفظ صفر اول در نمایش.</summary>
    public string CodeSortKey
    {
        // Numeric codes are zero-padded to 20 digits, so "007" and "7" both become
        // "00000000000000000007" and sort by value; other codes, including numbers beyond long
        // range, get a "~" prefix, which in ordinal order sorts after digits.
        get => long.TryParse(Code, out var n) ? n.ToString("D20") : "~" + Code;
    }

    public string KolCode { get; init; } = string.Empty;

    public string MoeenCode { get; init; } = string.Empty;
}
