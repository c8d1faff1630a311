/*
 * Agent account record holding login data, contact details, numeric state and city codes with
 * their display titles, and validation attributes used when a form is bound.
 */
using System.ComponentModel.DataAnnotations;

namespace GaldaTec.ViewModels.Agent
{
    public class AgentView
    {
        /// <summary>
        /// Marks ID as the entity key for any tool that reads data annotations.
        /// </summary>
        [Key]
        public int ID { get; set; }

        /// <summary>
        /// A validator rejects names longer than 25 characters and shows the given Persian message;
        /// assignment itself is not limited.
        /// </summary>
        [StringLength(25, ErrorMessage = "طول نام نمی تواند بیشتر از 25 حرف باشد")]
        public string FullName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public int State { get; set; }
        public int City { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public short Status { get; set; }
        public string Type { get; set; }
        public string Limits { get; set; }
        public string Hesab { get; set; }
        public string RegisterDate { get; set; }
        public string GiftCode { get; set; }
        public bool HasDealer { get; set; }

        public string StateTitle { get; set; }
        public string CityTitle { get; set; }

        public string DeviceSerial { get; set; }
        public string AccCode { get; set; }
    }
}
