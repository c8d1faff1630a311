using EvroNex.Core.Accounting.Models.Api.Dto;
using System.Text.Json.Serialization;

namespace EvroNex.Core.Accounting.Models.Api
{
    /// <summary>
    /// بدنهٔ درخواست POST به <c>/api/crm/product-groups</c>
    /// </summary>
    public class CrmProductGroupsBulkRequest
    {
        /// <summary>یکتا برای لاگ‌گیری و رفع خطا</summary>
        [JsonPropertyName("batch_id")]
        public string BatchId { get; set; } = string.Empty;

        /// <summary>سطرهای گروه کالا</summary>
        [JsonPropertyName("items")]
        public List<CrmProductGroupDto> Items { get; set; } = new();
    }
}
