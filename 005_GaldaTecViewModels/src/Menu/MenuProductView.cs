/*
 * Describes a menu product with its category, prices, discount, VAT, ordering, status, stock and
 * media, serialized under compact JSON keys.
 */
using Newtonsoft.Json;
using GaldaTec.ViewModels.Media;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace GaldaTec.ViewModels.Menu
{
    public class MenuProductView
    {
        [JsonProperty("i")]
        public int ID { get; set; }
        [JsonProperty("c")]
        public string Code { get; set; }
        [JsonProperty("ci")]
        public int CategoryId { get; set; }
        [JsonProperty("ct")]
        public string CategoryTitle { get; set; }
        [JsonProperty("t")]
        public string Title { get; set; }
        [JsonProperty("lt")]
        public string LatinName { get; set; }
        [JsonProperty("d")]
        public string Description { get; set; }
        [JsonProperty("ep")]
        public string ExpireDate { get; set; }
        /// <summary>
        /// MediaUrl is a single URL kept apart from the Medias list.
        /// </summary>
        [JsonProperty("mu")]
        public string MediaUrl { get; set; }
        /// <summary>
        /// Price, SellPrice, Discount and Vat sit side by side; no relation between them is
        /// computed here.
        /// </summary>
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
        [JsonProperty("pr")]
        public int Priority { get; set; }
        [JsonProperty("s")]
        public bool Status { get; set; }
        /// <summary>
        /// Column maps Inventory to decimal(8, 2), which allows six digits before the point and two
        /// after, up to 999999.99; null means there is no stock value.
        /// </summary>
        [Column(TypeName = "decimal(8, 2)"), JsonProperty("in")]
        public decimal? Inventory { get; set; }
        [JsonProperty("m")]
        public List<MediaView> Medias { get; set; }
    }
}
