/*
 * Describes the JSON shape of a product exchanged with the CRM, with each property bound by
 * Newtonsoft.Json to the explicit name given. Optional fields are nullable. AccCode and Name start
 * as empty strings and Active starts at 1, so an unfilled instance still carries non-null values.
 */
using Newtonsoft.Json;

namespace BrateRio.Models.Api.Dto
{
    public class CrmProductDto
    {
        /// <summary>کد محصول در حسابداری (کد اصلی در JSON این فیلد است).</summary>
        [JsonProperty("Code")]
        public string? Code { get; set; }

        [JsonProperty("LatinName")]
        public string? LatinName { get; set; }

        [JsonProperty("Category")]
        public string? Category { get; set; }

        [JsonProperty("UnitMain")]
        public string? UnitMain { get; set; }

        [JsonProperty("UnitSub")]
        public string? UnitSub { get; set; }

        /// <summary>
        /// Unlike the decimal money and tax fields, this one is a double.
        /// </summary>
        [JsonProperty("Equal")]
        public double? Equal { get; set; }

        [JsonProperty("Price1")]
        public decimal? Price1 { get; set; }

        [JsonProperty("Discount1")]
        public decimal? Discount1 { get; set; }

        [JsonProperty("VatPercent")]
        public decimal? VatPercent { get; set; }

        [JsonProperty("TaxPercent")]
        public decimal? TaxPercent { get; set; }

        [JsonProperty("TaxAmount")]
        public decimal? TaxAmount { get; set; }

        [JsonProperty("Brand")]
        public string? Brand { get; set; }

        [JsonProperty("Barcode")]
        public string? Barcode { get; set; }

        [JsonProperty("Weight")]
        public decimal? Weight { get; set; }

        /// <summary>کلید تطبیق با فاکتور حسابداری (همان <see cref="Code"/> محصول).</summary>
        [JsonProperty("AccCode")]
        public string AccCode { get; set; } = string.Empty;

        [JsonProperty("Name")]
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to 1, but CrmAccountingMapper always overwrites it with the source's Active
        /// value.
        /// </summary>
        [JsonProperty("Active")]
        public int Active { get; set; } = 1;
    }
}
