/*
 * Carries the editable fields of a menu product, using MenuProductView's JSON keys but without
 * category, media, priority and status.
 */
using Newtonsoft.Json;

namespace GaldaTec.ViewModels.Menu
{
    public class MenuProductUpdateView
    {
        [JsonProperty("i")]
        public int ID { get; set; }
        [JsonProperty("c")]
        public string Code { get; set; }
        [JsonProperty("t")]
        public string Title { get; set; }
        [JsonProperty("lt")]
        public string LatinName { get; set; }
        [JsonProperty("d")]
        public string Description { get; set; }
        [JsonProperty("ep")]
        public string ExpireDate { get; set; }
        [JsonProperty("p")]
        public decimal Price { get; set; }
        [JsonProperty("sp")]
        public decimal SellPrice { get; set; }
        [JsonProperty("ds")]
        public decimal Discount { get; set; }
        [JsonProperty("v")]
        public decimal Vat { get; set; }
        [JsonProperty("u")]
        public string UnitName { get; set; }
        /// <summary>
        /// Inventory here is a non-nullable double under "inv", while MenuProductView uses a
        /// nullable decimal under "in", so the two payloads do not share this field.
        /// </summary>
        [JsonProperty("inv")]
        public double Inventory { get; set; }
    }
}
