using Newtonsoft.Json;

namespace GaldaTec.ViewModels.Menu
{
    /// <summary>
    /// Gathers a menu's social and messaging addresses under short JSON keys, with nine numbered
    /// slots and nine unkeyed T fields.
    /// </summary>
    public class SocialAddressView
    {
        /// <summary>
        /// CID serializes under "did", so the JSON key differs from the property name.
        /// </summary>
        [JsonProperty("did")]
        public int CID { get; set; }
        [JsonProperty("f")]
        public string facebook { get; set; }
        [JsonProperty("t")]
        public string twitter { get; set; }
        [JsonProperty("g")]
        public string google { get; set; }
        [JsonProperty("y")]
        public string youtube { get; set; }
        [JsonProperty("i")]
        public string instagram { get; set; }
        [JsonProperty("l")]
        public string telegram { get; set; }
        [JsonProperty("w")]
        public string website { get; set; }
        [JsonProperty("wa")]
        public string whatsup { get; set; }
        [JsonProperty("ei")]
        public string eitaa { get; set; }
        [JsonProperty("ru")]
        public string rubika { get; set; }
        [JsonProperty("gap")]
        public string gap { get; set; }
        [JsonProperty("igap")]
        public string igap { get; set; }
        [JsonProperty("su")]
        public string sourosh { get; set; }
        [JsonProperty("bl")]
        public string bale { get; set; }
        /// <summary>
        /// f1 to f9 use the digit keys "1" to "9", which are valid JSON keys because every JSON key
        /// is a string.
        /// </summary>
        [JsonProperty("1")]
        public string f1 { get; set; }
        [JsonProperty("2")]
        public string f2 { get; set; }
        [JsonProperty("3")]
        public string f3 { get; set; }
        [JsonProperty("4")]
        public string f4 { get; set; }
        [JsonProperty("5")]
        public string f5 { get; set; }
        [JsonProperty("6")]
        public string f6 { get; set; }
        [JsonProperty("7")]
        public string f7 { get; set; }
        [JsonProperty("8")]
        public string f8 { get; set; }
        [JsonProperty("9")]
        public string f9 { get; set; }
        /// <summary>
        /// T1 to T9 have no JsonProperty, so Newtonsoft writes them under their own names, "T1" to
        /// "T9".
        /// </summary>
        public string T1 { get; set; }
        public string T2 { get; set; }
        public string T3 { get; set; }
        public string T4 { get; set; }
        public string T5 { get; set; }
        public string T6 { get; set; }
        public string T7 { get; set; }
        public string T8 { get; set; }
        public string T9 { get; set; }
    }
}
