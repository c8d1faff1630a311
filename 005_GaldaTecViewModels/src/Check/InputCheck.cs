/*
 * Record exchanged as JSON, in which JsonProperty ties each property to a short wire key, such as
 * "RW" for Row and "MY" for Money, so payloads use the keys and code uses the property names.
 */
using Newtonsoft.Json;

namespace GaldaTec.ViewModels.Check
{
    public class InputCheck
    {
        /// <summary>
        /// An explicit name is given even where it matches the property, so a camelCase contract
        /// resolver does not rename these keys.
        /// </summary>
        [JsonProperty("CID")]
        public int CID { get; set; }
        [JsonProperty("RW")]
        public int Row { get; set; }
        [JsonProperty("CN")]
        public int Chk_Num { get; set; }
        [JsonProperty("AC")]
        public string Acc_Num { get; set; }
        [JsonProperty("SN")]
        public int Sanad_Num { get; set; }
        /// <summary>
        /// The three dates stay as strings, with no parsing or format check on read or write.
        /// </summary>
        [JsonProperty("ED")]
        public string ExpDate { get; set; }
        [JsonProperty("RD")]
        public string RecDate { get; set; }
        [JsonProperty("GD")]
        public string Giv_Date { get; set; }
        /// <summary>
        /// Keys missing from incoming JSON leave the defaults in place, so a missing amount reads
        /// as 0 and a missing string as null.
        /// </summary>
        [JsonProperty("MY")]
        public double Money { get; set; }
        [JsonProperty("AK")]
        public int Acc_K { get; set; }
        [JsonProperty("AM")]
        public int Acc_M { get; set; }
        [JsonProperty("AT")]
        public int Acc_T { get; set; }
        [JsonProperty("CK")]
        public int Chk_Kind { get; set; }
        [JsonProperty("CM")]
        public string Comment { get; set; }
        [JsonProperty("BK")]
        public string Bank { get; set; }
        [JsonProperty("VP")]
        public int Vos_Pas { get; set; }
        [JsonProperty("IA")]
        public int IsActive { get; set; }
        [JsonProperty("Sayad")]
        public string Sayad { get; set; }
        [JsonProperty("Assigned")]
        public string Assigned { get; set; }
        [JsonProperty("Received")]
        public string Received { get; set; }
        [JsonProperty("ACode")]
        public string ACode { get; set; }
    }
}
