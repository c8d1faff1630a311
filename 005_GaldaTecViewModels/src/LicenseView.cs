/*
 * Holds one license record: an owner's name and mobile, a hash code, a nullable short Status with
 * its display title, and the linked admin both as an AID and as a full AdminView.
 */
using System;
using CyviTec.Tools;
using GaldaTec.ViewModels.Admin;
namespace GaldaTec.ViewModels
{
    public class LicenseView
    {
        public int ID { get; set; }
        public int? CID { get; set; }
        public string FullName { get; set; }
        public string MobilePhone { get; set; }
        public string HashCode { get; set; }
        public short? Status { get; set; }
        public string Details { get; set; }
        public string CDateTime { get; set; }
        public string RegisterFrom { get; set; }
        public string StatusTitle { get; set; }
        public AdminView Admin { get; set; }
        public int? AID { get; set; }
    }
}
