using Newtonsoft.Json;

namespace BrateRio.Models.Api;

/// <summary>
/// Per-job counters as reported by the server. Each one is 0 when its field is absent.
/// </summary>
public class CrmSyncJobSummary
{
    [JsonProperty("Total")] public int Total { get; set; }
    [JsonProperty("Inserted")] public int Inserted { get; set; }
    [JsonProperty("Updated")] public int Updated { get; set; }
    [JsonProperty("Failed")] public int Failed { get; set; }
    [JsonProperty("Processed")] public int Processed { get; set; }
}

/// <summary>
/// Generic bulk body. Items defaults to an empty list and Mode to "upsert".
/// </summary>
public class CrmBulkUpsertRequest<T>
{
    [JsonProperty("BatchId")] public string BatchId { get; set; } = string.Empty;
    /// <summary>فقط "upsert".</summary>
    [JsonProperty("Mode")] public string Mode { get; set; } = "upsert";
    [JsonProperty("Items")] public List<T> Items { get; set; } = new();
}

public class CrmBulkUpsertResponse
{
    [JsonProperty("Success")] public bool Success { get; set; }
    /// <summary>queued, processing, completed, completed_with_errors, failed, already_processed.</summary>
    [JsonProperty("Status")] public string? Status { get; set; }
    /// <summary>
    /// Null when the response names no job. Status then tells what happened.
    /// </summary>
    [JsonProperty("SyncJobId")] public long? SyncJobId { get; set; }
    [JsonProperty("Message")] public string Message { get; set; } = string.Empty;
    [JsonProperty("Summary")] public CrmSyncJobSummary? Summary { get; set; }
}

public class CrmSyncJobResponse
{
    [JsonProperty("SyncJobId")] public long? SyncJobId { get; set; }
    [JsonProperty("Status")] public string? Status { get; set; }
    [JsonProperty("Message")] public string Message { get; set; } = string.Empty;
    [JsonProperty("Summary")] public CrmSyncJobSummary? Summary { get; set; }
}

/// <summary>
/// One failed row of a job. Message may be null.
/// </summary>
public class CrmSyncJobError
{
    /// <summary>AccCode ردیف خطادار.</summary>
    [JsonProperty("Identifier")] public string? Identifier { get; set; }
    [JsonProperty("Message")] public string? Message { get; set; }
}

/// <summary>
/// Errors defaults to an empty list, so a response without the field reads as no errors.
/// </summary>
public class CrmSyncJobErrorsResponse
{
    [JsonProperty("Errors")] public List<CrmSyncJobError> Errors { get; set; } = new();
}
