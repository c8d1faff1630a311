/*
 * Installs or updates one of several desktop programs, chosen by a product key and an operation
 * ("Install" or "Upgrade") taken from the command line or from two combo boxes. InstallOperation
 * reads a list of file URLs from a server URL kept in settings, queues them on the shared
 * downloader and starts it. The downloader's events drive the status label and progress bar, and
 * its Completed event runs the install. An install extracts a zip and mirrors its folders; an
 * upgrade copies each downloaded file over the file of the same name. ReplaceAll checks file
 * locks, keeps backups and rolls back on any failure, and after success the product is launched
 * and the form closes. Args, SavePath and downloader are shared by all of these, so the download
 * list must be filled before Completed fires.
 */
using Updater.AccessWeb;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Updater
{
    public partial class FrmUpdater : Form
    {

        /// <summary>
        /// Command-line arguments as a list that can grow. Index 0 is the product key, index 1 the
        /// operation, and an optional index 2 is passed on to DalleVan.exe after an install. When
        /// the form starts with no arguments, InstallOperation appends the two combo-box selections
        /// here, so the completion handler reads them the same way.
        /// </summary>
        List<String> Args;
        private bool loadComplete;
        /// <summary>
        /// Set in the constructor to the user's temp folder. Path.GetTempPath returns a path ending
        /// in a separator, which is why names such as "EMenoZip.zip" are joined to it by plain
        /// string concatenation.
        /// </summary>
        private string SavePath = "";
        /// <summary>
        /// One downloader shared by several members. InstallOperation fills its file list and
        /// starts it, the handlers below react to its events, UpgradePairs reads the downloaded
        /// item names, and the cancel cleanup deletes from it.
        /// </summary>
        private FileDownloader downloader = new FileDownloader();

        public FrmUpdater(string[] args)
        {
            InitializeComponent();
            Args = args.ToList();
            // Every handler is subscribed in the constructor, before anything can start a
            // download. The Completed handler is the one that does the actual install or upgrade.
            downloader.StateChanged += downloader_StateChanged;
            downloader.CalculatingFileSize += downloader_CalculationFileSize;
            downloader.ProgressChanged += downloader_ProgressChanged;
            downloader.FileDownloadAttempting += downloader_FileDownloadAttempting;
            downloader.FileDownloadStarted += downloader_FileDownloadStarted;
            downloader.Completed += downloader_Completed;
            downloader.CancelRequested += downloader_CancelRequested;
            downloader.DeletingFilesAfterCancel += downloader_DeletingFilesAfterCancel;
            downloader.Canceled += downloader_Canceled;

            SavePath = Path.GetTempPath();

            // With an argument, branding follows the product key. With none, null falls to the
            // default title and icon, and FrmMain_Load rebrands later from the combo box.
            ApplyBranding(Args.Count > 0 ? Args[0] : null);
        }

        // موقع اجرای خودکار از برنامه اصلی، عنوان و آیکون پنجره با نرم‌افزار تغییر می‌کند
        private void ApplyBranding(string softwareKey)
        {
            string title;
            string logoFile;
            string iconFile;
            // Keys not listed here, including null, get the default title and icon. EvroNex and
            // BrateRioAccConnector share one branch, and only ValriBex names a logo image.
            switch (softwareKey)
            {
                case "ValriBex":
                    title = "بروزرسان زیر بازار";
                    logoFile = "valribex_logo.png";
                    iconFile = "valribex.ico";
                    break;
                case "DalleVanAgentPanel":
                    title = "بروزرسان پنل نمایندگان";
                    logoFile = null;
                    iconFile = "luncher.ico";
                    break;
                case "EMeno":
                    title = "بروزرسان منوی آنلاین";
                    logoFile = null;
                    iconFile = "luncher.ico";
                    break;
                case "EvroNex":
                case "BrateRioAccConnector":
                    title = "بروزرسان اتصال دهنده gardevan CRM";
                    logoFile = null;
                    iconFile = "luncher.ico";
                    break;
                default:
                    title = "بروزرسان gardevan اندروید";
                    logoFile = null;
                    iconFile = "luncher.ico";
                    break;
            }

            this.Text = title;
            // A missing icon file leaves the designer's icon in place. Any exception is swallowed,
            // so branding cannot stop the updater from opening.
            try
            {
                string iconPath = Path.Combine(AppContext.BaseDirectory, iconFile);
                if (File.Exists(iconPath)) this.Icon = new Icon(iconPath);
            }
            catch { }
            try
            {
                // logoFile is non-null only for ValriBex; for every other key the picture box
                // keeps its designer image.
                if (logoFile != null)
                {
                    string logoPath = Path.Combine(AppContext.BaseDirectory, logoFile);
                    if (File.Exists(logoPath)) pictureBox1.Image = Image.FromFile(logoPath);
                }
            }
            catch { }
        }


        /// <summary>
        /// Copies the downloader's current-file percentage into the bar. If the bar rejects the
        /// value, the exception is swallowed and the previous value stays.
        /// </summary>
        private void downloader_ProgressChanged(object sender, EventArgs e)
        {
            try
            {
                pBarFileProgress.Value = Convert.ToInt32(downloader.CurrentFilePercentage());
            }
            catch { }
        }

        /// <summary>
        /// This handler and the next two only change the label text, for the size-calculation,
        /// saving and download-start phases of the downloader.
        /// </summary>
        private void downloader_CalculationFileSize(object sender, int fileNr)
        {
            try
            {
                lbl_downloadstatus.Text = "در حال محاسبه سایز فایل ها";
            }
            catch { }
        }

        private void downloader_FileDownloadAttempting(object sender, EventArgs e)
        {
            try
            {
                lbl_downloadstatus.Text = "در حال ذخیره کرده فایل ها";
            }
            catch { }
        }

        private void downloader_FileDownloadStarted(object sender, EventArgs e)
        {
            lbl_downloadstatus.Text = "در حال دانلود";
        }

        // پوشه نصب هر نرم‌افزار که آپدیتر از طرف آن اجرا می‌شود مستقیم تعیین می‌شود،
        // نه حدس از روی پوشه کاری آپدیتر
        private static string GetInstallDir(string softwareKey)
        {
            // Worked cases: "EMeno" becomes the common application data folder plus
            // DalleVan\EMeno, and "ValriBex" uses the per-user local application data folder.
            // "DalleVan" is a fixed Program Files (x86) path. Any other key, such as
            // BrateRioAccConnector, falls back to the folder the updater itself runs from.
            switch (softwareKey)
            {
                case "DalleVan":
                    return @"C:\Program Files (x86)\Solrirex\DalleVan";
                case "DalleVanAgentPanel":
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DalleVan", "DalleVanAgentPanel");
                case "EMeno":
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DalleVan", "EMeno");
                case "EvroNex":
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BrateRio", "EvroNex");
                case "ValriBex":
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ValriBex", "AppRunner");
                default:
                    return Application.StartupPath;
            }
        }

        /// <summary>
        /// Dispatches on Args[0] and then Args[1]. Install branches extract a downloaded zip in the
        /// temp folder and mirror its tree into the install folder. Upgrade branches copy the
        /// separately downloaded files over their targets. On success each branch launches the
        /// product and closes the form. A false from ReplaceAll returns early, so the form stays
        /// open showing the failure status that ReplaceAll set.
        /// </summary>
        private void downloader_Completed(object sender, EventArgs e)
        {
            lbl_downloadstatus.Text = "در حال استخراج و جایگزین کردن فایل ها";
            try
            {
                if (Args[0] == "DalleVan")
                {
                    string installDir = GetInstallDir("DalleVan");
                    // Creating the folder first lets a first-time install copy into it, and gives
                    // ProcessesFrom a real path to scan.
                    if (!Directory.Exists(installDir))
                        Directory.CreateDirectory(installDir);

                    if (Args[1] == "Install")
                    {
                        // The package must hold a top-level DalleVanZip folder with DalleVan,
                        // ProgramData and NotReplace subfolders, because those exact paths are
                        // read below.
                        string zipPath = SavePath + "DalleVanZip.zip";

                        // A folder left from an earlier run is removed first.
                        // ZipFile.ExtractToDirectory without an overwrite flag throws an
                        // IOException when a file it would write already exists.
                        if (Directory.Exists(SavePath + "DalleVanZip"))
                        {
                            Directory.Delete(SavePath + "DalleVanZip", true);
                        }

                        ZipFile.ExtractToDirectory(zipPath, SavePath);

                        // Shared data folder under the common application data folder; the
                        // package's ProgramData tree is mirrored into it.
                        string dataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\DalleVan\\";

                        // Both trees go into one list, so a single ReplaceAll checks locks and
                        // rolls back program and data files together. installDir limits which
                        // running programs may be offered for closing.
                        var pairs = DirectoryPairs(SavePath + "DalleVanZip\\DalleVan\\", installDir);
                        pairs.AddRange(DirectoryPairs(SavePath + "DalleVanZip\\ProgramData\\", dataPath));

                        if (!ReplaceAll(pairs, installDir)) return;

                        // NotReplace files are seeded, not replaced. Only MDalleVan.db is handled,
                        // and only when no copy exists yet in the data folder, so an existing
                        // database is never overwritten by an install.
                        foreach (string db in Directory.GetFiles(SavePath + "DalleVanZip\\NotReplace\\"))
                        {
                            if (Path.GetFileName(db) == "MDalleVan.db" && !File.Exists(dataPath + "MDalleVan.db"))
                            {
                                File.Copy(db, dataPath + "MDalleVan.db");
                            }
                        }

                        lbl_downloadstatus.Text = "جایگزینی کامل شد";
                        Process p = new Process();
                        p.StartInfo.FileName = Path.Combine(installDir, "DalleVan.exe");
                        p.StartInfo.WorkingDirectory = installDir;
                        // When exactly three arguments were given, the third becomes the launched
                        // program's command line.
                        if (Args.Count == 3)
                        {
                            p.StartInfo.Arguments = Args[2];
                        }
                        p.Start();
                        Close();
                    }
                    else if (Args[1] == "Upgrade")
                    {
                        // Upgrade skips extraction: each downloaded file is copied to the same
                        // name directly under installDir.
                        if (!ReplaceAll(UpgradePairs(installDir), installDir)) return;

                        Process p = new Process();
                        p.StartInfo.FileName = Path.Combine(installDir, "DalleVan.exe");
                        p.StartInfo.WorkingDirectory = installDir;
                        p.Start();
                        Close();
                    }
                }

                else if (Args[0] == "DalleVanAgentPanel")
                {
                    string installDir = GetInstallDir("DalleVanAgentPanel");
                    if (!Directory.Exists(installDir))
                        Directory.CreateDirectory(installDir);

                    if (Args[1] == "Install")
                    {
                        string zipPath = SavePath + "DalleVanAgentPanelZip.zip";

                        if (Directory.Exists(SavePath + "DalleVanAgentPanelZip"))
                        {
                            Directory.Delete(SavePath + "DalleVanAgentPanelZip", true);
                        }

                        ZipFile.ExtractToDirectory(zipPath, SavePath);

                        // The whole extracted tree maps onto installDir: for example
                        // ...\DalleVanAgentPanelZip\lib\x.dll becomes installDir\lib\x.dll.
                        if (!ReplaceAll(DirectoryPairs(SavePath + "DalleVanAgentPanelZip\\", installDir), installDir)) return;

                        // The desktop shortcut is recreated only after the files are in place;
                        // InstallOperation deleted the old one before downloading.
                        CreateShortcut(installDir + "\\DalleVanAgentPanel.exe", "DalleVanAgentPanel", "میانبر پنل نمایندگان gardevan اندروید");

                        lbl_downloadstatus.Text = "جایگزینی کامل شد";
                        Process p = new Process();
                        p.StartInfo.FileName = Path.Combine(installDir, "DalleVanAgentPanel.exe");
                        p.StartInfo.WorkingDirectory = installDir;
                        p.Start();
                        Close();
                    }
                    else if (Args[1] == "Upgrade")
                    {
                        if (!ReplaceAll(UpgradePairs(installDir), installDir)) return;

                        Process p = new Process();
                        p.StartInfo.FileName = Path.Combine(installDir, "DalleVanAgentPanel.exe");
                        p.StartInfo.WorkingDirectory = installDir;
                        p.Start();
                        Close();
                    }
                }

                else if (Args[0] == "EMeno")
                {
                    string installDir = GetInstallDir("EMeno");
                    if (!Directory.Exists(installDir))
                        Directory.CreateDirectory(installDir);

                    if (Args[1] == "Install")
                    {
                        string zipPath = SavePath + "EMenoZip.zip";

                        if (Directory.Exists(SavePath + "EMenoZip"))
                        {
                            Directory.Delete(SavePath + "EMenoZip", true);
                        }

                        ZipFile.ExtractToDirectory(zipPath, SavePath);

                        // Same layout as the agent panel: the whole extracted EMenoZip tree
                        // mirrors onto installDir, with no data folder and no shortcut.
                        if (!ReplaceAll(DirectoryPairs(SavePath + "EMenoZip\\", installDir), installDir)) return;

                        lbl_downloadstatus.Text = "جایگزینی کامل شد";
                        Process p = new Process();
                        p.StartInfo.FileName = Path.Combine(installDir, "EMeno.exe");
                        p.StartInfo.WorkingDirectory = installDir;
                        p.Start();
                        Close();
                    }
                    else if (Args[1] == "Upgrade")
                    {
                        if (!ReplaceAll(UpgradePairs(installDir), installDir)) return;

                        Process p = new Process();
                        p.StartInfo.FileName = Path.Combine(installDir, "EMeno.exe");
                        p.StartInfo.WorkingDirectory = installDir;
                        p.Start();
                        Close();
                    }
                }

                // 009 hands over with this key; InstallOperation reads BrateRio's list (BrateRio/Update/files): the
                // files go into the folder BrateRio runs from (the updater's own, where 009 put it), then BrateRio starts again
                else if (Args[0] == "BrateRioAccConnector" && Args[1] == "Upgrade")
                {
                    // This key reaches GetInstallDir's default branch, so the target is the
                    // updater's own startup folder, and no folder is created first.
                    string installDir = GetInstallDir(Args[0]);
                    if (!ReplaceAll(UpgradePairs(installDir), installDir)) return;

                    Process p = new Process();
                    p.StartInfo.FileName = Path.Combine(installDir, "BrateRio.exe");
                    p.StartInfo.WorkingDirectory = installDir;
                    p.Start();
                    Close();
                }

                else if (Args[0] == "EvroNex")
                {
                    string installDir = GetInstallDir("EvroNex");
                    if (!Directory.Exists(installDir))
                        Directory.CreateDirectory(installDir);

                    if (Args[1] == "Install")
                    {
                        // Unlike the other Install branches, both the zip and its top-level folder
                        // here are named EvroNex, with no Zip suffix.
                        string zipPath = SavePath + "EvroNex.zip";

                        if (Directory.Exists(SavePath + "EvroNex"))
                        {
                            Directory.Delete(SavePath + "EvroNex", true);
                        }

                        ZipFile.ExtractToDirectory(zipPath, SavePath);

                        if (!ReplaceAll(DirectoryPairs(SavePath + "EvroNex\\", installDir), installDir)) return;

                        CreateShortcut(installDir + "\\EvroNex.exe", "EvroNex", "میانبر gardevan سی آر ام");

                        lbl_downloadstatus.Text = "جایگزینی کامل شد";
                        Process p = new Process();
                        p.StartInfo.FileName = Path.Combine(installDir, "EvroNex.exe");
                        p.StartInfo.WorkingDirectory = installDir;
                        p.Start();
                        Close();
                    }
                    else if (Args[1] == "Upgrade")
                    {
                        if (!ReplaceAll(UpgradePairs(installDir), installDir)) return;

                        lbl_downloadstatus.Text = "جایگزینی کامل شد";
                        Process p = new Process();
                        p.StartInfo.FileName = Path.Combine(installDir, "EvroNex.exe");
                        p.StartInfo.WorkingDirectory = installDir;
                        p.Start();
                        Close();
                    }
                }

                else if (Args[0] == "ValriBex")
                {
                    string installDir = GetInstallDir("ValriBex");
                    if (!Directory.Exists(installDir))
                        Directory.CreateDirectory(installDir);

                    if (Args[1] == "Install")
                    {
                        string zipPath = SavePath + "ValriBex.zip";

                        if (Directory.Exists(SavePath + "ValriBex"))
                        {
                            Directory.Delete(SavePath + "ValriBex", true);
                        }

                        ZipFile.ExtractToDirectory(zipPath, SavePath);

                        string dataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\ValriBex\\";

                        var pairs = DirectoryPairs(SavePath + "ValriBex\\ValriBex\\", installDir);
                        // The ProgramData subtree is optional in this package. Without it only
                        // program files are replaced and dataPath is not touched.
                        if (Directory.Exists(SavePath + "ValriBex\\ProgramData\\"))
                        {
                            pairs.AddRange(DirectoryPairs(SavePath + "ValriBex\\ProgramData\\", dataPath));
                        }

                        if (!ReplaceAll(pairs, installDir)) return;

                        lbl_downloadstatus.Text = "جایگزینی کامل شد";
                        Process p = new Process();
                        p.StartInfo.FileName = Path.Combine(installDir, "ValriBex.exe");
                        p.StartInfo.WorkingDirectory = installDir;
                        p.Start();
                        Close();
                    }
                    else if (Args[1] == "Upgrade")
                    {
                        if (!ReplaceAll(UpgradePairs(installDir), installDir)) return;

                        Process p = new Process();
                        p.StartInfo.FileName = Path.Combine(installDir, "ValriBex.exe");
                        p.StartInfo.WorkingDirectory = installDir;
                        p.Start();
                        Close();
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions raised outside ReplaceAll's own handling end here as a status
                // message, and the form stays open. These include a missing zip, a failed
                // extraction, DirectoryPairs' DirectoryNotFoundException and a failed process
                // start. Files already replaced by a successful ReplaceAll stay replaced.
                lbl_downloadstatus.Text = "خطا در نصب/بروزرسانی: " + ex.Message;
            }
        }

        private void downloader_CancelRequested(object sender, EventArgs e)
        {
            lbl_downloadstatus.Text = "در حال انصراف از  دانلود";
        }

        private void downloader_DeletingFilesAfterCancel(object sender, EventArgs e)
        {
            lbl_downloadstatus.Text = "در حال حذف فایل های دانلود شده";
            // Only the first entry of the downloader's file list is removed here, located by
            // joining SavePath, a separator and that entry's string form.
            if (File.Exists(SavePath + "\\" + downloader.Files[0].ToString()))
                File.Delete(SavePath + "\\" + downloader.Files[0].ToString());
        }

        private void downloader_Canceled(object sender, EventArgs e)
        {
            lbl_downloadstatus.Text = "دانلود متوقف شد";
            // Resetting the bar lets a later attempt start visibly from zero.
            pBarFileProgress.Value = 0;
        }

        private void downloader_StateChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Lock-polling budget for WaitForUnlock: one immediate check plus up to five retries one
        /// second apart. A locked file therefore gets about five seconds to free up before the user
        /// is asked or told.
        /// </summary>
        private const int LockRetryCount = 5;
        private const int LockRetryDelayMs = 1000;

        // pair های بروزرسانی: نام فایل هر آیتم دانلودشده = نام مقصد آن
        private List<(string Source, string Target)> UpgradePairs(string installDir)
        {
            // Example: with SavePath "...\Temp\" and an item named "EMeno.exe", the pair is
            // (...\Temp\EMeno.exe, installDir\EMeno.exe).
            return downloader.Files
                .Select(item => ((string Source, string Target))(SavePath + item.Name, Path.Combine(installDir, item.Name)))
                .ToList();
        }

        // جفت‌های فایل از یک درخت منبع به مسیر مقصد خودش
        private static List<(string Source, string Target)> DirectoryPairs(string sourceDir, string targetDir)
        {
            var dir = new DirectoryInfo(sourceDir);
            // Throwing here, before ReplaceAll runs, means a package missing an expected folder
            // changes nothing on disk. The message reaches the label through
            // downloader_Completed's catch.
            if (!dir.Exists) throw new DirectoryNotFoundException("فولدر مبدا پیدا نشد،مجددا تلاش کنید\n" + sourceDir);
            // Each file found recursively keeps its path relative to sourceDir. For
            // "C:\T\EMenoZip\" the trimmed root "C:\T\EMenoZip" is 13 characters, so
            // "C:\T\EMenoZip\bin\a.dll" is cut from index 14 to "bin\a.dll". TrimEnd makes this
            // work with or without a trailing separator.
            return dir.GetFiles("*", SearchOption.AllDirectories)
                .Select(f => ((string Source, string Target))(f.FullName, Path.Combine(targetDir, f.FullName.Substring(dir.FullName.TrimEnd(Path.DirectorySeparatorChar).Length + 1))))
                .ToList();
        }

        // ابتدا همه قفل‌ها بررسی و اگر لازم بود برنامه‌های مزاحم با تأیید کاربر بسته می‌شوند،
        // بعد از آن جایگزینی شروع می‌شود و برای خطای I/O احتمالی روی هر فایل، نسخه قبل از
        // جایگزینی در یک پوشه بکاپ موقت نگه داشته می‌شود تا در صورت بروز خطا همه
        // فایل‌های دست‌خورده برگردانده شوند. سپس بکاپ حذف می‌شود. آپدیتر خودش (فایل‌های
        // In-use است و در ابتدای کار بسته نمی‌شود) آخر، best-effort کپی می‌شود.
        private const string UpdaterToolPrefix = "Updater.";

        /// <summary>
        /// Lazily built set of the full paths of every module loaded into the running updater, such
        /// as its executable and DLLs, compared case-insensitively. A failure on one module, or on
        /// the whole enumeration, only leaves the set smaller.
        /// </summary>
        private static readonly Lazy<HashSet<string>> OwnModules = new(() =>
        {
            var set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            try
            {
                foreach (ProcessModule m in Process.GetCurrentProcess().Modules)
                {
                    try { set.Add(Path.GetFullPath(m.FileName)); } catch { }
                }
            }
            catch { }
            return set;
        });

        /// <summary>
        /// A target counts as the updater's own file if its name starts with "Updater." (as
        /// "Updater.exe" or "Updater.exe.config" do), or if its full path is one of this process's
        /// loaded modules.
        /// </summary>
        private static bool IsUpdaterTool(string path)
        {
            if (Path.GetFileName(path).StartsWith(UpdaterToolPrefix, StringComparison.OrdinalIgnoreCase))
                return true;
            try { return OwnModules.Value.Contains(Path.GetFullPath(path)); }
            catch { return false; }
        }

        /// <summary>
        /// Tool files are copied last, one by one. A missing source is skipped, and a failed copy
        /// is ignored without undoing the main update.
        /// </summary>
        private static void CopyToolsBestEffort(List<(string Source, string Target)> tools)
        {
            foreach (var (src, target) in tools)
            {
                try
                {
                    if (!File.Exists(src)) continue;
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(src, target, true);
                }
                catch { /* قفل خودِ آپدیتر؛ اصل بروزرسانی موفق بوده */ }
            }
        }

        // برگشت هر فایل دست‌خورده به نسخه قبل
        private static List<string> Rollback(List<(string Target, string Backup)> done)
        {
            // Undoes entries newest first. A null backup marks a file that did not exist before,
            // so it is deleted; otherwise the saved copy is written back. Every target that cannot
            // be restored is returned, so an empty list means a full restore.
            var failures = new List<string>();
            for (int i = done.Count - 1; i >= 0; i--)
            {
                var (target, backup) = done[i];
                try
                {
                    if (backup != null) File.Copy(backup, target, true);
                    else if (File.Exists(target)) File.Delete(target);
                }
                catch { failures.Add(target); }
            }
            return failures;
        }

        // true یعنی تغییر قطعی انجام شده
        private bool ReplaceAll(List<(string Source, string Target)> pairs, string installDir)
        {
            // خود آپدیتر (در حال اجرا) قفل فعالیت واقعی دارد و هرگز برای جایگزینی بسته نمی‌شود
            var toolPairs = pairs.Where(p => IsUpdaterTool(p.Target)).ToList();
            // Only the non-updater pairs go through lock checks, backup and rollback. The
            // updater's own files wait in toolPairs for the best-effort copy after success.
            pairs = pairs.Where(p => !IsUpdaterTool(p.Target)).ToList();

            lbl_downloadstatus.Text = "در حال بررسی فایل‌های در حال استفاده";
            // Locks are checked for all targets before any file is written, so a refusal or a lock
            // still held leaves the installation untouched.
            if (!EnsureUnlocked(pairs.Select(p => p.Target).ToList(), installDir)) return false;

            // Backups for one run go under UpdaterBackup in the temp folder, in a subfolder named
            // by local time in yyyyMMdd-HHmmss form.
            string backupDir = Path.Combine(SavePath, "UpdaterBackup", DateTime.Now.ToString("yyyyMMdd-HHmmss"));
            var done = new List<(string Target, string Backup)>();

            lbl_downloadstatus.Text = "در حال جایگزین کردن فایل ها";
            try
            {
                for (int i = 0; i < pairs.Count; i++)
                {
                    var (source, target) = pairs[i];
                    // A missing downloaded source aborts through the catch below, which also rolls
                    // back anything this loop has already replaced.
                    if (!File.Exists(source))
                        throw new FileNotFoundException("فایل دانلودشده پیدا نشد: " + Path.GetFileName(source));
                    string saved = null;
                    if (File.Exists(target))
                    {
                        // The loop index prefix keeps backups apart when different subfolders hold
                        // files of the same name: pair 3 targeting "a.dll" is saved as "3_a.dll".
                        saved = Path.Combine(backupDir, i + "_" + Path.GetFileName(target));
                        Directory.CreateDirectory(backupDir);
                        File.Copy(target, saved, true);
                    }
                    else
                    {
                        // A new file may belong in a subfolder that does not exist yet in the
                        // install tree.
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                    }
                    // The target is recorded before it is overwritten, so if this copy fails part
                    // way, Rollback still restores or deletes it.
                    done.Add((target, saved));
                    File.Copy(source, target, true);
                }
            }
            catch (Exception ex)
            {
                // Rollback covers only the entries in done; the failing pair is already among them
                // if its own copy was reached.
                var revertFailures = Rollback(done);
                string msg = "جایگزینی فایل‌ها انجام نشد و نسخه‌ی قبلی برنامه بدون تغییر ماند.\n" + ex.Message;
                // When rollback itself fails, the message instead lists every file it could not
                // restore.
                if (revertFailures.Count > 0)
                    msg = "جایگزینی فایل‌ها انجام نشد و بازگردانی این فایل‌ها هم ناموفق بود؛ لطفاً «نصب» کامل را اجرا کنید:\n" + string.Join("\n", revertFailures) + "\n\n" + ex.Message;

                lbl_downloadstatus.Text = "بروزرسانی انجام نشد";
                // RightAlign and RtlReading lay out the right-to-left message text.
                MessageBox.Show(msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return false;
            }

            // جایگزینی کامل شد؛ بکاپ فایل‌های قبلی دیگر لازم نیست
            TryDeleteDirectory(backupDir);

            // آپدیتر در اجرای بعدی واقعاً همین نسخه را اجرا کند
            CopyToolsBestEffort(toolPairs);

            // Callers continue to launch the product only on this true.
            return true;
        }

        // فایل‌های در حال استفاده قبل از شروع جایگزینی شناسایی می‌شوند (همه یک‌جا).
        // اگر لازم بود، برنامه‌های مزاحم با تأیید کاربر بسته می‌شوند و بررسی دوباره
        // می‌شود. هیچ فایلی تا رفع همه قفل‌ها تغییر داده نشده است.
        private bool EnsureUnlocked(List<string> targets, string installDir)
        {
            // First pass: if nothing is locked, or locks clear within the retry budget, no prompt
            // appears.
            var locked = WaitForUnlock(targets);
            if (locked.Count == 0) return true;

            // Only processes whose main executable lives under installDir are candidates. If none
            // match, for example because the lock is held from outside that folder, the user is
            // not asked and the failure message shows at once.
            var procs = ProcessesFrom(installDir);
            if (procs.Count > 0)
            {
                // Several instances of one program are listed once, thanks to Distinct.
                string names = string.Join("\n", procs.Select(SafeName).Distinct());
                var ask = MessageBox.Show(
                    "برای بروزرسانی، این برنامه‌ها که از پوشه‌ی نصب باز هستند باید بسته شوند:\n\n" + names + "\n\nاطلاعات ذخیره‌نشده‌ی آن‌ها از بین می‌رود. بسته شوند؟",
                    Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                // Answering No, or files still locked after closing, both fall through to the
                // failure message. locked then holds the result of the latest check.
                if (ask == DialogResult.Yes)
                {
                    CloseProcesses(procs);
                    locked = WaitForUnlock(targets);
                    if (locked.Count == 0) return true;
                }
            }

            lbl_downloadstatus.Text = "بروزرسانی انجام نشد";
            MessageBox.Show(
                "این فایل‌ها در حال استفاده هستند و بروزرسانی انجام نشد (هیچ فایلی تغییر نکرد):\n\n" + string.Join("\n", locked.Select(Path.GetFileName)) +
                "\n\nهمه‌ی برنامه‌های gardevan را ببندید و دوباره بروزرسانی را اجرا کنید.",
                Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            return false;
        }

        private static List<string> WaitForUnlock(List<string> targets)
        {
            var locked = targets.Where(IsLocked).ToList();
            for (int i = 0; i < LockRetryCount && locked.Count > 0; i++)
            {
                // This runs on the UI thread, so DoEvents keeps the form repainting between the
                // blocking one-second sleeps.
                Application.DoEvents();
                Thread.Sleep(LockRetryDelayMs);
                locked = locked.Where(IsLocked).ToList();
            }
            return locked;
        }

        // بررسی دسترس‌پذیری نوشتن فایل: قفل فعالیت ویندوز روی فایل‌های باینری در حال اجرا
        private static bool IsLocked(string path)
        {
            // A target that does not exist yet cannot be locked, so new files always pass.
            if (!File.Exists(path)) return false;
            try
            {
                // Opening read-write with no sharing throws IOException while another process has
                // the file open, and that counts as locked. An UnauthorizedAccessException, such
                // as for a read-only file or missing rights, does not count as a lock. That file
                // goes on to the copy loop, where a failed copy triggers rollback.
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { return false; }
            }
            catch (IOException) { return true; }
            catch (UnauthorizedAccessException) { return false; }
        }

        // processهای تحت پوشه‌ی نصب با MainModule شناسایی می‌شوند؛
        // آپدیتر و ابزارهای خودش از بستن کنار می‌مانند.
        private static List<Process> ProcessesFrom(string installDir)
        {
            // The root ends in exactly one separator, so the prefix test matches only that folder:
            // for "C:\App", "C:\App\x.exe" matches but "C:\AppOld\x.exe" does not.
            string root = Path.GetFullPath(installDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The updater's own process is skipped by id as well as by the IsUpdaterTool check on
            // its module path.
            int self = Process.GetCurrentProcess().Id;
            var result = new List<Process>();
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    if (p.Id == self) continue;
                    // Reading MainModule can throw for processes that exited or cannot be
                    // inspected; the catch simply leaves them out.
                    string mod = p.MainModule?.FileName;
                    if (mod != null && mod.StartsWith(root, StringComparison.OrdinalIgnoreCase) && !IsUpdaterTool(mod))
                        result.Add(p);
                }
                catch { /* process بسته/غیرقابل‌دسترس */ }
            }
            return result;
        }

        /// <summary>
        /// Every process is first asked to close its main window, so they shut down in parallel.
        /// Then each gets up to five seconds; one still running is killed and given five more.
        /// Errors are ignored per process.
        /// </summary>
        private static void CloseProcesses(List<Process> processes)
        {
            foreach (Process p in processes)
            {
                try { if (!p.HasExited) p.CloseMainWindow(); } catch { }
            }
            foreach (Process p in processes)
            {
                try
                {
                    if (!p.WaitForExit(5000)) { p.Kill(); p.WaitForExit(5000); }
                }
                catch { }
            }
        }

        private static string SafeName(Process p)
        {
            // ProcessName throws once a process has exited, so "?" is shown instead.
            try { return p.ProcessName + ".exe"; } catch { return "?"; }
        }

        private static void TryDeleteDirectory(string dir)
        {
            // A backup folder that cannot be removed stays in the temp folder and does not change
            // the result.
            try { if (Directory.Exists(dir)) Directory.Delete(dir, true); } catch { }
        }
        public string[] ToStringArray(string text)
        {
            // Splits on CRLF or LF and drops empty lines: "a\r\n\r\nb\n" gives ["a", "b"]; null or
            // empty input gives an empty array.
            if (!string.IsNullOrEmpty(text))
                return text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            return new string[] { };
        }
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Both combo boxes show Value and return Key, so SelectedValue yields strings such as
            // "EMeno" or "Upgrade", matching the keys used everywhere else.
            comboBox1.DisplayMember = "Value";
            comboBox1.ValueMember = "Key";
            comboBox1.DataSource = new List<KeyValue>
            {
                new KeyValue
                { Key="DalleVan", Value="gardevan اندروید" },
                new KeyValue
                { Key="DalleVanAgentPanel", Value="پنل نمایندگان" },
                new KeyValue
                { Key="EMeno", Value="منوی آنلاین" },
                new KeyValue
                { Key="EvroNex", Value="gardevan سی آر ام" },
                new KeyValue
                { Key="ValriBex", Value="زیر بازار" },
            };

            comboBox2.DisplayMember = "Value";
            comboBox2.ValueMember = "Key";
            comboBox2.DataSource = new List<KeyValue>
            {
                new KeyValue
                { Key="Install", Value="نصب" },
                new KeyValue
                { Key="Upgrade", Value="بروزرسانی" },
            };

            // With arguments the form runs unattended and starts at once. Without them the
            // selection panel is shown and the progress bar hidden until button1 calls
            // InstallOperation.
            if (Args.Count > 0)
            {
                InstallOperation();
            }
            else
            {
                panel1.Visible = true;
                pBarFileProgress.Visible = false;
                comboBox1.SelectedIndexChanged += (s, ev) =>
                {
                    if (comboBox1.SelectedValue != null)
                        ApplyBranding(comboBox1.SelectedValue.ToString());
                };
                // The handler is attached after the data binding has already selected the first
                // item, so branding for that starting item is applied here directly.
                if (comboBox1.SelectedValue != null)
                    ApplyBranding(comboBox1.SelectedValue.ToString());
            }
        }



        /// <summary>
        /// Removes "&lt;name&gt;.lnk" from the current user's desktop if present, ignoring errors.
        /// It runs before an install download, and CreateShortcut restores the shortcut after a
        /// successful replace.
        /// </summary>
        public void DeleteShortCut(string name)
        {
            try
            {
                string shortcutePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                if (System.IO.File.Exists(shortcutePath + "\\" + name + ".lnk"))
                {
                    System.IO.File.Delete(shortcutePath + "\\" + name + ".lnk");
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Builds a desktop .lnk through the Windows Script Host COM object using dynamic calls,
        /// with the working folder set to the executable's folder. Any failure is swallowed, so a
        /// shortcut problem never fails an install.
        /// </summary>
        public void CreateShortcut(string targetExePath, string linkName, string description = "میانبر gardevan سی آر ام")
        {
            try
            {
                // مسیر میانبر روی دسکتاپ
                string shortcutePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + "\\" + linkName + ".lnk";

                // ساخت میانبر با Windows Script Host
                dynamic shell = new IWshRuntimeLibrary.WshShell();
                dynamic shortcut = shell.CreateShortcut(shortcutePath);
                shortcut.Description = description;
                shortcut.TargetPath = targetExePath;
                shortcut.WorkingDirectory = Path.GetDirectoryName(targetExePath);
                shortcut.Save();
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Resolves the file list and starts the downloader; the install itself happens later in
        /// downloader_Completed. Being async void, it returns to its caller at the first await, and
        /// the UI stays responsive during the request.
        /// </summary>
        private async void InstallOperation()
        {
            panel1.Visible = false;
            pBarFileProgress.Visible = true;
            // One random six-digit number per run is appended to the list URL and to every file
            // URL, so the request URLs differ from run to run.
            string random = new Random().Next(111111, 999999).ToString();
            if (Args.Count == 0)
            {
                // Manual mode: the selections become Args[0] and Args[1] exactly as command-line
                // input would.
                Args.Add(comboBox1.SelectedValue.ToString());
                Args.Add(comboBox2.SelectedValue.ToString());
            }
            if (Args.Count > 0)
            {
                List<string> fileUrls = new List<string>();
                // An unreachable server (or no operation given) leaves no file to download: the message below, not a crash
                try
                {
                    if (Args[0] == "DalleVan")
                    {
                        if (Args[1] == "Install")
                        {
                            // Install reads a text file whose first non-empty line is the single
                            // package URL; the old desktop shortcut is removed first.
                            DeleteShortCut("DalleVan");
                            string url = Properties.Settings.Default.DownloadsUrl + "Downloads/Windows/DalleVan/setupfilesurl/DalleVan.txt?" + random;
                            HttpClient httpClient = new HttpClient();
                            string fileUrl = await httpClient.GetStringAsync(url);
                            if (fileUrl != null)
                            {
                                fileUrls.Add(ToStringArray(fileUrl).ToList()[0]);
                            }
                        }
                        else if (Args[1] == "Upgrade")
                        {
                            string url = Properties.Settings.Default.DownloadsUrl + "Downloads/Windows/DalleVan/PAUpgraderFileList.txt?" + random;
                            HttpClient httpClient = new HttpClient();
                            string urlList = await httpClient.GetStringAsync(url);
                            if (urlList != null)
                            {
                                // Upgrade reads a list where each non-empty line is one file URL.
                                // Each file downloads separately and is later mapped by
                                // UpgradePairs.
                                fileUrls = ToStringArray(urlList).ToList();
                            }
                        }
                    }
                    if (Args[0] == "DalleVanAgentPanel")
                    {
                        if (Args[1] == "Install")
                        {
                            DeleteShortCut("DalleVanAgentPanel");
                            string url = Properties.Settings.Default.DownloadsUrl + "Downloads/Windows/DalleVan/setupfilesurl/DalleVanAgentPanel.txt?" + random;
                            HttpClient httpClient = new HttpClient();
                            string fileUrl = await httpClient.GetStringAsync(url);
                            if (fileUrl != null)
                            {
                                fileUrls.Add(ToStringArray(fileUrl).ToList()[0]);
                            }
                        }
                        else if (Args[1] == "Upgrade")
                        {
                            string url = Properties.Settings.Default.DownloadsUrl + "Downloads/Windows/DalleVan/PAAPUpgraderFileList.txt?" + random;
                            HttpClient httpClient = new HttpClient();
                            string urlList = await httpClient.GetStringAsync(url);
                            if (urlList != null)
                            {
                                fileUrls = ToStringArray(urlList).ToList();
                            }
                        }
                    }
                    if (Args[0] == "EMeno")
                    {
                        if (Args[1] == "Install")
                        {
                            DeleteShortCut("EMeno");
                            string url = Properties.Settings.Default.DownloadsUrl + "Downloads/Windows/DalleVan/setupfilesurl/EMeno.txt?" + random;
                            HttpClient httpClient = new HttpClient();
                            string fileUrl = await httpClient.GetStringAsync(url);
                            if (fileUrl != null)
                            {
                                fileUrls.Add(ToStringArray(fileUrl).ToList()[0]);
                            }
                        }
                        else if (Args[1] == "Upgrade")
                        {
                            string url = Properties.Settings.Default.DownloadsUrl + "Downloads/Windows/DalleVan/EMenoUpgraderFileList.txt?" + random;
                            HttpClient httpClient = new HttpClient();
                            string urlList = await httpClient.GetStringAsync(url);
                            if (urlList != null)
                            {
                                fileUrls = ToStringArray(urlList).ToList();
                            }
                        }
                    }
                    // BrateRioAccConnector has only an Upgrade path, and it shares EvroNex's
                    // server folder.
                    if (Args[0] == "EvroNex" || (Args[0] == "BrateRioAccConnector" && Args[1] == "Upgrade"))
                    {
                        if (Args[1] == "Install")
                        {
                            DeleteShortCut("EvroNex");
                            string url = Properties.Settings.Default.DownloadsUrl + "Downloads/Windows/BrateRio/setupfilesurl/EvroNex.txt?" + random;
                            HttpClient httpClient = new HttpClient();
                            string fileUrl = await httpClient.GetStringAsync(url);
                            if (fileUrl != null)
                            {
                                fileUrls.Add(ToStringArray(fileUrl).ToList()[0]);
                            }
                        }
                        else if (Args[1] == "Upgrade")
                        {
                            string url = Properties.Settings.Default.DownloadsUrl + "Downloads/Windows/BrateRio/Update/files/filelist.txt?" + random;
                            HttpClient httpClient = new HttpClient();
                            string urlList = await httpClient.GetStringAsync(url);
                            if (urlList != null)
                            {
                                fileUrls = ToStringArray(urlList).ToList();
                            }
                        }
                    }
                    if (Args[0] == "ValriBex")
                    {
                        if (Args[1] == "Install")
                        {
                            DeleteShortCut("ValriBex");
                            // ValriBex lists come from StoreUrl rather than DownloadsUrl.
                            string url = Properties.Settings.Default.StoreUrl + "Downloads/windows/valribex/files/zip/installurl.txt?" + random;
                            HttpClient httpClient = new HttpClient();
                            string fileUrl = await httpClient.GetStringAsync(url);
                            if (fileUrl != null)
                            {
                                fileUrls.Add(ToStringArray(fileUrl).ToList()[0]);
                            }
                        }
                        else if (Args[1] == "Upgrade")
                        {
                            string url = Properties.Settings.Default.StoreUrl + "downloads/windows/valribex/files/upgradelist.txt?" + random;
                            HttpClient httpClient = new HttpClient();
                            string urlList = await httpClient.GetStringAsync(url);
                            if (urlList != null)
                            {
                                fileUrls = ToStringArray(urlList).ToList();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Clearing the list makes a second start from button1 download only the new
                // selection.
                downloader.LocalDirectory = SavePath;
                downloader.Files.Clear();
                if (fileUrls.Count > 0)
                {
                    foreach (var item in fileUrls)
                    {
                        // Each URL gets the run's random number appended again before it is
                        // queued.
                        downloader.Files.Add(new FileDownloader.FileInfo(item + "?" + random, "", ""));
                    }
                    downloader.Start();
                }
                else
                {
                    // An empty list ends here without starting the downloader. That happens after
                    // a request failure swallowed above, an unknown key or an empty response.
                    lbl_downloadstatus.Text = "فایلی برای دانلود پیدا نشد مجددا تلاش کنید";
                }
            }
            else
            {
                lbl_downloadstatus.Text = "الگوی نصب پیدا نشد";
            }
        }
        /// <summary>
        /// Fetches a text reply through the Updater.AccessWeb WebRequest helper and rejects three
        /// sentinel replies with a message box. It then reads the reply line by line into FilePath
        /// records.
        /// </summary>
        public async Task DownloadUrls()
        {
            try
            {
                Random random = new Random();
                // A random number is appended as a "Random" query parameter to the request and to
                // each record's URL.
                int _timestamp = random.Next(16568, 99999);
                lbl_downloadstatus.Text = "در حال بررسی صبور باشید";
                WebRequest webRequest = new WebRequest();

                string baseUrl = "";
                string filepath = "";
                string filename = "";

                string urlContents = await webRequest.RunGetAsync(baseUrl, filepath + "/" + filename + "?Random=" + _timestamp);

                lbl_downloadstatus.Text = "";
                // "Null", a reply starting with "N_" and a reply of two quote characters each end
                // the method with its own message before parsing.
                if (urlContents == "Null")
                {
                    MessageBox.Show("خطایی در حین عملیات رخ داده است اتصال اینترنت را بررسی کنید");
                    return;
                }
                else if (urlContents.StartsWith("N_"))
                {
                    MessageBox.Show("خطایی در حین عملیات رخ داده است مجددا تلاش کنید");
                    return;
                }
                else if (urlContents == "\"\"")
                {
                    MessageBox.Show("اطلاعاتی از سرور دریافت نشد با واحد پشتیبانی تماس بگیرید");
                    return;
                }

                List<string> urls = new List<string>();
                using (StringReader reader = new StringReader(urlContents))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        urls.Add(line);
                    }
                }
                // Each pass takes four lines in order: Url (with the random parameter appended),
                // Path, FileName and Des.
                int i = 0;
                while (i < urls.Count)
                {
                    FilePath filePath = new FilePath();
                    filePath.Url = urls[i++] + "?Random=" + _timestamp;
                    filePath.Path = urls[i++];
                    filePath.FileName = urls[i++];
                    filePath.Des = urls[i++];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("خطایی در حین پردازش داده ها رخ داده است با واحد پشتیبانی تماس بگیرید");
            }
        }
        private void btn_download_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Manual start after a product and an operation are picked in the panel.
            InstallOperation();
        }

        /// <summary>
        /// Key/display pair bound to the combo boxes; Key is what the rest of the form compares
        /// against.
        /// </summary>
        internal class KeyValue
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }
    }
}
