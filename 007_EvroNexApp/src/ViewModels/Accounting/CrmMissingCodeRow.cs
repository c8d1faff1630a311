/*
 * Holds a CRM record by Id and name, with an editable accounting code and a result text.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace EvroNex.App.ViewModels.Accounting;

public partial class CrmMissingCodeRow : ObservableObject
{
    public long Id { get; init; }
    public string Name { get; init; } = string.Empty;
    [ObservableProperty] private string _accCode = string.Empty;
    [ObservableProperty] private string _result = string.Empty;
    /// <summary>
    /// Any non-whitespace AccCode counts as synced, and the AccCode hook re-raises this flag.
    /// </summary>
    public bool AlreadySynced => !string.IsNullOrWhiteSpace(AccCode);

    partial void OnAccCodeChanged(string value) => OnPropertyChanged(nameof(AlreadySynced));
}
