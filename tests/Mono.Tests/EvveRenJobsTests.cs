/*
 * Drives EvveRen's FrmAuthCode and FrmDataSelect dialogs through BrateRioUi hooks and calls its
 * Windows, registry, shortcut, S3 and image helpers directly. Form tests build and show the dialog
 * inside Run, act from the hook, and read DialogResult and public properties after Run returns.
 * Server-backed tests use the app server address from LibraryJobsTests, an S3 endpoint from
 * ENTERPRISE_S3_URL, and a SQL port from ENTERPRISE_SQL_PORT, the latter two with local defaults.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EvveRen.Dialogs;
using EvveRen.Helper;
using Xunit;

namespace Mono.Tests;

/// <summary>004 EvveRen's dialogs and helpers, on the AppServer, S3 and SQL Server stand-ins.</summary>
[Collection("WinForms")]
public class EvveRenJobsTests
{
    static readonly string S3 = Environment.GetEnvironmentVariable("ENTERPRISE_S3_URL") ?? "http://127.0.0.1:5083";
    /// <summary>
    /// Each call builds a fresh helper on the S3 endpoint with fixed credentials.
    /// </summary>
    static HelperAmazonAsync Storage() => HelperAmazonAsync.With("secret", "access", S3);

    static T Field<T>(object form, string name) => BrateRioUi.Get<T>(form, name);

    /// <summary>
    /// Control.OnClick is protected, so reflection invokes it; this raises Click on a Label, which
    /// has no PerformClick.
    /// </summary>
    static void Click(Control c) =>
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(c, new object[] { EventArgs.Empty });

    [Fact]
    public void AuthCode_CreatesACodeThenAcceptsOnlyTheOneSent()
    {
        var said = new List<string>();
        FrmAuthCode frm = null;
        // The hook handles two kinds of form: it records and closes FrmDialog messages, and on
        // FrmAuthCode it types a code only when OK is enabled and the box is empty.
        BrateRioUi.Run(() => { frm = new FrmAuthCode("09121110002", LibraryJobsTests.App, "123457"); frm.ShowDialog(); return Task.CompletedTask; }, f =>
        {
            if (f is FrmDialog) { said.Add(f.Controls.Find("lbl_message", true)[0].Text); return null; }
            var code = Field<TextBox>(f, "txt_code");
            if (!Field<Button>(f, "btn_ok").Enabled || code.Text != "") return false;
            // The first try types a wrong code; once its mismatch message has been recorded, the
            // code the server sent is typed, so exactly one message is expected.
            code.Text = said.Count == 0 ? "000001" : LibraryJobsTests.SentCode("09121110002");
            Field<Button>(f, "btn_ok").PerformClick();
            return false;
        });
        Assert.Equal(new[] { "کد وارد شده مطابقت ندارد" }, said);
        Assert.Equal(DialogResult.OK, frm.DialogResult);
    }

    [Fact]
    public void AuthCode_UnreachableServerClosesWithCancel()
    {
        FrmAuthCode frm = null;
        // Nothing listens on the port, so creating the code fails; the only dialog seen is a
        // single FrmDialog, and the form ends with Cancel.
        var log = BrateRioUi.Run(() => { frm = new FrmAuthCode("09121110003", $"http://127.0.0.1:{OneShotServer.FreePort()}/", "123457"); frm.ShowDialog(); return Task.CompletedTask; },
            f => f is FrmDialog ? null : false);
        Assert.Equal(new[] { nameof(FrmDialog) }, log);
        Assert.Equal(DialogResult.Cancel, frm.DialogResult);
    }

    /// <summary>
    /// Days are labels named l1 to l42, filled for the month of the preset date; each case clicks
    /// one label and expects both date forms of that day.
    /// </summary>
    [Theory]
    [InlineData("l19", "1403/01/15", "2024/04/03")] // a day of the month shown
    [InlineData("l1", "1402/12/26", "2024/03/16")]  // the previous month's tail
    [InlineData("l36", "1403/02/01", "2024/04/20")] // the next month's head
    public void DataSelect_ReturnsShamsiAndGregorianOfTheDayClicked(string cell, string shamsi, string miladi)
    {
        FrmDataSelect frm = null;
        BrateRioUi.Run(() => { frm = new FrmDataSelect { ShamsiDate = "1403/01/01" }; frm.ShowDialog(); return Task.CompletedTask; }, f =>
        {
            var label = f.Controls.Find(cell, true)[0];
            // The label text is empty until the grid is filled, so the hook returns false and
            // waits.
            if (label.Text == "") return false;
            // Clicking a day closes the dialog with OK, which ends the run.
            Click(label);
            return false;
        });
        Assert.Equal(DialogResult.OK, frm.DialogResult);
        Assert.Equal(shamsi, frm.ShamsiDate);
        Assert.Equal(miladi, frm.MiladiDate);
    }

    [Fact]
    public void DataSelect_WithoutPresetOpensOnTodayInRed()
    {
        FrmDataSelect frm = null;
        BrateRioUi.Run(() => { frm = new FrmDataSelect(); frm.ShowDialog(); return Task.CompletedTask; }, f =>
        {
            // Without a preset, the grid opens on the current month, and today's label is the one
            // drawn in red.
            var today = Enumerable.Range(1, 42).Select(i => f.Controls.Find("l" + i, true)[0]).FirstOrDefault(l => l.ForeColor == Color.Red);
            if (today == null) return false;
            Click(today);
            return false;
        });
        // MiladiDateTime is compared with DateTime.Today, so the chosen day must carry no time of
        // day.
        Assert.Equal(CyviTec.Tools.DateUtils.GetShamsiDate(DateTime.Now), frm.ShamsiDate);
        Assert.Equal(DateTime.Today, frm.MiladiDateTime);
    }

    [Fact]
    public async Task DatabaseList_ComesFromTheServer_AndIsEmptyWhenUnreachable()
    {
        var port = Environment.GetEnvironmentVariable("ENTERPRISE_SQL_PORT") ?? "1433";
        // The server is given as host,port in SQL Server form, and only the database names in Key
        // are compared.
        var names = (await WindowsUtils.GetAllDatabases("127.0.0.1," + port, "sa", "sa")).Select(k => k.Key).ToList();
        Assert.Contains("SolrirexPlus", names);
        Assert.Contains("Prireren", names);
        // An unreachable port yields an empty list rather than an exception.
        Assert.Empty(await WindowsUtils.GetAllDatabases("127.0.0.1," + OneShotServer.FreePort(), "sa", "sa"));
    }

    [Fact]
    public async Task ServerList_WithoutSqlcmdOffersTheMachineAndItsNamedInstances()
    {
        var m = Environment.MachineName;
        // Without sqlcmd, the list is the machine name followed by three named instances, in this
        // fixed order.
        Assert.Equal(new[] { m, m + "\\SOKANEXPRESS", m + "\\PARSIANSQL", m + "\\SQLEXPRESS" }, (await WindowsUtils.GetAsllServers()).Select(k => k.Key));
    }

    [Fact]
    public void Registry_WritesAndReadsBack_DefaultWhenMissing()
    {
        // A random subkey keeps runs apart; a missing value and a missing key both return the
        // default.
        var path = "Software\\EnterpriseTests\\" + Guid.NewGuid().ToString("N");
        RegistryUtils.Write(path, "Server", "127.0.0.1");
        Assert.Equal("127.0.0.1", RegistryUtils.Read(path, "Server", "none"));
        Assert.Equal("none", RegistryUtils.Read(path, "Other", "none"));
        Assert.Equal("none", RegistryUtils.Read(path + "\\Missing", "Server", "none"));
    }

    [Fact]
    public void Shortcut_IsALinkToTheTargetInItsFolder()
    {
        var lnk = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".lnk");
        ShortCutTools.CreateShortcut(lnk, "/opt/evroNex/EvroNex.exe", "EvroNex", "اجرای برنامه");
        var bytes = File.ReadAllBytes(lnk);
        File.Delete(lnk);
        // A .lnk file begins with its header size, 0x4C, stored as a little-endian int.
        Assert.Equal(0x4C, BitConverter.ToInt32(bytes, 0));
        // Skipping 76 bytes, which is 0x4C, passes the header; the rest is decoded as UTF-16 and
        // searched for the description, the target and the target's folder.
        var strings = Encoding.Unicode.GetString(bytes, 76, bytes.Length - 76);
        foreach (var s in new[] { "اجرای برنامه", "/opt/evroNex/EvroNex.exe", "/opt/evroNex" }) Assert.Contains(s, strings);
    }

    [Fact]
    public async Task Storage_VersioningUploadDelete()
    {
        // A bucket that does not exist gives HasError rather than an exception, as the last check
        // shows.
        Assert.Contains("Enabled", (await Storage().GetBucketVersioningAsync("dallevan")).FetchData);
        var file = Path.GetTempFileName();
        File.WriteAllText(file, "سلام");
        var up = await Storage().UploadObjectFromFileAsync("dallevan", "h1/products/images/a.txt", file);
        // The returned URL joins the endpoint, the bucket and the key with slashes, and fetching
        // it returns the uploaded text.
        Assert.Equal(S3 + "/dallevan/h1/products/images/a.txt", up.FetchData);
        using var http = new HttpClient();
        Assert.Equal("سلام", await http.GetStringAsync(up.FetchData));
        // Delete takes the full URL rather than the key; after it, the object answers 404.
        var del = await Storage().DeleteObjectHelper("dallevan", up.FetchData);
        Assert.False(del.HasError, del.ErrorMessage);
        Assert.Equal(System.Net.HttpStatusCode.NotFound, (await http.GetAsync(up.FetchData)).StatusCode);
        Assert.True((await Storage().GetBucketVersioningAsync("nosuchbucket")).HasError);
    }

    [Fact]
    public async Task Image_UploadedBitmapLoadsFromItsUrl_ResizesAndRoundTripsBase64()
    {
        var up = await Storage().UploadImageFromBitmapAsync("dallevan", "h1/products/images/p.png", new Bitmap(400, 200));
        var loaded = await ImageUtils.With().LoadImageFromUrl(up.FetchData);
        Assert.Equal(new Size(400, 200), loaded.Size);
        // Fitting a 400x200 image into a 100x100 box keeps the 2:1 ratio, which gives 100x50.
        Assert.Equal(new Size(100, 50), ImageUtils.GetNewImage((Bitmap)loaded, 100, 100, 80).Size);
        Assert.Equal(new Size(400, 200), ImageUtils.Base64ToImage(ImageUtils.ImageToBase64(loaded, ImageFormat.Png)).Size);
        // A missing object, asked for with 2 as the extra argument, falls back to the "no" image
        // in EvveRen's resources, which is matched here by size.
        var missing = await ImageUtils.With().LoadImageFromUrl(S3 + "/dallevan/none.png", 2);
        var placeholder = (Bitmap)new System.Resources.ResourceManager("EvveRen.Properties.Resources", typeof(ImageUtils).Assembly).GetObject("no");
        Assert.Equal(placeholder.Size, missing.Size);
    }
}
