/*
 * Links a customer to a menu, with membership status and display fields from both sides, such as
 * customer name, menu title and logo URL.
 */
using System.ComponentModel.DataAnnotations;

namespace GaldaTec.ViewModels.Menu
{
    public class MenuMemberView
    {
        public int ID { get; set; }
        public int CustomerId { get; set; }
        public int MenuId { get; set; }
        /// <summary>
        /// Status belongs to the membership and MenuStatus to the menu, and each has its own title
        /// string.
        /// </summary>
        public short Status { get; set; }
        public string StatusTitle { get; set; }
        /// <summary>
        /// AccCode is the only field here with a length limit.
        /// </summary>
        [StringLength(50)]
        public string AccCode { get; set; }
        public string CreateDate { get; set; }
        public string CustomerName { get; set; }
        public string MenuTitle { get; set; }
        public string MenuName { get; set; }
        public string Mobile { get; set; }
        public short MenuStatus { get; set; }
        public string MenuStatusTitle { get; set; }
        public string MenuLogoUrl { get; set; }
    }
}
