using System.Reflection;

namespace BrateRio.Helpers
{
    internal class GlobalUtilsCrm
    {
        public static string GetVersion()
        {
            try
            {
                var attr = Assembly.GetEntryAssembly()?.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
                return attr?.InformationalVersion ?? "0.0.0.0";
            }
            catch
            {
                return "0.0.0.0";
            }
        }
    }
}
