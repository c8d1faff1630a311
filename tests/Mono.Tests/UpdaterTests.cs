/*
 * Exercises the updater form and BrateRio's update check against a local HTTP file server, which
 * the UpdateStandIn fixture reuses or starts. Each test writes its listings, zips and files into
 * its own folder under the server's root and points the updater's settings at that folder's URL.
 * It also compiles small product programs that record their working directory in started.txt
 * beside themselves. FrmUpdater runs in process through Run and Until until a completion condition
 * holds. The tests then inspect Run's returned list, the installed files and started.txt. The
 * settings and the EvroNex folder are shared between tests, so the constructor and Dispose clear
 * that folder.
 */
using BrateRio.Helpers;
using BrateRio.Services;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net.Sockets;
using System.Windows.Forms;
using Updater;
using Xunit;
using static Mono.Tests.BrateRioUi;
using BrateRioSettings = BrateRio.Properties.Settings;
using UpdaterSettings = Updater.Properties.Settings;

namespace Mono.Tests;

/// <summary>
/// The updater (010) and BrateRio's hand-off to it, against the update stand-in. Each test serves its files from
/// a folder of its own under the stand-in's root, so the stand-in's address plus that folder is its server.
/// Products are small programs built here that note the folder they were started in (started.txt beside them).
/// </summary>
[Collection("WinForms")]
public class UpdaterTests : IClassFixture<UpdateStandIn>, IDisposable
{
    /// <summary>
    /// Path, relative to a test's folder, where upgrade files and their filelist.txt are served.
    /// </summary>
    private const string Files = "Downloads/Windows/BrateRio/Update/files/";
    private static readonly string EvroNexDir = Folder(Environment.SpecialFolder.CommonApplicationData, "BrateRio/EvroNex");
    private readonly string _dir;
    private readonly string _url;

    public UpdaterTests(UpdateStandIn server)
    {
        // xUnit builds a new instance per test, so each test gets its own folder name of t plus
        // eight hex digits.
        var folder = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
        _dir = Path.Combine(server.Dir, folder);
        _url = server.Url + folder + "/";
        // These settings are process-wide; the shared collection keeps tests from running in
        // parallel and overwriting each other's URL.
        UpdaterSettings.Default["DownloadsUrl"] = _url;
        UpdaterSettings.Default["StoreUrl"] = _url;
        // A started.txt left by an earlier run would satisfy Started at once, so the folder starts
        // empty.
        Delete(EvroNexDir);
    }

    public void Dispose()
    {
        Delete(_dir);
        Delete(EvroNexDir);
    }

    [Theory]
    [InlineData("EvroNex", "Downloads/Windows/BrateRio/setupfilesurl/EvroNex.txt", "EvroNex/", Environment.SpecialFolder.CommonApplicationData, "BrateRio/EvroNex")]
    [InlineData("ValriBex", "Downloads/windows/valribex/files/zip/installurl.txt", "ValriBex/ValriBex/", Environment.SpecialFolder.LocalApplicationData, "ValriBex/AppRunner")]
    public void Install_UnpacksTheListedZipIntoTheProductsFolderAndStartsIt(string key, string list, string top, Environment.SpecialFolder folder, string sub)
    {
        var installDir = Folder(folder, sub);
        Delete(installDir);
        var src = Path.Combine(_dir, "zip");
        // top is the path inside the zip; for ValriBex the exe sits two folders deep in the
        // archive yet is expected directly in installDir, so those leading folders must be dropped
        // on unpacking.
        Product(Path.Combine(src, top, key + ".exe"));
        File.WriteAllText(Path.Combine(src, top, "data.txt"), "data");
        ZipFile.CreateFromDirectory(src, Path.Combine(_dir, key + ".zip"));
        // The listing holds one line: the zip's URL, ending in CRLF.
        Put(list, _url + key + ".zip\r\n");
        try
        {
            // The wait ends when the installed product has recorded its start; the list Run
            // returns must be empty.
            Assert.Empty(RunUpdater(new[] { key, "Install" }, _ => Started(installDir) != null));
            // The product writes its current directory, so this checks it was started with
            // installDir as its working directory.
            Assert.Equal(installDir, Started(installDir));
            Assert.Equal("data", File.ReadAllText(Path.Combine(installDir, "data.txt")));
        }
        finally { Delete(installDir); }
    }

    [Fact]
    public void Upgrade_ReplacesEachListedFileAndRollsBackWhenOneFails()
    {
        Directory.CreateDirectory(EvroNexDir);
        File.WriteAllText(Path.Combine(EvroNexDir, "a.txt"), "old");
        Product(Path.Combine(_dir, Files, "EvroNex.exe"));
        var a = Put(Files + "a.txt", "new");
        // Put returns a's URL, so the listing names a.txt and the product exe as full URLs.
        Put(Files + "filelist.txt", a + "\r\n" + _url + Files + "EvroNex.exe\r\n");
        Assert.Empty(RunUpdater(new[] { "EvroNex", "Upgrade" }, _ => Started(EvroNexDir) != null));
        Assert.Equal("new", File.ReadAllText(Path.Combine(EvroNexDir, "a.txt")));

        // Removed so that, after the second run, a missing started.txt shows the product was not
        // started again.
        File.Delete(Path.Combine(EvroNexDir, "started.txt"));
        Put(Files + "a.txt", "newer");
        // This listing uses LF-only line ends and names a file the server lacks, so a.txt
        // downloads but the run as a whole fails.
        Put(Files + "filelist.txt", a + "\n" + _url + Files + "missing.dll\n");
        // Waits for the failure status and for no modal form to remain open, so the reported
        // message is in the log before it is read.
        var log = RunUpdater(new[] { "EvroNex", "Upgrade" }, f => Status(f) == "بروزرسانی انجام نشد" && !Application.OpenForms.Cast<Form>().Any(x => x.Modal));
        Assert.StartsWith("جایگزینی فایل‌ها انجام نشد و نسخه‌ی قبلی برنامه بدون تغییر ماند.", Assert.Single(log));
        // a.txt keeps the first run's content rather than the newer download, showing the replaced
        // file was restored.
        Assert.Equal("new", File.ReadAllText(Path.Combine(EvroNexDir, "a.txt")));
        Assert.Null(Started(EvroNexDir));
    }

    [Fact]
    public void Upgrade_WithTheServerUnreachable_EndsInTheFormsOwnMessage()
    {
        UpdaterSettings.Default["DownloadsUrl"] = "http://127.0.0.1:9/";
        // With downloads aimed at an address expected to be unreachable, the form shows its own
        // status text and Run's list stays empty.
        Assert.Empty(RunUpdater(new[] { "EvroNex", "Upgrade" }, f => Status(f) == "فایلی برای دانلود پیدا نشد مجددا تلاش کنید"));
    }

    [Fact]
    public void WithoutArguments_ThePickersChooseTheOperationThatRuns()
    {
        Product(Path.Combine(EvroNexDir, "EvroNex.exe"));
        // The listing names only a.txt; the product exe is already in EvroNexDir, so the upgrade
        // replaces a.txt and then starts it.
        Put(Files + "filelist.txt", Put(Files + "a.txt", "new"));
        Run(async () =>
        {
            var form = new FrmUpdater(new string[0]);
            form.Show();
            Assert.True(Get<Panel>(form, "panel1").Visible);
            Assert.Equal(5, Get<ComboBox>(form, "comboBox1").Items.Count);
            Get<ComboBox>(form, "comboBox1").SelectedValue = "EvroNex";
            Get<ComboBox>(form, "comboBox2").SelectedValue = "Upgrade";
            Get<Button>(form, "button1").PerformClick();
            await Until(() => Started(EvroNexDir) != null, 60000);
        });
        Assert.Equal("new", File.ReadAllText(Path.Combine(EvroNexDir, "a.txt")));
    }

    [Fact]
    public void BrateRio_AsksOnlyWhenTheServerHoldsANewerVersion()
    {
        BrateRioSettings.Default["UpdateServerUrl"] = _url;
        Put("versions/BrateRio.txt", GlobalUtilsCrm.GetVersion());
        // With the server's version equal to the running one, the check reports nothing; at 99.0.0
        // it reports exactly one message.
        Assert.Empty(Run(AppUpdateService.CheckForUpdatesAsync));
        Put("versions/BrateRio.txt", "99.0.0");
        Assert.StartsWith("نسخه جدیدی از برنامه آماده است.", Assert.Single(Run(AppUpdateService.CheckForUpdatesAsync)));
    }

    [Fact]
    public void BrateRio_Yes_FetchesTheUpdaterWhichUpgradesBrateRiosFolderAndStartsItAgain()
    {
        var app = Path.Combine(_dir, "app");
        var built = Path.Combine(UpdateStandIn.Repo, "010_Updater/bin/Debug/net48/unix");
        // BrateRio's build output goes into app, and the updater's build is served under
        // Downloads/Windows/Updater for BrateRio to fetch.
        foreach (var file in Directory.GetFiles(Path.Combine(UpdateStandIn.Repo, "009_BrateRio/bin/Debug/net48/unix")))
            Copy(file, Path.Combine(app, Path.GetFileName(file)));
        foreach (var name in new[] { "Updater.exe", "Updater.dll", "Updater.runtimeconfig.json" })
            Copy(Path.Combine(built, name), Path.Combine(_dir, "Downloads/Windows/Updater", name));
        // 1.0.1 is above the 1.0.0 the host assembly declares, so BrateRio finds an update.
        Put("versions/BrateRio.txt", "1.0.1");
        // The served BrateRio.exe is a product program, so once it replaces the real one,
        // restarting BrateRio writes started.txt in app.
        Product(Path.Combine(_dir, Files, "BrateRio.exe"));
        Put(Files + "filelist.txt", _url + Files + "BrateRio.exe\r\n");
        // the addresses: BrateRio's (its host reads them) and the updater's, beside BrateRio (009 fetches no config)
        File.WriteAllText(Path.Combine(app, "BrateRioHost.exe.config"), File.ReadAllText(Path.Combine(UpdateStandIn.Repo, "009_BrateRio/App.config"))
            .Replace("http://updates.example/", _url).Replace("http://downloads.example/", _url));
        File.WriteAllText(Path.Combine(app, "Updater.exe.config"), File.ReadAllText(Path.Combine(UpdateStandIn.Repo, "010_Updater/App.config")).Replace("http://downloads.example/", _url));
        Compile(Path.Combine(app, "BrateRioHost.exe"), HostSource, "System.dll", "System.Windows.Forms.dll");

        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(app, "BrateRioHost.exe") + "\"") { UseShellExecute = false, WorkingDirectory = app };
        // MONO_IOMAP=all lets Mono resolve file paths case-insensitively.
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        using var host = Process.Start(start);
        try
        {
            // Polls up to 600 times at 200 ms, about two minutes, for the restarted BrateRio to
            // record its start.
            for (var i = 0; i < 600 && Started(app) == null; i++) Thread.Sleep(200);
            Assert.Equal(app, Started(app));
            Assert.Equal(File.ReadAllBytes(Path.Combine(built, "Updater.exe")), File.ReadAllBytes(Path.Combine(app, "Updater.exe")));
            Assert.True(File.Exists(Path.Combine(app, "Updater.runtimeconfig.json")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(_dir, Files, "BrateRio.exe")), File.ReadAllBytes(Path.Combine(app, "BrateRio.exe")));
        }
        finally
        {
            // Killed only if still running, so a host that has already exited is left alone.
            if (!host.HasExited) host.Kill();
        }
    }

    // BrateRio's own start, from a host beside it that says Yes to its question (as the user would)
    private const string HostSource = @"
[assembly: System.Reflection.AssemblyInformationalVersion(""1.0.0"")]
class Host
{
    static void Main()
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (System.Windows.Forms.Form f in new System.Collections.ArrayList(System.Windows.Forms.Application.OpenForms))
                if (f.Modal) f.DialogResult = System.Windows.Forms.DialogResult.Yes;
        };
        timer.Start();
        System.Reflection.Assembly.LoadFrom(System.AppDomain.CurrentDomain.BaseDirectory + ""BrateRio.exe"").EntryPoint.Invoke(null, null);
    }
}";

    /// <summary>
    /// Shows a new updater with args and waits up to 60 s for done; the result is whatever Run
    /// collects.
    /// </summary>
    private static List<string> RunUpdater(string[] args, Func<FrmUpdater, bool> done) =>
        Run(async () =>
        {
            var form = new FrmUpdater(args);
            form.Show();
            await Until(() => done(form), 60000);
        });

    private static string Status(FrmUpdater form) => Get<Label>(form, "lbl_downloadstatus").Text;

    /// <summary>
    /// Writes text at path under this test's folder, creating folders as needed, and returns the
    /// URL the server serves it from.
    /// </summary>
    private string Put(string path, string text)
    {
        var file = Path.Combine(_dir, path);
        Directory.CreateDirectory(Path.GetDirectoryName(file)!);
        File.WriteAllText(file, text);
        return _url + path;
    }

    private static void Copy(string from, string to)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(to)!);
        File.Copy(from, to, true);
    }

    private static void Product(string exe)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(exe)!);
        // The compiled program writes its working directory to started.txt in its own folder,
        // which Started reads back.
        Compile(exe, "class P { static void Main() { System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, \"started.txt\"), System.Environment.CurrentDirectory); } }");
    }

    private static void Compile(string exe, string source, params string[] references)
    {
        var result = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(references, exe) { GenerateExecutable = true }, source);
        Assert.False(result.Errors.HasErrors, string.Join("\n", result.Errors.Cast<CompilerError>()));
    }

    // The folder the product was started in, once it has noted it
    private static string? Started(string dir)
    {
        // A missing or empty file gives null; IOException also covers reading while the product is
        // still writing.
        try { return File.ReadAllText(Path.Combine(dir, "started.txt")) is { Length: > 0 } s ? s : null; }
        catch (IOException) { return null; }
    }

    private static string Folder(Environment.SpecialFolder folder, string sub) =>
        Path.Combine(Environment.GetFolderPath(folder), sub.Replace('/', Path.DirectorySeparatorChar));

    private static void Delete(string dir)
    {
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
    }
}

/// <summary>
/// The update stand-in the updater tests serve their files from: ENTERPRISE_UPDATE_URL/DIR when scripts/stubs.sh
/// started one, else one started here on 127.0.0.1:5081 over .run/update.
/// </summary>
public sealed class UpdateStandIn : IDisposable
{
    public static readonly string Repo = FindRepo();
    private readonly Process? _own;
    /// <summary>
    /// Environment variables override the default URL and served folder.
    /// </summary>
    public string Url { get; } = Environment.GetEnvironmentVariable("ENTERPRISE_UPDATE_URL") ?? "http://127.0.0.1:5081/";
    public string Dir { get; } = Environment.GetEnvironmentVariable("ENTERPRISE_UPDATE_DIR") ?? Path.Combine(Repo, ".run", "update");

    public UpdateStandIn()
    {
        var port = new Uri(Url).Port;
        // If something already listens on the port, it is reused and _own stays null, so Dispose
        // stops nothing.
        if (Open(port)) return;
        // Starts the server build with its root set to Dir, from the repository folder so the
        // relative dll path resolves.
        _own = Process.Start(new ProcessStartInfo("dotnet",
            $"stubs/UpdateServer/bin/Debug/net10.0/UpdateServer.dll --urls http://127.0.0.1:{port} --root \"{Dir}\"")
            { WorkingDirectory = Repo, UseShellExecute = false, RedirectStandardOutput = true });
        // Waits up to 100 polls of 200 ms, about 20 s, for the port to open.
        for (var i = 0; i < 100 && !Open(port); i++) Thread.Sleep(200);
    }

    private static string FindRepo()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Enterprise.sln"))) root = Path.GetDirectoryName(root)!;
        return root;
    }

    private static bool Open(int port)
    {
        // A successful TCP connect counts as open; a refused connection raises SocketException.
        try { using var c = new TcpClient("127.0.0.1", port); return true; }
        catch (SocketException) { return false; }
    }

    public void Dispose()
    {
        // Kills only a server this fixture started and that is still running.
        if (_own is { HasExited: false }) _own.Kill();
    }
}
