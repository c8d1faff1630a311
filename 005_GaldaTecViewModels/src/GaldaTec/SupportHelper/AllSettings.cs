/*
 * Holds the DalleVanURL setting, which GlobalConstant.Init stores for shared static access.
 */
namespace GaldaTec.SupportHelper
{
    public class AllSettings
    {
        public string DalleVanURL { get; set; }        
    }    
}
