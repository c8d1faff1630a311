using Newtonsoft.Json;

namespace BrateRio.Models.Api.Dto
{
    /// <summary>
    /// CRM customer record built from an accounting person; blank strings are sent as null.
    /// </summary>
    public class CrmCustomerDto
    {
        /// <summary>
        /// AccCode and Name default to empty and are never null. The other strings are optional.
        /// </summary>
        [JsonProperty("AccCode")]
        public string AccCode { get; set; } = string.Empty;

        [JsonProperty("Code")]
        public string? Code { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; } = string.Empty;

        [JsonProperty("Mobile")]
        public string? Mobile { get; set; }

        [JsonProperty("Tel")]
        public string? Tel { get; set; }

        [JsonProperty("Email")]
        public string? Email { get; set; }

        [JsonProperty("CodePost")]
        public string? CodePost { get; set; }

        [JsonProperty("CodeNat")]
        public string? CodeNat { get; set; }

        [JsonProperty("CodeEco")]
        public string? CodeEco { get; set; }

        [JsonProperty("Address")]
        public string? Address { get; set; }

        [JsonProperty("City")]
        public string? City { get; set; }

        [JsonProperty("State")]
        public string? State { get; set; }

        /// <summary>
        /// Both default to 0 when the source has no value.
        /// </summary>
        [JsonProperty("Remain")]
        public decimal Remain { get; set; }

        [JsonProperty("MaxCredit")]
        public decimal MaxCredit { get; set; }

        /// <summary>
        /// Defaults to true, so a record built without setting it is sent as active.
        /// </summary>
        [JsonProperty("Active")]
        public bool Active { get; set; } = true;
    }
}
