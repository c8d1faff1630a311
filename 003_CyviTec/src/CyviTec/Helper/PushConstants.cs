/*
 * Holds string tags for two app types, admin and client, and six client platforms. They are static
 * readonly rather than const, so they cannot be used as switch case labels or attribute arguments.
 */
namespace CyviTec.Helper
{
    public class PushConstants
    {
        public static readonly string AppTypeAdmin = "admin";
        public static readonly string AppTypeClient = "client";
        public static readonly string AppWinUserClient = "WinClient";
        public static readonly string AppReactAndroidUserClient = "ReactAndroid";
        public static readonly string AppReactIosUserClient = "ReactIOS";
        public static readonly string AppReactWebUserClient = "ReactWeb";
        public static readonly string AppReactMacUserClient = "ReactMacOS";
        public static readonly string AppReactWinUserClient = "ReactWin";
    }
}
