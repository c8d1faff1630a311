/*
 * Maps link fields to short JSON keys through JsonProperty, so BaseModel's ToJson and Clone read
 * and write keys such as fb and ins rather than the property names.
 */
using Newtonsoft.Json;

namespace CyviTec.Model
{
    public class Social:BaseModel
    {
        /// <summary>
        /// Renaming a property leaves the JSON unchanged, but editing an attribute's name changes
        /// the key: FaceBook = "x" serializes as "fb":"x".
        /// </summary>
        [JsonProperty("fb")]
        public string FaceBook { get; set; }
        [JsonProperty("ins")]
        public string Instagram { get; set; }
        [JsonProperty("tw")]
        public string Twitter { get; set; }
        [JsonProperty("go")]
        public string Google { get; set; }
        [JsonProperty("yt")]
        public string YouTube { get; set; }
        [JsonProperty("pin")]
        public string Pinterest { get; set; }
        [JsonProperty("bl")]
        public string Blog { get; set; }
        [JsonProperty("site")]
        public string Site { get; set; }
        [JsonProperty("lk")]
        public string LinkedIn { get; set; }
        [JsonProperty("ap")]
        public string Aparat { get; set; }
        [JsonProperty("tg")]
        public string Telegram { get; set; }
        [JsonProperty("wa")]
        public string WhatsApp { get; set; }
        [JsonProperty("lp")]
        public string LandingPage { get; set; }

    }
}
