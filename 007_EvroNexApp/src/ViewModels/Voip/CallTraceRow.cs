/*
 * Turns one call session into display-ready text for a call trace list. The static From method
 * maps each field in one pass, showing "-" for absent values, Persian labels for direction and
 * live status, and the tracker's translated end status once the call has ended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroNex.Core.Voip.Providers.IssabelVoip;

namespace EvroNex.App.ViewModels.Voip;

public sealed class CallTraceRow
{
    public string Key { get; init; } = string.Empty;
    public string Time { get; init; } = string.Empty;
    public string ExternalNumber { get; init; } = string.Empty;
    public string DirectionText { get; init; } = string.Empty;
    public string Rang { get; init; } = string.Empty;
    public string Answered { get; init; } = string.Empty;
    public string Current { get; init; } = string.Empty;
    public string StatusText { get; init; } = string.Empty;
    /// <summary>
    /// True only when EndStatus is exactly "missed"; it does not check EndedAt.
    /// </summary>
    public bool IsMissed { get; init; }
    public IReadOnlyList<string> Steps { get; init; } = Array.Empty<string>();

    /// <summary>
    /// Current shows "-" unless it differs from the answered extension. Unknown directions also
    /// show "-". Steps are read into a new list at creation, so the row does not follow later
    /// session changes.
    /// </summary>
    public static CallTraceRow From(CallSessionView s) => new()
    {
        Key = s.Key,
        Time = s.StartedAt.ToString("HH:mm:ss"),
        ExternalNumber = s.ExternalNumber ?? "-",
        DirectionText = s.Direction switch
        {
            "incoming" => "ورودی",
            "outgoing" => "خروجی",
            "internal" => "داخلی",
            _ => "-"
        },
        Rang = s.RangExtensions.Count == 0 ? "-" : string.Join("، ", s.RangExtensions),
        Answered = s.AnsweredExtension ?? "-",
        Current = s.CurrentExtension != null && s.CurrentExtension != s.AnsweredExtension ? s.CurrentExtension : "-",
        StatusText = s.EndedAt is null ? "در جریان" : AmiCallTracker.TranslateStatus(s.EndStatus),
        IsMissed = s.EndStatus == "missed",
        Steps = s.Steps.Select(x => $"{x.At:HH:mm:ss}   {x.Text}").ToList()
    };
}
