using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace GaldaTec.ViewModels.Properties
{
    /// <summary>
    /// ویو مدل خاصیت کالا روی کالای مشخص، همراه نام خاصیت (GPTitle)
    /// </summary>
    public class GoodPropertiesValueView
    {
        /// <summary>
        /// A property value of one good, keyed by CID, GCode and TCode.
        /// </summary>
        public long Id { get; set; }
        public int CID { get; set; }

        /// <summary>
        /// GCode is required and capped at 50 characters, and Value at 500, when annotations are
        /// validated.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string GCode { get; set; }

        public int TCode { get; set; }

        [StringLength(500)]
        public string Value { get; set; }

        /// <summary>
        /// عنوان خاصیت از جدول GPTitle
        /// </summary>
        public string TitleName { get; set; }
    }

    /// <summary>
    /// ورودی ذخیره دسته‌جمعی خصایص کالا
    /// </summary>
    public class GoodPropertiesBulkInput
    {
        /// <summary>
        /// Bulk save payload with one-letter JSON keys ("cid", "t", "l"). Every item shares the CID
        /// and TCode given here.
        /// </summary>
        [JsonProperty("cid")]
        public int CID { get; set; }

        [JsonProperty("t")]
        public int TCode { get; set; }

        [JsonProperty("l")]
        public List<GoodPropertiesBulkItem> Items { get; set; }
    }

    /// <summary>
    /// One good's value in a bulk save: "g" is the good code, "v" the value.
    /// </summary>
    public class GoodPropertiesBulkItem
    {
        [JsonProperty("g")]
        public string GCode { get; set; }

        [JsonProperty("v")]
        public string Value { get; set; }
    }
}
