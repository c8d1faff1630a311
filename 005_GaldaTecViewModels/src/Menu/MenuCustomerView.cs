/*
 * Presents a menu customer with the same length limits as MenuCustomerInput, but it holds birth
 * and registration dates as preformatted strings.
 */
using System.ComponentModel.DataAnnotations;

namespace GaldaTec.ViewModels.Menu
{
    public class MenuCustomerView
    {
        [Key]
        public int ID { get; set; }
        [StringLength(50)]
        public string FullName { get; set; }
        [StringLength(100)]
        public string CompanyName { get; set; }
        [StringLength(15)]
        public string Mobile { get; set; }
        [StringLength(250)]
        public string Address { get; set; }
        [StringLength(15)]
        public string Tel { get; set; }
        [StringLength(256)]
        public string Password { get; set; }
        [StringLength(30)]
        public string Serial { get; set; }
        /// <summary>
        /// BirthDay replaces the input model's three integer fields, and this class does no
        /// conversion between the two forms.
        /// </summary>
        public string BirthDay { get; set; }
        public string RegisterDate { get; set; }
    }
}
