/*
 * Looks up a Windows title for a major/minor version pair in a hard-coded table, and separately
 * reads the OS caption through WMI. GetCurent fills the instance's list by calling init, then
 * returns the first matching entry or an Unknown placeholder with 0.0 versions. Several titles
 * share a version pair, so list order decides which one wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvveRen.Helper
{
    public class OSInfo
    {
        /// <summary>
        /// Filled only by init; each entry created there carries its own empty list.
        /// </summary>
        private List<OSInfo> list;

        public string Title { get; set; }
        public string PlatformID { get; set; }
        public double Major_version { get; set; }
        public double Minor_version { get; set; }
        public static OSInfo With() => new OSInfo();
        public OSInfo()
        {
            list = new List<OSInfo>();
        }

        public static string OS_Name()
        {
            try
            {
                // An empty WMI result makes FirstOrDefault yield null, which is returned as is;
                // only an exception leads to "Unknown".
                return (string)new System.Management.ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem").Get().Cast<System.Management.ManagementObject>().Select(x => x.GetPropertyValue("Caption")).FirstOrDefault();
            }
            catch
            {

            }
            return "Unknown";
        }

        /// <summary>
        /// Versions compare exactly as doubles. Example: (6, 1) matches Windows 7 before Windows
        /// 2008 R2, (4, 0) matches Windows 95 rather than NT 4.0, and (10, 2) finds nothing and
        /// yields the Unknown entry.
        /// </summary>
        public OSInfo GetCurent(double major, double minor)
        {
            // init appends the full table on every call, so repeated lookups on one instance grow
            // the list; results stay the same because the first match always comes from the first
            // fill.
            init();
            var res = list.FirstOrDefault(x => x.Major_version == major && x.Minor_version == minor);
            if (res != null)
                return res;
            return new OSInfo
            {
                Title = "Unknown",
                PlatformID = "Unknown",
                Major_version = 0,
                Minor_version = 0
            };
        }

        /// <summary>
        /// Public, so a caller may also fill the list directly; order matters because the lookup
        /// takes the first match.
        /// </summary>
        public void init()
        {
            OSInfo item = new OSInfo
            {
                Title = "Windows 95",
                PlatformID = "Win32Windows",
                Major_version = 4.0,
                Minor_version = 0.0
            };
            list.Add(item);

            item = new OSInfo
            {
                Title = "Windows 98",
                PlatformID = "Win32Windows",
                Major_version = 4.0,
                Minor_version = 10.0
            };
            list.Add(item);
            item = new OSInfo
            {
                Title = "Windows Me",
                PlatformID = "Win32Windows",
                Major_version = 4.0,
                Minor_version = 90.0
            };
            list.Add(item);

            // Same version pair as Windows 95 above but listed after it, so GetCurent never
            // returns this entry.
            item = new OSInfo
            {
                Title = "Windows NT 4.0",
                PlatformID = "Win32NT",
                Major_version = 4.0,
                Minor_version = 0.0
            };
            list.Add(item);

            item = new OSInfo
            {
                Title = "Windows 2000",
                PlatformID = "Win32NT",
                Major_version = 5.0,
                Minor_version = 0.0
            };
            list.Add(item);
            item = new OSInfo
            {
                Title = "Windows XP",
                PlatformID = "Win32NT",
                Major_version = 5.0,
                Minor_version = 1.0
            };
            list.Add(item);
            item = new OSInfo
            {
                Title = "Windows 2003",
                PlatformID = "Win32NT",
                Major_version = 5.0,
                Minor_version = 2.0
            };
            list.Add(item);
            item = new OSInfo
            {
                Title = "Windows Vista",
                PlatformID = "Win32NT",
                Major_version = 6.0,
                Minor_version = 0.0
            };
            // Shares 6.0 with Windows 2008 below, so that later entry is never returned.
            list.Add(item);
            item = new OSInfo
            {
                Title = "Windows 2008",
                PlatformID = "Win32NT",
                Major_version = 6.0,
                Minor_version = 0.0
            };
            list.Add(item);
            item = new OSInfo
            {
                Title = "Windows 7",
                PlatformID = "Win32NT",
                Major_version = 6.0,
                Minor_version = 1.0
            };
            list.Add(item);
            item = new OSInfo
            {
                Title = "Windows 2008 R2",
                PlatformID = "Win32NT",
                Major_version = 6.0,
                Minor_version = 1.0
            };
            list.Add(item);
            item = new OSInfo
            {
                Title = "Windows 8",
                PlatformID = "Win32NT",
                Major_version = 6.0,
                Minor_version = 2.0
            };
            list.Add(item);
            item = new OSInfo
            {
                Title = "Windows 8.1",
                PlatformID = "Win32NT",
                Major_version = 6.0,
                Minor_version = 3.0
            };
            list.Add(item);
            item = new OSInfo
            {
                Title = "Windows 10",
                PlatformID = "Win32NT",
                Major_version = 10.0,
                Minor_version = 0.0
            };
            list.Add(item);
        }

        /// <summary>
        /// Example: Windows 7 with 6.0 and 1.0 prints "Windows 7 Ver=6.1", since a whole double
        /// prints without decimals; the Unknown entry prints "Unknown Ver=0.0".
        /// </summary>
        public override string ToString()
        {
            return Title + " Ver=" + Major_version.ToString() + "." + Minor_version.ToString();
        }

    }
}
