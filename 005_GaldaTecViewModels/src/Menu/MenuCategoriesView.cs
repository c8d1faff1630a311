/*
 * Describes a menu category with its ordering, parent link, status and attached media, serialized
 * under compact JSON keys.
 */
using Newtonsoft.Json;
using GaldaTec.ViewModels.Media;
using System.Collections.Generic;

namespace GaldaTec.ViewModels.Menu
{
    public class MenuCategoriesView
    {
        [JsonProperty("i")]
        public int ID { get; set; }
        [JsonProperty("mi")]
        public int MenuId { get; set; }
        [JsonProperty("c")]
        public string Code { get; set; }
        [JsonProperty("t")]
        public string Title { get; set; }
        [JsonProperty("lt")]
        public string LatinName { get; set; }
        [JsonProperty("pr")]
        public int Priority { get; set; }
        /// <summary>
        /// ParentId is a non-nullable int, so a category with no parent still serializes a number,
        /// 0 by default.
        /// </summary>
        [JsonProperty("pi")]
        public int ParentId { get; set; }
        [JsonProperty("s")]
        public bool Status { get; set; }
        /// <summary>
        /// HasPicture is a separate flag and is not derived from Medias here, so the two can
        /// disagree.
        /// </summary>
        [JsonProperty("hp")]
        public bool HasPicture { get; set; }
        [JsonProperty("m")]
        public List<MediaView> Medias { get; set; }
    }
}
