/*
 * Groups a user name, password, serial, hash and software name into one model.
 */
namespace CyviTec.Model
{
    public class ShareLoginModel
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Serial { get; set; }
        public string Hash { get; set; }
        public string SoftName { get; set; }
    }
}
