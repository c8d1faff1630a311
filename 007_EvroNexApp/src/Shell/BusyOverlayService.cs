using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using EvroNex.Core.Shell;

namespace EvroNex.App.Shell;

/// <summary>
/// Shows a per-window busy overlay over each open window's own content after a
/// short grace delay, and blocks keyboard input on those windows while busy.
/// </summary>
public sealed class BusyOverlayService
{
    /// <summary>
    /// Busy periods shorter than this never show an overlay, so quick operations do not flicker.
    /// </summary>
    private static readonly TimeSpan ShowDelay = TimeSpan.FromMilliseconds(250);

    private readonly Dispatcher          _ui;
    private readonly DispatcherTimer     _delay;
    private bool                         _busy;

    /// <summary>One overlay per open window that has adornable content.</summary>
    private readonly Dictionary<Window, BusyOverlayAdorner> _overlays = [];

    private string _message = string.Empty;
    private int    _percent = -1;

    public BusyOverlayService(BusyNotifier notifier)
    {
        _ui = Application.Current.Dispatcher;

        _delay = new DispatcherTimer(DispatcherPriority.Normal, _ui)
        {
            Interval = ShowDelay,
        };
        // One-shot: the timer stops itself, and shows overlays only if still busy when it fires,
        // since busy may have ended during the delay.
        _delay.Tick += (_, _) =>
        {
            _delay.Stop();
            if (_busy)
                ShowAll();
        };

        // BusyChanged may be raised off the UI thread; all state and overlay work is marshalled to
        // the dispatcher so the dictionary is only touched there.
        notifier.BusyChanged += (_, e) => _ui.BeginInvoke(() => Apply(e));
    }

    private void Apply(BusyStateEventArgs e)
    {
        _busy    = e.IsBusy;
        _message = e.Message;
        _percent = e.Percent;

        // Ending busy cancels any pending delay, so a late tick cannot show an overlay after work
        // finished.
        if (!_busy)
        {
            _delay.Stop();
            HideAll();
            return;
        }

        // Already visible -> update it live; otherwise arm the grace delay.
        if (_overlays.Count > 0)
        {
            ShowAll();
            return;
        }

        // Restarting an armed timer would push the delay back on every progress update; only the
        // first busy event starts it.
        if (!_delay.IsEnabled)
            _delay.Start();
    }

    private void ShowAll()
    {
        // Windows opened while already busy get an overlay on the next update, not immediately.
        foreach (Window window in Application.Current.Windows)
        {
            if (!window.IsVisible || window.Content is not UIElement content)
                continue;

            if (!_overlays.TryGetValue(window, out var overlay))
            {
                AdornerLayer? layer = AdornerLayer.GetAdornerLayer(content);
                // Skipped windows are retried on the next ShowAll call.
                if (layer is null)
                    continue; // window's content isn't attached to a layer yet

                overlay = new BusyOverlayAdorner(content);
                layer.Add(overlay);
                // Handlers are attached once per window, together with its dictionary entry, so
                // HideAll can detach exactly what was added.
                window.PreviewKeyDown += BlockKeys;
                window.Closed         += Window_Closed;
                _overlays[window]      = overlay;
            }

            overlay.Update(_message, _percent);
        }
    }

    private void HideAll()
    {
        foreach ((Window window, BusyOverlayAdorner overlay) in _overlays)
        {
            AdornerLayer.GetAdornerLayer(overlay.AdornedElement)?.Remove(overlay);
            window.PreviewKeyDown -= BlockKeys;
            window.Closed         -= Window_Closed;
        }

        // Cleared after the loop because the dictionary cannot be modified while enumerating it.
        _overlays.Clear();
    }

    /// <summary>
    /// A closed window is dropped so the dictionary holds no reference to it and HideAll does not
    /// touch it.
    /// </summary>
    private void Window_Closed(object? sender, EventArgs e)
    {
        if (sender is not Window window)
            return;

        window.PreviewKeyDown -= BlockKeys;
        window.Closed         -= Window_Closed;
        _overlays.Remove(window);
    }

    /// <summary>System keys (such as Alt+F4) still pass; every other key is blocked while busy.</summary>
    private static void BlockKeys(object? sender, KeyEventArgs e)
    {
        // Alt combinations arrive as Key.System, so window commands such as Alt+F4 still work.
        if (e.Key != Key.System)
            e.Handled = true;
    }
}
