/*
 * Summarizes a menu for lists with its identity, contact details, location, status and media,
 * using the same JSON keys as MenuView. It leaves out categories, products, roles and social
 * links.
 */
using Newtonsoft.Json;
using GaldaTec.ViewModels.Media;
using System.Collections.Generic;

namespace GaldaTec.ViewModels.Menu
{
    public class MenuListView
    {
        [JsonProperty("i")]
        public int ID { get; set; }
        [JsonProperty("ci")]
        public int? CID { get; set; }
        [JsonProperty("n")]
        public string Name { get; set; }
        [JsonProperty("t")]
        public string Title { get; set; }
        [JsonProperty("d")]
        public string Des { get; set; }
        /// <summary>
        /// MenuStatus is the numeric status and StatusTitle is its text; nothing here keeps the two
        /// in step.
        /// </summary>
        [JsonProperty("ms")]
        public int MenuStatus { get; set; }

        [JsonProperty("tl")]
        public string Tel { get; set; }
        [JsonProperty("mb")]
        public string Mobile { get; set; }
        [JsonProperty("ad")]
        public string Address { get; set; }
        [JsonProperty("g")]
        public string GeoLocation { get; set; }
        [JsonProperty("e")]
        public string Email { get; set; }
        [JsonProperty("s")]
        public string State { get; set; }
        [JsonProperty("st")]
        public string StatusTitle { get; set; }
        [JsonProperty("c")]
        public string City { get; set; }
        /// <summary>
        /// Created, LastUpdate and Modified are strings, so whoever fills them sets their format.
        /// </summary>
        [JsonProperty("cr")]
        public string Created { get; set; }
        [JsonProperty("lu")]
        public string LastUpdate { get; set; }
        [JsonProperty("mo")]
        public string Modified { get; set; }
        [JsonProperty("m")]
        public List<MediaView> Medias { get; set; }
    }
}
