using System.Reflection;
using Microsoft.Win32;
using EvroNex.Core;

namespace EvroNex.App.Shell;

/// <summary>
/// Manages the app's current-user Run-key entry that starts the agent
/// in tray mode at sign-in.
/// </summary>
internal static class StartupRegistration
{
    private const string RunKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
    private const string ValueName = "EvroNex";
    private const string AutostartArg = "--autostart";

    public static void Register()
    {
        using var key = Registry.CurrentUser.OpenSubKey(RunKeyPath, writable: true);
        // Falls back to the assembly location when the process path is unavailable.
        var processPath = Environment.ProcessPath ?? Assembly.GetExecutingAssembly().Location;
        if (key is null)
            return;

        // Quoted so paths containing spaces run; the argument lets startup tell a sign-in launch
        // from a manual one.
        key.SetValue(ValueName, $"\"{processPath}\" {AutostartArg}");
    }

    public static void Unregister()
    {
        using var key = Registry.CurrentUser.OpenSubKey(RunKeyPath, writable: true);
        if (key is null)
            return;

        // Missing values are ignored, so unregistering twice is harmless.
        key.DeleteValue(ValueName, throwOnMissingValue: false);
    }

    /// <summary>
    /// True when the autostart value exists in the current user's Run key.
    /// </summary>
    public static bool IsRegistered()
    {
        using var key = Registry.CurrentUser.OpenSubKey(RunKeyPath, writable: false);
        // Only presence is checked; a value pointing at a different path still counts as
        // registered.
        return key?.GetValue(ValueName) is not null;
    }
}
