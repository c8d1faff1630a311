/*
 * Holds caption texts for a menu's enter, phone, mobile, email, address and routing entries,
 * serialized under two-letter JSON keys.
 */
using Newtonsoft.Json;

namespace GaldaTec.ViewModels.Menu
{
    public class MenuLabelView
    {
        [JsonProperty("en")]
        public string EnterLabel { get; set; }
        [JsonProperty("tl")]
        public string TelLabel { get; set; }
        [JsonProperty("mo")]
        public string MobileLabel { get; set; }
        [JsonProperty("em")]
        public string EmailLabel { get; set; }
        [JsonProperty("ad")]
        public string AddressLabel { get; set; }
        [JsonProperty("ro")]
        public string RoutingLabel { get; set; }
    }
}
