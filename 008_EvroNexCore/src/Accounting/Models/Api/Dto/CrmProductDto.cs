/*
 * Describes the JSON body of a product sent to the CRM product endpoint, written with
 * System.Text.Json. Each property is pinned to its own C# name by JsonPropertyName, so the keys
 * keep this exact casing whatever naming policy the serializer uses. Most nullable fields are
 * written as explicit nulls; only two are left out when empty.
 */
using System.Text.Json.Serialization;

namespace EvroNex.Core.Accounting.Models.Api.Dto
{
    /// <summary>
    /// Body of POST /api/crm/products
    /// </summary>
    public class CrmProductDto
    {
        /// <summary>
        /// Code has no initializer, so unlike AccCode and Name it is serialized as null when never
        /// assigned.
        /// </summary>
        [JsonPropertyName("Code")]
        public string Code { get; set; }

        [JsonPropertyName("AccCode")]
        public string AccCode { get; set; } = string.Empty;

        [JsonPropertyName("Name")]
        public string Name { get; set; } = string.Empty;

        [JsonPropertyName("LatinName")]
        public string? LatinName { get; set; }

        [JsonPropertyName("Category")]
        public string? Category { get; set; }

        /// <summary>
        /// WhenWritingNull drops the CatAccCode key entirely when it is null, whereas nullable
        /// fields such as Category are still sent as "Category": null.
        /// </summary>
        [JsonPropertyName("CatAccCode")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? CatAccCode { get; set; }

        [JsonPropertyName("UnitMain")]
        public string? UnitMain { get; set; }

        [JsonPropertyName("UnitSub")]
        public string? UnitSub { get; set; }

        [JsonPropertyName("Equal")]
        public double? Equal { get; set; }

        [JsonPropertyName("Price1")]
        public decimal? Price1 { get; set; }
        [JsonPropertyName("Price2")]
        public decimal? Price2 { get; set; }
        [JsonPropertyName("Price3")]
        public decimal? Price3 { get; set; }
        [JsonPropertyName("Price4")]
        public decimal? Price4 { get; set; }
        [JsonPropertyName("Price5")]
        public decimal? Price5 { get; set; }

        [JsonPropertyName("Discount1")]
        public decimal? Discount1 { get; set; }
        [JsonPropertyName("Discount2")]
        public decimal? Discount2 { get; set; }
        [JsonPropertyName("Discount3")]
        public decimal? Discount3 { get; set; }
        [JsonPropertyName("Discount4")]
        public decimal? Discount4 { get; set; }
        [JsonPropertyName("Discount5")]
        public decimal? Discount5 { get; set; }

        [JsonPropertyName("VatPercent")]
        public decimal? VatPercent { get; set; }
        [JsonPropertyName("TaxPercent")]
        public decimal? TaxPercent { get; set; }
        [JsonPropertyName("TaxAmount")]
        public decimal? TaxAmount { get; set; }
        [JsonPropertyName("DealerPercent")]
        public decimal? DealerPercent { get; set; }

        [JsonPropertyName("Brand")]
        public string? Brand { get; set; }
        [JsonPropertyName("Barcode")]
        public string? Barcode { get; set; }
        [JsonPropertyName("Weight")]
        public decimal? Weight { get; set; }

        /// <summary>
        /// Inventory follows the same rule as CatAccCode: when it is null the receiver gets no
        /// Inventory key at all, not a null value.
        /// </summary>
        [JsonPropertyName("Inventory")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public decimal? Inventory { get; set; }

        /// <summary>
        /// Active is a plain int that defaults to 1, so a product built without setting it is sent
        /// with "Active": 1.
        /// </summary>
        [JsonPropertyName("Active")]
        public int Active { get; set; } = 1;
    }
}
