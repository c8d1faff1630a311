/*
 * Describes one item line of a dispatch with quantity, price, discount, tax percent and net
 * amount, serialized under short JSON keys.
 */
using Newtonsoft.Json;

namespace GaldaTec.ViewModels.Dispatch
{
    public class DispatchRowDoc
    {
        [JsonProperty("c")]
        public string Code { get; set; }
        [JsonProperty("n")]
        public string Name { get; set; }

        [JsonProperty("u")]
        public string Unit { get; set; }

        [JsonProperty("q")]
        public decimal Count { get; set; }
        [JsonProperty("p")]
        public decimal Price { get; set; }
        /// <summary>
        /// "rd" is also DispatchFactorDoc's key for RowDiscount, but it lives on a different
        /// object, so the two do not clash.
        /// </summary>
        [JsonProperty("rd")]
        public decimal Discount { get; set; }
        [JsonProperty("tp")]
        public decimal TaxPercent { get; set; }
        /// <summary>
        /// Net is stored as supplied and is not computed from Count, Price, Discount and
        /// TaxPercent, so nothing here keeps them consistent.
        /// </summary>
        [JsonProperty("nt")]
        public decimal Net { get; set; }
        [JsonProperty("cm")]
        public string Comment { get; set; }
    }
}
