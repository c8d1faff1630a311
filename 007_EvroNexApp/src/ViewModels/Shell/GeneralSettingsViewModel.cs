using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EvroNex.App.Shell;
using EvroNex.Core.Settings;
using EvroNex.Core.Voip.Providers.CallerId;

namespace EvroNex.App.ViewModels.Shell;

/// <summary>
/// تنظیمات عمومی: روش مدیریت تماس، بخش حسابداری، شروع در سینی و اجرای خودکار با ویندوز.
/// </summary>
public partial class GeneralSettingsViewModel : ObservableObject
{
    private readonly AppSettings _settings;
    private readonly AppSettingsStore _store;
    /// <summary>The Run key is written only when the choice differs from what was found there.</summary>
    private bool _autoStartRegistered;

    public List<SettingOption> CallModes { get; } =
    [
        new() { Key = CallTelephonyModes.None, Title = "بدون مدیریت تماس" },
        new() { Key = CallTelephonyModes.Voip, Title = "VOIP ایزابل" },
        new() { Key = CallTelephonyModes.CallerId, Title = "دستگاه کالر آیدی" },
    ];

    [ObservableProperty] private SettingOption _selectedCallMode;
    [ObservableProperty] private bool _accountingEnabled;
    [ObservableProperty] private bool _startMinimizedToTray;
    [ObservableProperty] private bool _autoStart;
    [ObservableProperty] private bool _isTestingDevice;
    [ObservableProperty] private string _deviceTestText = "";
    [ObservableProperty] private string _deviceTestBrush = "#607D8B";
    [ObservableProperty] private string _statusText = "";

    /// <summary>
    /// Called after a saved change that the program only applies at start-up (the shell's
    /// sections and the telephony engine).
    /// </summary>
    public Action? RestartRequired { get; set; }

    public bool IsCallerIdMode => SelectedCallMode.Key == CallTelephonyModes.CallerId;

    public GeneralSettingsViewModel(AppSettings settings, AppSettingsStore store)
    {
        _settings = settings;
        _store = store;
        // Mode is compared ignoring case, as App.cs does; an unknown value shows as None.
        _selectedCallMode = CallModes.FirstOrDefault(m =>
            string.Equals(m.Key, settings.CallTelephony.Mode, StringComparison.OrdinalIgnoreCase)) ?? CallModes[0];
        _accountingEnabled = settings.Shell.AccountingEnabled;
        _startMinimizedToTray = settings.Shell.StartMinimizedToTray;
        _autoStart = _autoStartRegistered = StartupRegistration.IsRegistered();
    }

    partial void OnSelectedCallModeChanged(SettingOption value) => OnPropertyChanged(nameof(IsCallerIdMode));

    [RelayCommand]
    private void Save()
    {
        var mode = SelectedCallMode.Key;
        var restart = !string.Equals(mode, _settings.CallTelephony.Mode, StringComparison.OrdinalIgnoreCase)
                      || AccountingEnabled != _settings.Shell.AccountingEnabled;
        try
        {
            _settings.CallTelephony.Mode = mode;
            _settings.Shell.AccountingEnabled = AccountingEnabled;
            _settings.Shell.StartMinimizedToTray = StartMinimizedToTray;
            _store.Save(_settings);

            if (AutoStart != _autoStartRegistered)
            {
                if (AutoStart) StartupRegistration.Register();
                else StartupRegistration.Unregister();
                _autoStartRegistered = AutoStart;
            }
        }
        catch (Exception ex)
        {
            StatusText = "خطا در ذخیرهٔ تنظیمات: " + ex.Message;
            return;
        }

        StatusText = "تنظیمات ذخیره شد.";
        if (restart)
            RestartRequired?.Invoke();
    }

    /// <summary>The bridge is run on its own, whatever the engine is doing, for up to 40 seconds.</summary>
    [RelayCommand]
    private async Task TestCallerIdDeviceAsync()
    {
        IsTestingDevice = true;
        DeviceTestText = "در حال تست دستگاه کالر آیدی…";
        DeviceTestBrush = "#607D8B";
        try
        {
            var result = await CallerIdDeviceTester.TestAsync();
            DeviceTestText = result.Message;
            DeviceTestBrush = result.Ok ? "#2E7D32" : "#C62828";
        }
        finally
        {
            IsTestingDevice = false;
        }
    }
}
