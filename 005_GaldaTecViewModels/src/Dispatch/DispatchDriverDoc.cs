/*
 * Carries driver and delivery details for a dispatch, serialized by Newtonsoft.Json under short
 * keys such as "n" and "car" to keep the JSON compact.
 */
using Newtonsoft.Json;

namespace GaldaTec.ViewModels.Dispatch
{
    public class DispatchDriverDoc
    {
        [JsonProperty("n")]
        public string Name { get; set; }
        [JsonProperty("m")]
        public string Mobile { get; set; }
        [JsonProperty("ac")]
        public string AccCode { get; set; }
        [JsonProperty("car")]
        public string CarNumber { get; set; }
        [JsonProperty("bar")]
        public string BarNumber { get; set; }
        /// <summary>
        /// Each JsonProperty value is the wire name, so changing a key changes the JSON this class
        /// reads and writes.
        /// </summary>
        [JsonProperty("ua")]
        public string UnloadAddress { get; set; }
    }
}
