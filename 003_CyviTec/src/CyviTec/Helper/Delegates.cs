/*
 * Declares Delegates, an empty public class with no members.
 */
namespace CyviTec.Helper
{
    public class Delegates
    {

    }
}
