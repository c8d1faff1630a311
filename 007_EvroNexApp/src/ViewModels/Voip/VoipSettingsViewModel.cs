/*
 * Copies the Issabel AMI settings into editable properties at construction. On save it writes them
 * back into the shared AppSettings and persists them through the store. SavedSuccessfully is
 * raised only when the store's save does not throw; otherwise StatusText shows the error.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EvroNex.Core.Settings;

namespace EvroNex.App.ViewModels.Voip;

/// <summary>
/// تنظیمات اتصال AMI به سانترال ایزابل.
/// </summary>
public partial class VoipSettingsViewModel : ObservableObject
{
    private readonly AppSettings _settings;
    private readonly AppSettingsStore _store;

    [ObservableProperty] private string _host;
    [ObservableProperty] private int _port;
    [ObservableProperty] private string _userName;
    /// <summary>The view copies it to and from its PasswordBox by hand.</summary>
    [ObservableProperty] private string _issabelAmiPassword;
    [ObservableProperty] private string _statusText = "";

    public event EventHandler? SavedSuccessfully;

    public VoipSettingsViewModel(AppSettings settings, AppSettingsStore store)
    {
        _settings = settings;
        _store = store;
        _host = settings.Issabel.Host;
        _port = settings.Issabel.Port;
        _userName = settings.Issabel.UserName;
        _issabelAmiPassword = settings.Issabel.AmiPassword;
    }

    /// <summary>The engine reads these when it is next started (status page).</summary>
    [RelayCommand]
    private void Save()
    {
        // Null entries are stored as empty strings; host and user name are trimmed, but the
        // password is kept as typed.
        _settings.Issabel.Host = (Host ?? "").Trim();
        _settings.Issabel.Port = Port;
        _settings.Issabel.UserName = (UserName ?? "").Trim();
        _settings.Issabel.AmiPassword = IssabelAmiPassword ?? "";
        try
        {
            // The in-memory settings already hold the new values before this call, so they keep
            // them even if writing fails.
            _store.Save(_settings);
        }
        catch (Exception ex)
        {
            StatusText = "خطا در ذخیرهٔ تنظیمات: " + ex.Message;
            return;
        }

        StatusText = "";
        SavedSuccessfully?.Invoke(this, EventArgs.Empty);
    }
}
