/*
 * Reads the motherboard product string through WMI.
 */
namespace EvveRen.Helper
{
    public class SystemUtils
    {
       
        /// <summary>
        /// Returns the first board's Product value; an empty result, a null value or any WMI error
        /// yields "Product:Unknown".
        /// </summary>
        public static string GetBoardProductId()
        {
            try
            {
                var mbs = new System.Management.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BaseBoard");


                foreach (var mo in mbs.Get())
                {
                    return ((System.Management.ManagementObject)mo).GetPropertyValue("Product").ToString();
                }
            }
            catch
            {

            }
            return "Product:Unknown";
        }
    }
}
