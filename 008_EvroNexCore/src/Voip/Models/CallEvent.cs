namespace EvroNex.Core.Voip.Models;

/// <summary>
/// One call event as the providers raise it and the CRM receives it at api/public/v1/voip/events.
/// </summary>
public sealed class CallEvent
{
    public string EventType { get; set; } = CallEventTypes.Unknown;
    public string? LinkedId { get; set; }
    public string? UniqueId { get; set; }
    public string? CallerNumber { get; set; }
    public string? DestinationNumber { get; set; }
    public string? Extension { get; set; }
    public string? Direction { get; set; }
    public string? Status { get; set; }
    public string? StartedAt { get; set; }
    public Dictionary<string, string>? RawEvent { get; set; }
}
