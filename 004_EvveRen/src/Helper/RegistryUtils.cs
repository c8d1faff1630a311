/*
 * Stores and reads string settings under HKEY_CURRENT_USER, creating the subkey when writing.
 */
namespace EvveRen.Helper
{
    public class RegistryUtils
    {
        public static void Write(string Path, string Key, string Val)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Path))
            {
                key!.SetValue(Key, Val);
                key!.Close();
            }
        }
        /// <summary>
        /// Returns defaulted when either the subkey or the value is missing; otherwise the stored
        /// value comes back as the object the registry returns.
        /// </summary>
        public static object Read(string Path, string Key, object defaulted)
        {
            object Val = null;
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Path))
            {
                if (key != null)
                {
                    Val = key.GetValue(Key);
                    Val ??= defaulted;
                    key!.Close();
                }
                else
                    Val = defaulted;
            }
            return Val;
        }
    }
}
