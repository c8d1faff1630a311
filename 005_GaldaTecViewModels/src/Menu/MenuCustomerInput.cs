/*
 * Accepts a menu customer's details with string length limits from data annotations; the birth
 * date arrives as three separate integers.
 */
using System.ComponentModel.DataAnnotations;

namespace GaldaTec.ViewModels.Menu
{
    public class MenuCustomerInput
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
        /// MonthBirth, DayBirth and YearBirth are plain ints with no range attributes, so values
        /// such as 13 or 0 are not rejected here.
        /// </summary>
        public int MonthBirth { get; set; }
        public int DayBirth { get; set; }
        public int YearBirth { get; set; }
    }
}
