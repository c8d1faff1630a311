/*
 * Describes an announcement with color, title, text, status, warning text, link, publish time,
 * unit, software name and image URL. Data annotations supply its display names and length limits.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace GaldaTec.ViewModels.Pridazo
{
    public class PridazoMessageView
    {
        /// <summary>
        /// Display helpers that read DisplayNameAttribute show these labels in place of the
        /// property names.
        /// </summary>
        [DisplayName("اطلاعیه شماره ")]
        public int ID { get; set; }
        [StringLength(15)]
        public string Color { get; set; }
        [StringLength(100), DisplayName("عنوان")]
        public string Title { get; set; }
        [DisplayName("متن اطلاعیه")]
        public string Message { get; set; }
        public short? Status { get; set; }
        [StringLength(2000), DisplayName("ملاحضات")]
        public string Warning { get; set; }
        [StringLength(100)]
        public string LinkTitle { get; set; }
        /// <summary>
        /// Link allows up to 2000 characters and LinkTitle up to 100, while Message has no length
        /// limit at all.
        /// </summary>
        [StringLength(2000)]
        public string Link { get; set; }
        [DisplayName("تاریخ انتشار")]
        public string MDataTime { get; set; }
        [StringLength(50), DisplayName("واحد")]
        public string Unit { get; set; }
        [StringLength(20)]
        public string SoftName { get; set; }
        [StringLength(1000)]
        public string ImageURL { get; set; }
    }
}
