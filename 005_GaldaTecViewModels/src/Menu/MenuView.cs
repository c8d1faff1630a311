/*
 * Describes a whole menu for clients: its identity, contact and location details, categories,
 * products, roles, social links and media, all under compact JSON keys. It goes beyond
 * MenuListView with WorkTime, Description, MenuMessage and the nested collections, so a single
 * object can carry a full menu.
 */
using Newtonsoft.Json;
using GaldaTec.ViewModels.Media;
using System.Collections.Generic;

namespace GaldaTec.ViewModels.Menu
{
    public class MenuView
    {
        [JsonProperty("i")]
        public int ID { get; set; }
        [JsonProperty("ci")]
        public int? CID { get; set; }
        [JsonProperty("n")]
        public string Name { get; set; }
        [JsonProperty("cats")]
        public List<MenuCategoriesView> Categories { get; set; }
        [JsonProperty("items")]
        public List<MenuProductView> Products { get; set; }
        /// <summary>
        /// Serialization uses the key "rols", and the property name plays no part in it.
        /// </summary>
        [JsonProperty("rols")]
        public List<RolesView> Rols { get; set; }
        [JsonProperty("t")]
        public string Title { get; set; }
        /// <summary>
        /// Des under "d" and Description under "des" are separate properties with separate keys.
        /// </summary>
        [JsonProperty("d")]
        public string Des { get; set; }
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
        [JsonProperty("wt")]
        public string WorkTime { get; set; }
        [JsonProperty("des")]
        public string Description { get; set; }
        [JsonProperty("mm")]
        public string MenuMessage { get; set; }
        [JsonProperty("s")]
        public string State { get; set; }
        [JsonProperty("c")]
        public string City { get; set; }
        [JsonProperty("st")]
        public string StatusTitle { get; set; }
        [JsonProperty("cr")]
        public string Created { get; set; }
        [JsonProperty("lu")]
        public string LastUpdate { get; set; }
        [JsonProperty("mo")]
        public string Modified { get; set; }
        /// <summary>
        /// The social links nest as one SocialAddressView object under "urls".
        /// </summary>
        [JsonProperty("urls")]
        public SocialAddressView Url { get; set; }
        [JsonProperty("m")]
        public List<MediaView> Medias { get; set; }
        /// <summary>
        /// UseCompanyImages is nullable, so clients may receive null as well as true or false.
        /// </summary>
        [JsonProperty("uci")]
        public bool? UseCompanyImages { get; set; }
    }
}
