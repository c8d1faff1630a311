/*
 * Carries the outcome of sending or querying one sync job: success flag, job status and id,
 * message, job summary, item count and finish time.
 */
using BrateRio.Models.Api;

namespace EvroNex.Core.Accounting.Models.Api;

/// <summary>نتیجه یک ارسال یا استعلام job همگام‌سازی.</summary>
public class SyncOperationResult
{
    public bool Ok { get; set; }
    public string? Status { get; set; }
    public long? JobId { get; set; }
    public string Message { get; set; } = string.Empty;
    public CrmSyncJobSummary? Summary { get; set; }
    public int TotalItems { get; set; }
    public DateTime FinishedAt { get; set; }
}
