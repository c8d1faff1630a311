using Newtonsoft.Json;

namespace BrateRio.Models.Api;

public class CrmCursorMeta
{
    /// <summary>null یا صفر یعنی صفحه آخر.</summary>
    [JsonProperty("NextCursor")] public long? NextCursor { get; set; }
}

/// <summary>
/// One lookup entry. AccCode is nullable, so readers must allow for a missing code.
/// </summary>
public class CrmLookupItem
{
    [JsonProperty("Id")] public long Id { get; set; }
    [JsonProperty("AccCode")] public string? AccCode { get; set; }
    [JsonProperty("Name")] public string? Name { get; set; }
}

/// <summary>
/// One page of a lookup. Data defaults to an empty list when the field is absent.
/// </summary>
public class CrmLookupResponse
{
    [JsonProperty("Data")] public List<CrmLookupItem> Data { get; set; } = new();
    [JsonProperty("Meta")] public CrmCursorMeta? Meta { get; set; }
}
