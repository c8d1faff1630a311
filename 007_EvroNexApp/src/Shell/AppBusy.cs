using System;
using EvroNex.Core.Shell;

namespace EvroNex.App.Shell;

/// <summary>
/// Static entry point for reporting a busy state around long operations.
/// Forwards to the registered <see cref="BusyNotifier"/>; without one, busy
/// scopes are no-ops.
/// </summary>
public static class AppBusy
{
    /// <summary>
    /// Stays null until Initialize is called; until then every Begin returns the shared no-op
    /// scope.
    /// </summary>
    private static BusyNotifier? _notifier;

    public static void Initialize(BusyNotifier notifier)
    {
        _notifier = notifier;
    }

    /// <summary>
    /// Marks the start of a tracked busy operation; dispose it when done.
    /// <paramref name="percent"/> is forwarded as-is (negative =
    /// indeterminate progress).
    /// </summary>
    public static IDisposable Begin(string message, int percent = -1)
        => _notifier?.Begin(message, percent) ?? NullScope.Instance;

    private sealed class NullScope : IDisposable
    {
        /// <summary>
        /// The scope holds no state, so one shared instance serves every call.
        /// </summary>
        public static readonly NullScope Instance = new();
        public void Dispose() { }
    }
}
