/*
 * Declares a callback signature that takes an integer code and a title.
 */
namespace CyviTec.Helper
{
    public delegate void ConnectToServerHandler(int Code, string Title);
}
