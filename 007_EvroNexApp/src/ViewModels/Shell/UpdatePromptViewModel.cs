/*
 * Drives an update prompt. Install sets the view busy, shows a progress message and awaits the
 * update service, and on an exception shows its message in red. Skip asks the owner to close by
 * passing false to CloseRequested.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EvroNex.Core;
using EvroNex.Core.Accounting;

namespace EvroNex.App.ViewModels.Shell;

public partial class UpdatePromptViewModel : ObservableObject
{
    [ObservableProperty] private string _statusText = "";
    [ObservableProperty] private string? _statusBrush;
    [ObservableProperty] private bool _isBusy;

    public string CurrentVersion => AppConstants.Version;
    public string ReleaseDate => "1405/07/29";

    public Action<bool>? CloseRequested { get; set; }

    [RelayCommand]
    private async Task InstallAsync()
    {
        // Ignores repeated presses while an install is running.
        if (IsBusy) return;
        IsBusy = true;
        SetStatus("در حال دریافت و نصب نسخهٔ جدید…", ok: true);
        try
        {
            await AppUpdateService.InstallNewVersionAsync();
        }
        catch (Exception ex)
        {
            SetStatus(ex.Message, ok: false);
            // Busy is cleared only on failure, so a failed install can be retried but a successful
            // one leaves the command blocked.
            IsBusy = false;
        }
    }

    [RelayCommand]
    private void Skip() => CloseRequested?.Invoke(false);

    private void SetStatus(string message, bool ok)
    {
        StatusText = message;
        // Colour as a hex string: green for progress, red for errors.
        StatusBrush = ok ? "#2E7D32" : "#C62828";
    }
}
