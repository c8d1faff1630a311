/*
 * Groups string constants for call direction, call status and call event type, each class keeping
 * its own set of values.
 */
namespace EvroNex.Core.Voip.Models;
public static class CallDirections
{
    public const string Incoming = "incoming";
    public const string Outgoing = "outgoing";
    public const string Internal = "internal";
    public const string Unknown = "unknown";
}

/// <summary>
/// Status Ringing is "ringing" while event type Ringing is "call_ringing", so the two sets don't
/// match by value.
/// </summary>
public static class CallStatuses
{
    public const string Ringing = "ringing";
    public const string Answered = "answered";
    public const string Missed = "missed";
    public const string Busy = "busy";
    public const string Failed = "failed";
    public const string NoAnswer = "no_answer";
    public const string Cancelled = "cancelled";
    public const string Unknown = "unknown";
}

/// <summary>
/// Event type values carry a "call_" prefix, except Cdr, which is plain "cdr".
/// </summary>
public static class CallEventTypes
{
    public const string Ringing = "call_ringing";
    public const string Answered = "call_answered";
    public const string Ended = "call_ended";
    public const string Failed = "call_failed";
    public const string Cdr = "cdr";
    public const string Unknown = Ringing;
}
