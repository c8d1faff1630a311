/*
 * Describes one media record with data-annotation limits that validation and model binding can
 * enforce.
 */
using System.ComponentModel.DataAnnotations;

namespace GaldaTec.ViewModels.Media
{
    public class MediaView
    {
        /// <summary>
        /// [Key] marks ID as the entity key for tooling that reads data annotations.
        /// </summary>
        [Key]
        public int ID { get; set; }
        public int? CID { get; set; }
        [StringLength(30)]
        public string Title { get; set; }
        [StringLength(20), Required]
        public string Tag { get; set; }
        /// <summary>
        /// KeyId, KeyType, MType and Priority have no validation attributes, so any value passes
        /// annotation checks.
        /// </summary>
        public int KeyId { get; set; }
        public short KeyType { get; set; }
        public short MType { get; set; }
        [StringLength(100)]
        public string URL { get; set; }
        public short Priority { get; set; }
        public bool Status { get; set; }

    }
}
