/*
 * Lists SQL Server instances visible on the network by calling the synchronous
 * SqlDataSourceEnumerator inside Task.Run. Each row becomes a connectable name, duplicates are
 * removed case-insensitively, and enumeration failures are swallowed. When nothing is found, the
 * local machine name is returned, so the list is never empty.
 */
using Microsoft.Data.Sql;
using System.Data.Common;

namespace EvroNex.Core.Accounting
{
    /// <summary>
    /// DiscoverServersAsync: یافتن سرور SQL و Instanceهای موجود
    /// </summary>
    public static class SqlServerDiscoveryService
    {
        public static Task<List<string>> DiscoverServersAsync()
        {
            return Task.Run(() =>
            {
                var list = new List<string>();

                try
                {
                    var table = SqlDataSourceEnumerator.Instance.GetDataSources();
                    foreach (System.Data.DataRow row in table.Rows)
                    {
                        // A DBNull cell converts to an empty string, which the whitespace check
                        // below rejects.
                        string? server = row["ServerName"]?.ToString();
                        string? instance = row["InstanceName"]?.ToString();

                        if (!string.IsNullOrWhiteSpace(server))
                        {
                            // A blank instance means the default instance, so the bare server name
                            // is used; server "DB1" with instance "SQLEXPRESS" gives
                            // "DB1\SQLEXPRESS".
                            string full = string.IsNullOrWhiteSpace(instance)
                                ? server
                                : $@"{server}\{instance}";

                            list.Add(full);
                        }
                    }
                }
                catch { /* در دسترس نبودن سرویس SSBrowser */ }

                // حذف تکراری‌ها
                list = list.Distinct(StringComparer.OrdinalIgnoreCase).ToList();

                // حداقل همیشه MachineName را اضافه کن
                if (list.Count == 0)
                    list.Add(Environment.MachineName);

                return list;
            });
        }
    }
}
