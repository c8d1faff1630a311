/*
 * Maps a CRM product group to JSON, with attribute-fixed property names so renaming a C# property
 * leaves the JSON keys unchanged.
 */
using System.Text.Json.Serialization;
namespace EvroNex.Core.Accounting.Models.Api.Dto;
public class CrmProductGroupDto
{
    [JsonPropertyName("AccCode")] public string AccCode { get; set; } = string.Empty;
    [JsonPropertyName("Name")] public string Name { get; set; } = string.Empty;
    [JsonPropertyName("ParentAccCode")] public string? ParentAccCode { get; set; }
    [JsonPropertyName("Des")] public string? Des { get; set; }
}
