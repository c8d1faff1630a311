/*
 * Event data reporting sync progress: a percent, a busy flag and a message.
 */
using BrateRio.Helpers;
using BrateRio.Models.Api.Dto;

namespace BrateRio.Services;

public sealed class SyncProgressEventArgs : EventArgs
{
    public int Percent { get; init; }
    public bool IsBusy { get; init; }
    public string Message { get; init; } = string.Empty;
}
