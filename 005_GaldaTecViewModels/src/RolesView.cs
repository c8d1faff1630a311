using Newtonsoft.Json;

namespace GaldaTec.ViewModels
{
    /// <summary>
    /// ViewModel سبک برای پاسخ‌های لیست سطوح دسترسی (نمایش در موبایل).
    /// نام فیلدها کوتاه شده تا حجم payload کاهش یابد (Code → C, Access → S, Value → V).
    /// </summary>
    public class RolesView
    {
        /// <summary>
        /// Serialised as "C". Clients read the short key, so renaming it breaks them even if the
        /// property name stays.
        /// </summary>
        [JsonProperty("C")]
        public int Code { get; set; }

        /// <summary>
        /// Access goes out as "S", not "A". Keep this pairing when mapping on the client side.
        /// </summary>
        [JsonProperty("S")]
        public int Access { get; set; }

        /// <summary>
        /// Serialised as "V"; null is written as a JSON null.
        /// </summary>
        [JsonProperty("V")]
        public string Value { get; set; }
    }
}
