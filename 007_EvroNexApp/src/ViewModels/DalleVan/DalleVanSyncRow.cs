/*
 * Represents one sync list row: code and title are fixed at creation, while status text, time and
 * ok/failed flags notify bound views when changed.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace EvroNex.App.ViewModels.DalleVan;

public partial class DalleVanSyncRow : ObservableObject
{
    public int Code { get; init; }
    public string Title { get; init; } = string.Empty;

    [ObservableProperty]
    private string _statusText = "ارسال نشده";

    [ObservableProperty]
    private string _at = "";

    [ObservableProperty]
    private bool _isOk;

    [ObservableProperty]
    private bool _isFailed;
}
