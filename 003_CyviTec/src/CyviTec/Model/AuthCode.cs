/*
 * Holds a code with its mobile phone, app ID, short status and referral code; its DateTime is a
 * string, not a date.
 */
namespace CyviTec.Model
{
    public class AuthCode
    {
        public int ID { get; set; }
        public string MobilePhone { get; set; }
        public string Code { get; set; }
        public short Status { get; set; }
        public string AppID { get; set; }
        public string ReferralCode { get; set; }
        public string DateTime { get; set; }
    }
}
