/*
 * Turns a CallEvent into a display row whose fields are observable, so a later event for the same
 * call can update the existing row in place through ApplyUpdate instead of replacing it.
 * FromCallEvent builds the row once and takes CallId from LinkedId, falling back to UniqueId. The
 * static helpers turn event-type and direction codes into display labels and a hex accent colour,
 * and replace blank values with "-".
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using EvroNex.Core.Voip.Models;

namespace EvroNex.App.ViewModels.Voip;

/// <summary>
/// One normalized live-event row for the Voip live-monitor table.
/// Extends <see cref="ObservableObject"/> so the row reacts to UI-thread updates
/// (event label, caller, extension, direction, accent colour) without recreating the row.
/// </summary>
public sealed partial class CallEventRow : ObservableObject
{
    [ObservableProperty] private string _eventTypeLabel = "";
    [ObservableProperty] private string _callerNumber = "-";
    [ObservableProperty] private string _extension = "-";
    [ObservableProperty] private string _directionLabel = "-";
    [ObservableProperty] private string _accentBrush = "#9E9E9E";

    /// <summary>
    /// ReceivedAt defaults to local time when the row is constructed, and TimeText renders it as
    /// 24-hour time, e.g. 14:05:09.
    /// </summary>
    public DateTime ReceivedAt { get; init; } = DateTime.Now;

    public string? CallId { get; init; }

    public string TimeText => ReceivedAt.ToString("HH:mm:ss");

    public static CallEventRow FromCallEvent(CallEvent e)
    {
        return new CallEventRow
        {
            CallId = FirstNonEmpty(e.LinkedId, e.UniqueId),
            EventTypeLabel = MapEventTypeLabel(e.EventType),
            CallerNumber = Display(e.CallerNumber),
            Extension = Display(e.Extension),
            DirectionLabel = MapDirectionLabel(e.Direction),
            AccentBrush = MapAccentBrush(e.EventType),
        };
    }

    /// <summary>
    /// Event label and accent are always replaced. Caller, extension and direction are overwritten
    /// only when the new event carries a non-blank value, so a sparse follow-up event (say
    /// call_ended with no caller) keeps what the first event set. CallId and ReceivedAt are
    /// init-only and keep their original values.
    /// </summary>
    public void ApplyUpdate(CallEvent e)
    {
        EventTypeLabel = MapEventTypeLabel(e.EventType);
        AccentBrush = MapAccentBrush(e.EventType);
        if (!string.IsNullOrWhiteSpace(e.CallerNumber)) CallerNumber = e.CallerNumber;
        if (!string.IsNullOrWhiteSpace(e.Extension)) Extension = e.Extension;
        if (!string.IsNullOrWhiteSpace(e.Direction)) DirectionLabel = MapDirectionLabel(e.Direction);
    }

    private static string Display(string? value) => string.IsNullOrWhiteSpace(value) ? "-" : value;

    /// <summary>
    /// Returns a if it has non-whitespace content, else b if it does, else null; e.g. ("", "171.3")
    /// gives "171.3" and (" ", null) gives null.
    /// </summary>
    private static string? FirstNonEmpty(string? a, string? b) =>
        string.IsNullOrWhiteSpace(a) ? (string.IsNullOrWhiteSpace(b) ? null : b) : a;

    /// <summary>
    /// Unrecognised event types fall through and are shown as their raw code. They still get the
    /// grey accent from MapAccentBrush.
    /// </summary>
    private static string MapEventTypeLabel(string eventType) => eventType switch
    {
        "call_ringing" => "در حال زنگ خوردن",
        "call_answered" => "پاسخ داده شد",
        "call_ended" => "پایان تماس",
        "call_failed" => "ناموفق",
        "cdr" => "گزارش تماس (CDR)",
        _ => eventType,
    };

    /// <summary>
    /// A non-blank but unrecognised direction still maps to "-", so ApplyUpdate can overwrite a
    /// known direction with "-".
    /// </summary>
    private static string MapDirectionLabel(string? direction) => direction switch
    {
        "incoming" => "ورودی",
        "outgoing" => "خروجی",
        "internal" => "داخلی",
        _ => "-",
    };

    private static string MapAccentBrush(string eventType) => eventType switch
    {
        "call_ringing" => "#FFA000", // amber
        "call_answered" => "#2E7D32", // green
        "call_ended" => "#607D8B", // slate
        "call_failed" => "#C62828", // red
        "cdr" => "#5E35B1", // violet
        _ => "#9E9E9E", // grey
    };
}
