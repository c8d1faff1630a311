/*
 * Carries the user name and password submitted for a login.
 */
namespace GaldaTec.ViewModels
{
    public class LoginUser
    {
        public string UserName { get; set; }
        public string Password { get; set; }

    }
}
