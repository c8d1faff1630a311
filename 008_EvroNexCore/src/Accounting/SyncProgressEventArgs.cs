/*
 * Event data for sync progress: a percent, a busy flag and a message.
 */
namespace EvroNex.Core.Accounting;

public sealed class SyncProgressEventArgs : EventArgs
{
    public int Percent { get; init; }
    public bool IsBusy { get; init; }
    public string Message { get; init; } = string.Empty;
}
