using System;
using System.IO;

namespace CyviTec.Tools
{
    /// <summary>Appends errors to a daily file under the local application-data folder of the app.</summary>
    public static class LogUtils
    {
        private static readonly object Sync = new object();

        public static void WriteException(string msg, string where, string app = "CyviTec")
        {
            try
            {
                var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), app, "Logs");
                Directory.CreateDirectory(dir);
                lock (Sync)
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                        $"{DateTime.Now:HH:mm:ss} [{where}] {msg}{Environment.NewLine}");
            }
            catch (Exception)
            {
                // Logging must never break the caller.
            }
        }

        public static string StringException(Exception ex) => ex?.ToString() ?? string.Empty;
    }
}
