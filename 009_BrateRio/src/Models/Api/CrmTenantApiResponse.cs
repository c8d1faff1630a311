using Newtonsoft.Json;

namespace BrateRio.Models.Api;

public class CrmCompanyInfo
{
    [JsonProperty("Name")] public string? Name { get; set; }
    [JsonProperty("Phone")] public string? Phone { get; set; }
    [JsonProperty("Address")] public string? Address { get; set; }
}

public class CrmTenantRef
{
    [JsonProperty("Name")] public string? Name { get; set; }
    [JsonProperty("Status")] public string? Status { get; set; }
}

/// <summary>
/// Every field is nullable. Company and Tenant must be checked before use, even when Success is
/// true.
/// </summary>
public class CrmTenantApiResponse
{
    [JsonProperty("Success")] public bool Success { get; set; }
    [JsonProperty("Message")] public string? Message { get; set; }
    [JsonProperty("Company")] public CrmCompanyInfo? Company { get; set; }
    [JsonProperty("Tenant")] public CrmTenantRef? Tenant { get; set; }
}
