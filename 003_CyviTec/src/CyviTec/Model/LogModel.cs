/*
 * Carries one error report as strings: app name, client type, error text, exception text, user
 * name and user ID.
 */
namespace CyviTec.Model
{
    public class LogModel
    {
        public string AppName { get; set; }
        public string ClientType { get; set; }
        public string ErrorLocal { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorException { get; set; }
        public string UserName { get; set; }
        public string UserId { get; set; }
    }
}
