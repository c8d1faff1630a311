/*
 * Static helpers for a Windows desktop setup: finding an installed program's file under each
 * drive's Program Files folders, opening links or folders through the shell, listing SQL Server
 * instances and their databases, picking a media file and showing modal message dialogs. Server
 * discovery has three stages. GetAsllServers parses sqlcmd -L output through RunSqlCmd, cleaning
 * each name with NormalizeServerName and IsValidSqlServerName. It then falls back to
 * DiscoverSqlServersFallback, and finally to the bare machine name. Database listing hands a
 * blocking schema query to the thread pool and maps its rows to key/value pairs. Several helpers
 * swallow exceptions and return an empty result instead.
 */
using CyviTec.Model;
using EvveRen.Dialogs;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EvveRen.Helper
{

   public class WindowsUtils
   {
     
        #region Check HardCopy
      




        /// <summary>
        /// Returns the full path of filename when it exists under a drive's Program Files or
        /// Program Files (x86). It looks inside companyName\appName, or directly inside appName
        /// when companyName is "N". Otherwise it returns the string "N", so callers compare against
        /// that sentinel rather than null.
        /// </summary>
        public static string ApplicationIsInstalled(string companyName, string appName, string filename)
        {
            string filePath;

            List<string> Sdir = new();
            var progrefiles = new List<string>() { "Program Files", "Program Files (x86)" };
            Sdir.Clear();
            // get all logical drives of a computer
            foreach (var item in DriveInfo.GetDrives())
            {
                foreach (string s in progrefiles)
                {

                    // A drive's ToString is its root, such as "C:\", so item + s forms "C:\Program
                    // Files".
                    if (Directory.Exists(item + s))
                    {
                        string[] dir = Directory.GetDirectories(item + s).Select(new Func<string, string>(Path.GetFileName)).ToArray();
                        foreach (string filepath in dir)
                        {
                            // Sdir is not cleared between folders, so it holds subfolder names
                            // from every Program Files folder scanned so far; the File.Exists
                            // check on the composed path is what confirms a hit.
                            Sdir.Add(filepath.ToString());
                        }

                        if(companyName=="N")
                        {
                            if (Sdir.Contains(appName))
                            {
                                filePath = item + s + "\\" + appName + "\\" + filename;
                                if (File.Exists(filePath))
                                {
                                    return filePath;
                                }
                            }
                        }
                        else
                        {
                            if (Sdir.Contains(companyName))
                            {
                                filePath = item + s + "\\" + companyName + "\\" + appName + "\\" + filename;
                                if (File.Exists(filePath))
                                {
                                    return filePath;
                                }
                            }
                        }
                    }
                }
            }

            return "N";
        }
        #endregion



        /// <summary>
        /// Opens the browser link.
        /// </summary>
        /// <param name="link">The link.</param>
        public static void OpenBrowserLink(string link)
        {
            try
            {
                // UseShellExecute = true hands the string to the Windows shell, which opens it
                // with the default handler; any failure is swallowed and the caller gets no
                // signal.
                Process.Start(new ProcessStartInfo(link) { UseShellExecute = true });
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the folder.
        /// </summary>
        /// <param name="link">The link.</param>
        public static void OpenFolder(string link)
        {
            try
            {
                // Uses the same shell launch as OpenBrowserLink: a folder path opens in the file
                // explorer, and errors are discarded.
                Process.Start(new ProcessStartInfo(link) { UseShellExecute = true });
            }
            catch
            {
               
            }
        }
        /// <summary>
        /// Gets all databases of the server.(SQl Database)
        /// </summary>
        /// <param name="ServerName">Name of the server.</param>
        /// <param name="UserId">The user identifier.</param>
        /// <param name="Pass">The pass.</param>
        /// <returns></returns>
        public static async Task<List<KeyValue>> GetAllDatabases(string ServerName, string UserId, string Pass)
        {
            var lstDatabases = new List<KeyValue>();
            try
            {
                    // The schema query blocks, so it runs on the thread pool to keep the calling
                    // thread free.
                    var dt = await Task.Run(() => getAllDatabases(ServerName, UserId, Pass));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each row's database_name column fills both Key and Value; on an
                        // exception, whatever rows were already added are returned.
                        lstDatabases.Add(new KeyValue() { Key = dt.Rows[i]["database_name"].ToString(), Value = dt.Rows[i]["database_name"].ToString() });
                    }
                return lstDatabases;
            }
            catch (Exception ex)
            {
                return lstDatabases;
            }
        }
        /// <summary>
        /// Gets all databases core function. Better to call "GetAllDatabases"
        /// </summary>
        /// <param name="ServerName">Name of the server.</param>
        /// <param name="UserId">The user identifier.</param>
        /// <param name="Pass">The pass.</param>
        /// <returns></returns>
        static DataTable getAllDatabases(string ServerName, string UserId, string Pass)
        {
            try
            {
                SqlConnectionStringBuilder sqlCon = new SqlConnectionStringBuilder();
                sqlCon.DataSource = ServerName;
                // An empty UserId switches to integrated Windows authentication; the password is
                // set only when both user and password are non-empty.
                if (UserId != "")
                {

                    sqlCon.UserID = UserId;
                    if (Pass != "")
                        sqlCon.Password = Pass;

                }
                else
                {
                    sqlCon.IntegratedSecurity = true;
                }

                SqlConnection conn = new SqlConnection(sqlCon.ConnectionString);
                conn.Open();
                // GetSchema("Databases") returns one row per database, with the database_name
                // column that GetAllDatabases reads.
                var dt = conn.GetSchema("Databases");
                conn.Close();
                return dt;
            }
            catch (Exception ex)
            {
                // Connection or query errors yield an empty table, so callers see the same result
                // for a failure and for a server with no databases.
                return new DataTable();
            }
        }
        /// <summary>
        /// SQl Servers path(SQL Server)
        /// </summary>
        /// <returns></returns>
        public static async Task<List<KeyValue>> GetAsllServers()
        {
            var serverNames = await RunSqlCmd("-L");
            // Value is preferred over Key, though RunSqlCmd fills both with the same cleaned name;
            // duplicates are removed ignoring case, so "HOST1" and "host1" collapse to the first
            // one seen.
            var names = serverNames
                .Select(x => NormalizeServerName(x.Value ?? x.Key))
                .Where(IsValidSqlServerName)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();

            if (names.Count == 0)
            {
                // Reached when sqlcmd is missing, fails, or lists nothing that passes the filter.
                names = await DiscoverSqlServersFallback();
            }

            if (names.Count == 0)
            {
                // Last resort, so the returned list is not empty.
                names.Add(Environment.MachineName);
            }

            return names.Select(s => new KeyValue() { Key = s, Value = s }).ToList();
        }

        static string NormalizeServerName(string? raw)
        {
            if (string.IsNullOrWhiteSpace(raw))
            {
                return string.Empty;
            }

            // Trims whitespace, strips leading dots, then trims again; for example "  ..HOST1 "
            // becomes "HOST1".
            return raw.Trim().TrimStart('.').Trim();
        }

        static bool IsValidSqlServerName(string? name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return false;
            }

            var n = name.Trim();

            // Removes noise from wrappers/logs.
            if (n.Equals("Servers:", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            // Valid host names do not include credentials/connection tokens.
            if (n.Contains(';') || n.Contains('=') || n.Contains('?'))
            {
                return false;
            }

            if (n.IndexOf("UID:", StringComparison.OrdinalIgnoreCase) >= 0 ||
                n.IndexOf("PWD:", StringComparison.OrdinalIgnoreCase) >= 0 ||
                n.IndexOf("Trusted_Connection", StringComparison.OrdinalIgnoreCase) >= 0 ||
                n.IndexOf("Password", StringComparison.OrdinalIgnoreCase) >= 0 ||
                n.IndexOf("Login ID", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return false;
            }

            // Names must fit in 128 characters and contain no space; for example
            // "HOST1\SQLEXPRESS" passes, while "Server=HOST1;" already failed on ';'.
            return n.Length <= 128 && !n.Contains(' ');
        }

        static async Task<List<string>> DiscoverSqlServersFallback()
        {
            return await Task.Run(() =>
            {
                var found = new List<string>();
                var machineName = Environment.MachineName;

                // The machine name is added first and stands for the default instance on the local
                // host.
                found.Add(machineName);

                // Fixed named-instance guesses are added without checking whether they exist.
                var defaultInstanceNames = new[] { "\\SOKANEXPRESS", "\\PARSIANSQL", "\\SQLEXPRESS" };
                foreach (var suffix in defaultInstanceNames)
                {
                    var candidate = machineName + suffix;
                    if (!found.Contains(candidate, StringComparer.OrdinalIgnoreCase))
                    {
                        found.Add(candidate);
                    }
                }

                try
                {
                    // Each value name under this registry key is the name of an instance installed
                    // on the local machine.
                    using var sqlKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL");
                    if (sqlKey != null)
                    {
                        foreach (var valueName in sqlKey.GetValueNames())
                        {
                            if (string.IsNullOrWhiteSpace(valueName))
                                continue;

                            // MSSQLSERVER is the default instance, addressed by the machine name
                            // alone; any other name becomes machine\instance.
                            var candidate = valueName.Equals("MSSQLSERVER", StringComparison.OrdinalIgnoreCase)
                                ? machineName
                                : machineName + "\\" + valueName;

                            // The case-insensitive Contains keeps out duplicates of the guesses
                            // added above.
                            if (IsValidSqlServerName(candidate) && !found.Contains(candidate, StringComparer.OrdinalIgnoreCase))
                            {
                                found.Add(candidate);
                            }
                        }
                    }
                }
                catch
                {
                    // Registry probing is best-effort only.
                }

                return found;
            });
        }
        /// <summary>
        /// Runs the SQL command(SQL Server)
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        /// <returns></returns>
        public static async Task<List<KeyValue>> RunSqlCmd(string arguments)
        {
            List<KeyValue> keyValues = new List<KeyValue>();
            var result = await Task.Run(() =>
            {
                List<KeyValue> SqlServers = new List<KeyValue>();
                try
                {

                    string arg = arguments;
                    string file = "sqlcmd";

                    var testProc = new System.Diagnostics.ProcessStartInfo
                    {
                        FileName = file,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        Arguments = arg
                    };
                    var proc = new System.Diagnostics.Process { StartInfo = testProc };

                    proc.Start();
                    // Standard output is read to the end before the exit code is checked; the
                    // error text is read but not used.
                    string output = proc.StandardOutput.ReadToEnd();
                    string error = proc.StandardError.ReadToEnd();
                    proc.WaitForExit();

                    if (proc.ExitCode == 0)
                    {

                        // Output is split on the platform newline with empty entries removed, and
                        // the "Servers:" header that sqlcmd -L prints is dropped.
                        string[] result = output.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                        List<string> lst = new List<string>();
                        lst.AddRange(result.Where(line => !string.IsNullOrWhiteSpace(line) && line.Trim() != "Servers:"));

                        foreach (var item in lst)
                        {
                            var normalized = NormalizeServerName(item);
                            // Filter out decorative or malformed tokens and obvious credential fragments.
                            if (!IsValidSqlServerName(normalized))
                                continue;

                            SqlServers.Add(new KeyValue() { Key = normalized, Value = normalized });
                        }

                    }
                }

                catch (Exception ex)
                {
                }
                // A non-zero exit code or any exception, such as sqlcmd not being on the PATH,
                // leaves this list empty.
                return SqlServers;
            });
            keyValues.AddRange(result);
            return keyValues;
        }
        public static string BrowseMediaFile(string title, short mediaType)
        {
            OpenFileDialog file = new OpenFileDialog();
            file.Title = "انتخاب فایل " + title;

            // mediaType selects the extension filter: 1 is jpg/png, 2 mp4/avi, 3 gif, 4 avi, 5
            // d3d, 6 mp3, and anything else shows all files.
            switch (mediaType)
            {
                case 1: file.Filter = "تصویر|*.jpg;*.png"; break;
                case 2: file.Filter = "ویدیو|*.mp4;*.avi"; break;
                case 6: file.Filter = "صوتی|*.mp3"; break;
                case 3: file.Filter = "تصویر متحرک|*.gif"; break;
                case 4: file.Filter = "انیمیشن|*.avi"; break;
                case 5: file.Filter = "سه بعدی|*.d3d"; break;
                default: file.Filter = "All Files|*.*"; break;
            }


            file.FileName = "";
            file.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // Returns the chosen path on OK, and an empty string when the dialog is cancelled or
            // closed.
            if (file.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return file.FileName;
            }
            return string.Empty;

        }

        public static void MyMessageBox(string Message)
        {
            // This overload supplies a fixed title; the using declaration disposes the dialog once
            // ShowDialog returns.
            using var frm = new FrmDialog("توجه", Message, 1);
            frm.ShowDialog();

        }
        public static void MyMessageBox(string Title, string Message)
        {
            using var frm = new FrmDialog(Title,Message, 1);
            frm.ShowDialog();

        }
        public static DialogResult MyMessageBox(string Title, string Message,int buttons)
        {
            using var frm = new FrmDialog(Title, Message, buttons);
            frm.ShowDialog();
            // DialogResult is read before the using declaration disposes the form at the end of
            // the method; buttons is passed to FrmDialog unchanged.
            return frm.DialogResult;

        }





    }
}
