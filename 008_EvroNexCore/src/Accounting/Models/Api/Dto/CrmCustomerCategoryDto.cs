using Newtonsoft.Json;

namespace EvroNex.Core.Accounting.Models.Api.Dto;

/// <summary>
/// BrateRio's customer row plus the title of the person's accounting group (e.g. «مشتریان»),
/// sent as the customer's CRM category while SendCustomerCategoryAccTitle is on.
/// </summary>
public class CrmCustomerCategoryDto : BrateRio.Models.Api.Dto.CrmCustomerDto
{
    [JsonProperty("Category", NullValueHandling = NullValueHandling.Ignore)]
    public string? Category { get; set; }
}
