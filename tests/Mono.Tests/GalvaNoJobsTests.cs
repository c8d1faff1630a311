/*
 * Drives GalvaNo's registration, roles, server, gallery and locate dialogs as a user would, and
 * calls its access-check and SMS helpers directly. Most tests run inside Script: the body opens
 * forms with Show, sets controls found by name, clicks through BeginInvoke and awaits Until for
 * the UI to settle, while modal dialogs of the listed types stay open for it to handle. Results
 * gathered in locals are asserted after Script returns. Server addresses come from environment
 * variables with local defaults, and several tests set static fields on GalvaNo types before
 * opening forms.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using CyviTec.Model;
using CyviTec.WebService;
using DevExpress.XtraEditors;
using EvveRen.Dialogs;
using GaldaTec.SupportHelper;
using GaldaTec.ViewModels;
using GaldaTec.ViewModels.Admin;
using GaldaTec.ViewModels.Media;
using GaldaTec.ViewModels.Products;
using GalvaNo.Dialogs;
using GalvaNo.FrmMedia;
using GalvaNo.FrmMedia.RolsForm;
using GalvaNo.Helper;
using Newtonsoft.Json.Linq;
using Xunit;
using static Mono.Tests.BrateRioUi;

namespace Mono.Tests;

/// <summary>006 GalvaNo's dialogs and helpers driven as a host program would, against the AppServer, S3 and SMS stand-ins.</summary>
[Collection("WinForms")]
public class GalvaNoJobsTests
{
    static readonly string App = Environment.GetEnvironmentVariable("ENTERPRISE_APP_URL") ?? "http://127.0.0.1:5082/";
    static readonly string S3 = Environment.GetEnvironmentVariable("ENTERPRISE_S3_URL") ?? "http://127.0.0.1:5083";
    static readonly string Sms = Environment.GetEnvironmentVariable("ENTERPRISE_SMS_URL") ?? "http://127.0.0.1:5084/";

    /// <summary>
    /// Searches the whole control tree and takes the first match; a name that is not found throws
    /// IndexOutOfRangeException.
    /// </summary>
    static T Find<T>(Control c, string name) where T : Control => (T)c.Controls.Find(name, true)[0];

    /// <summary>
    /// Returns a visible open form of type T that also passes ready, or null, which makes it
    /// suitable as a probe for WaitFor.
    /// </summary>
    static T? Open<T>(Func<T, bool>? ready = null) where T : Form =>
        Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (ready == null || ready(f)));

    /// <summary>
    /// Keeps calling find until it returns non-null, and the assignment inside the condition keeps
    /// that result to return.
    /// </summary>
    static async Task<T> WaitFor<T>(Func<T?> find) where T : class
    {
        T? found = null;
        await Until(() => (found = find()) != null);
        return found!;
    }

    /// <summary>Clicks as a user would: the click runs after the caller's step, so a modal dialog it opens does not block the script.</summary>
    static void Click(Control button) => button.BeginInvoke(new Action(() => ((IButtonControl)button).PerformClick()));

    /// <summary>
    /// Invokes a private event handler by name, passing the form itself as sender.
    /// </summary>
    static void Raise(Control form, string handler, EventArgs e) =>
        form.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.Invoke(form, new object[] { form, e });

    /// <summary>
    /// Runs the script with modal dialogs of the driven types left to it (closed once it has ended);
    /// FrmDialog texts go to said, other dialogs are closed.
    /// </summary>
    static List<string> Script(Func<Task> body, List<string> said, params Type[] driven)
    {
        // Captured from body so the hook can tell whether the script has ended; after that,
        // dialogs of the listed types are closed too.
        Task? script = null;
        return Run(() => script = body(), f =>
        {
            // While the script is still running, a dialog of a listed type stays open for it to
            // handle; returning null lets any other form be closed.
            if (driven.Contains(f.GetType()) && !script!.IsCompleted) return false;
            // Only FrmDialog texts are collected; other forms are closed without being recorded.
            if (f is FrmDialog) said.Add(Find<Label>(f, "lbl_message").Text);
            return null;
        });
    }

    [Fact]
    public void Register_PricesThePlan_VerifiesTheMobile_AndSignsUpWithTheTempPasswordItTells()
    {
        var said = new List<string>();
        FrmRegister frm = null!;
        string price = "", expected = "";
        Script(async () =>
        {
            frm = new FrmRegister(App, new List<KeyValue>());
            frm.Show();
            var plan = Find<ComboBox>(frm, "combo_plan");
            // The plan list and the selected product load asynchronously, so prices are read only
            // after both are set.
            await Until(() => plan.DataSource != null && frm._selectedProduct != null);
            // Product 108 prices extra managers: the count is set two above the plan's default, so
            // the add-on is twice its discounted price.
            var managers = Get<List<PAProducts>>(frm, "_paProductses").First(p => p.Code == "108");
            var users = DefaultValue.With().GetDefaultValue(frm._selectedProduct.DefaultUsers);
            Find<NumericUpDown>(frm, "numeric_m").Value = users.Manager + 2;
            // Each price is CPrice minus CDiscount, and VAT is taken separately on the plan and on
            // the add-on at each one's own VatPercent. For example, a plan at 100 with 10 off at
            // 10% plus two add-ons at 20 with none off at 10% gives 90 + 40 = 130, VAT 9 + 4 = 13,
            // and 143 in all.
            double sum = frm._selectedProduct.CPrice!.Value - frm._selectedProduct.CDiscount!.Value, addOn = 2 * (managers.CPrice!.Value - managers.CDiscount!.Value);
            double vat = sum * (double)frm._selectedProduct.VatPercent!.Value / 100 + addOn * (double)managers.VatPercent!.Value / 100;
            // Formatted with #,##0 to match the label texts, in the same order as the labels read
            // below.
            expected = (sum + addOn).ToString("#,##0") + "|" + vat.ToString("#,##0") + "|" + (sum + addOn + vat).ToString("#,##0");
            price = string.Join("|", new[] { "lbl_price", "lblSumVat", "lblPure" }.Select(n => Find<LabelControl>(frm, n).Text));

            Find<TextEdit>(frm, "txt_name").Text = "علی";
            Find<TextEdit>(frm, "txt_family").Text = "رضایی";
            Find<TextEdit>(frm, "txt_companyname").Text = "فروشگاه نمونه";
            Find<TextEdit>(frm, "txt_mobile").Text = "09121234567";
            Find<TextEdit>(frm, "txt_tel").Text = "02112345678";
            // Refreshing the state opens FrmLocate, which is confirmed once every combo box in it
            // has items; the city box fills in after it closes.
            Click(Find<SimpleButton>(frm, "btn_refreshstate"));
            var locate = await WaitFor(() => Open<FrmLocate>(f => f.Controls.OfType<ComboBox>().All(c => c.Items.Count > 0)));
            Click(locate.Controls.OfType<Button>().Single());
            await Until(() => Find<TextEdit>(frm, "txt_city").Text != "");
            Find<CheckBox>(frm, "checkRoles").Checked = true;

            Click(Find<SimpleButton>(frm, "btn_register"));
            // Registering opens FrmAuthCode; the code is fetched from the app server's authcode
            // endpoint for this mobile number and typed in, after which the form closes with OK.
            var auth = await WaitFor(() => Open<FrmAuthCode>(f => Find<Button>(f, "btn_ok").Enabled));
            Find<TextBox>(auth, "txt_code").Text = await new HttpClient().GetStringAsync(App + "standin/authcode/09121234567");
            Click(Find<Button>(auth, "btn_ok"));
            await Until(() => frm.DialogResult == DialogResult.OK);
        }, said, typeof(FrmLocate), typeof(FrmAuthCode));

        // Reading the labels before the form was filled in means the price shown depends only on
        // the plan and the manager count.
        Assert.Equal(expected, price);
        Assert.True(frm.Admin.ID > 0);
        Assert.Contains("\"C\":509", frm.Admin.LimitsS);
        Assert.True(frm.Admin.ExpireDate <= DateTime.Now, "no payment is taken, so no paid time is added");
        Assert.Equal("232301" + "09121234567", frm.Admin.UserName);
        Assert.Equal("1234", frm.Admin.TempPassword);
        // The last message shown must end with the temporary password the created admin holds, so
        // the text shown and the stored value agree.
        Assert.EndsWith("کلمه عبور:" + frm.Admin.TempPassword, said.Last());
    }

    static FrmRoles ShowRoles(string limits)
    {
        // Every roles form uses the same group values against the app server with empty headers;
        // only the starting limits JSON differs.
        var frm = new FrmRoles("G", "G", 0, limits) { url = App, headers = new List<KeyValue>() };
        frm.Show();
        return frm;
    }

    static DataGridViewRow Row(FrmRoles frm, int code) =>
        Find<DataGridView>(frm, "dataGridView1").Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["Code"].Value) == code);

    /// <summary>
    /// Orders the entries by C so that two limits strings compare regardless of entry order; the
    /// expected strings use unquoted keys, which Json.NET accepts.
    /// </summary>
    static JArray Limits(string json) => new(JArray.Parse(json).OrderBy(l => (int)l["C"]!));

    [Fact]
    public void Roles_EditsThePatternAndMenuLabels_IntoTheLimitsJson()
    {
        string limits = "";
        object allowed = null!;
        Script(async () =>
        {
            var frm = ShowRoles("[{\"C\":101,\"S\":1},{\"C\":501,\"S\":1,\"V\":\"7\"}]");
            // The grid fills asynchronously from the server.
            await Until(() => Find<DataGridView>(frm, "dataGridView1").RowCount > 0);
            // Read before any edit: code 101 starts with S 1, which shows as a true Status cell.
            allowed = Row(frm, 101).Cells["Status"].Value;
            Row(frm, 102).Cells["Status"].Value = 1;
            Row(frm, 501).Cells["Value"].Value = "2";
            // The expected V for 501 is "3", matching this category rather than the "2" typed into
            // the row, so the category choice is what gets stored.
            Find<ComboBox>(frm, "combo_category").SelectedValue = 3L;
            var labels = Row(frm, 509);
            labels.Cells["Status"].Value = 1;
            // The cell-click handler opens FrmMenoLabels modally, so it is raised through
            // BeginInvoke; raising it inline would block the script until the dialog closed.
            frm.BeginInvoke(new Action(() => Raise(frm, "dataGridView1_CellClick", new DataGridViewCellEventArgs(labels.DataGridView.Columns["btnOperation"].Index, labels.Index))));
            var meno = await WaitFor(() => Open<FrmMenoLabels>());
            // Each box gets two letters from its own name, so txtEnterLabel gives "En", and the
            // saved JSON maps short keys to these letters.
            foreach (var box in new[] { "txtEnterLabel", "txtTelLabel", "txtMobileLabel", "txtEmailLabel", "txtAddressLabel", "txtRoutingLabel" })
                Find<TextEdit>(meno, box).Text = box.Substring(3, 2);
            meno.ValidateChildren();
            Click(Find<SimpleButton>(meno, "btn_save"));
            // Saving writes a JSON object into row 509's Value cell, so a leading brace shows that
            // the dialog has returned.
            await Until(() => labels.Cells["Value"].Value is string v && v.StartsWith("{"));
            // btn_save rebuilds LimitsS from the grid: rows 502, 503 and 505 appear with S 0 and a
            // placeholder value even though the starting JSON lacked them.
            Find<Button>(frm, "btn_save").PerformClick();
            limits = frm.LimitsS;
        }, new List<string>(), typeof(FrmMenoLabels));

        Assert.Equal(Limits("[{C:101,S:1},{C:102,S:1},{C:501,S:1,V:'3'},{C:502,S:0,V:'خالی'},{C:503,S:0,V:'خالی'},{C:505,S:0,V:'خالی'}," +
            "{C:509,S:1,V:'{\"en\":\"En\",\"tl\":\"Te\",\"mo\":\"Mo\",\"em\":\"Em\",\"ad\":\"Ad\",\"ro\":\"Ro\"}'}]").ToString(), Limits(limits).ToString());
        Assert.Equal(true, allowed);
        // The saved limits grant 102, which was just enabled, and refuse 502, which was left at S
        // 0.
        Assert.Equal(1, LimitsAccess.CheckAccess(102, 0, "", limits).Access);
        Assert.Equal(0, LimitsAccess.CheckAccess(502, 0, "", limits).Access);
    }

    [Fact]
    public void Roles_CopiedLimitsPasteIntoAnotherUser()
    {
        string copied = "", pasted = "";
        Script(async () =>
        {
            var from = ShowRoles("[{\"C\":102,\"S\":1},{\"C\":505,\"S\":1,\"V\":\"TI,PR\"}]");
            var to = ShowRoles("[]");
            await Until(() => Find<DataGridView>(from, "dataGridView1").RowCount > 0 && Find<DataGridView>(to, "dataGridView1").RowCount > 0);
            // Copy goes through the clipboard; pasting and then saving rebuilds the second form's
            // LimitsS from what was pasted.
            Find<Button>(from, "btn_copy").PerformClick();
            copied = from.LimitsS;
            Find<Button>(to, "btn_paste").PerformClick();
            Find<Button>(to, "btn_save").PerformClick();
            pasted = to.LimitsS;
        }, new List<string>());

        // Mono's clipboard carries DataFormats.Text as Latin-1, so the Persian placeholder values come back as '?'.
        Func<string, string> latin = json => new string(json.Select(ch => ch < 256 ? ch : '?').ToArray());
        Assert.Contains("\"V\": \"TI,PR\"", copied);
        // Both strings pass through the same Latin-1 mask, so the comparison ignores only
        // characters that the clipboard cannot carry.
        Assert.Equal(latin(copied), latin(pasted));
    }

    [Fact]
    public void CheckAccess_AllowsAndRefusesByTheLimits_WarningOnRefusal()
    {
        var said = new List<string>();
        RolesView allowed = null!, refused = null!, direct = null!, unreadable = null!;
        // Runs inside Script because a refusal that carries a message shows a FrmDialog, and its
        // text is collected in said.
        Script(() =>
        {
            // Limits with no code of 500 or more hold codes less 400.
            const string old = "[{\"C\":112,\"S\":1},{\"C\":113,\"S\":0}]";
            // 512 is looked up as 112 and 513 as 113; since 113 has S 0, only that refusal shows
            // the message.
            allowed = LimitsAccess.CheckAccess(512, 1, LimitsAccess.MessageAccess, old);
            refused = LimitsAccess.CheckAccess(513, 1, LimitsAccess.MessageAccess, old);
            // With 0 and an empty message, nothing is shown, and Value carries the entry's V.
            direct = LimitsAccess.CheckAccess(501, 0, "", "[{\"C\":501,\"S\":1,\"V\":\"5\"},{\"C\":101,\"S\":1}]");
            // Text that is not JSON gives Code 0 and Access 0 rather than an exception, and adds
            // nothing to said.
            unreadable = LimitsAccess.CheckAccess(101, 0, "", "not json");
            return Task.CompletedTask;
        }, said);

        Assert.Equal((1, 0), (allowed.Access, refused.Access));
        Assert.Equal(new[] { LimitsAccess.MessageAccess }, said);
        Assert.Equal("5", direct.Value);
        Assert.Equal((0, 0), (unreadable.Code, unreadable.Access));
    }

    /// <summary>
    /// Finds a message box by its form's type name.
    /// </summary>
    static bool MessageOpen() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm");

    /// <summary>Presses "test" and waits for the dialog to accept the address, or for its message when it does not.</summary>
    static async Task Test(FrmSetServer frm, bool accepted)
    {
        // The button is clicked through BeginInvoke, so the wait below starts before any message
        // box opens.
        Click(Find<SimpleButton>(frm, "btn_serverregister"));
        if (accepted) { await Until(() => frm.DialogResult == DialogResult.OK); return; }
        // On failure, waits up to 3 seconds for a message box to appear, then waits until it has
        // been closed by the hook.
        var clock = System.Diagnostics.Stopwatch.StartNew();
        await Until(() => MessageOpen() || clock.ElapsedMilliseconds > 3000);
        await Until(() => !MessageOpen());
    }

    [Fact]
    public void SetServer_TestsEachPresetAndATypedServer_WithApiHesabTestAdmin()
    {
        // The second preset is the same server reached through localhost, so each choice can be
        // told apart by its address.
        var local = App.Replace("127.0.0.1", "localhost");
        // These presets are static, so they are set before any form is created, and they stay set
        // for later tests.
        FrmSetServer.PresetServer = FrmSetServer.DebugServer = App;
        FrmSetServer.PresetServer2 = local;
        var chosen = new List<string>();
        var shown = Script(async () =>
        {
            // Four cases: each preset as the current address, a double-click that switches to the
            // debug server, and an address typed by hand.
            foreach (var (current, how) in new[] { (App, ""), (local, ""), ("", "debug"), ("", "typed") })
            {
                var frm = new FrmSetServer(current);
                frm.Show();
                // A left double-click raises the handler that selects the debug server.
                if (how == "debug") Raise(frm, "FrmSetServer_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                if (how == "typed") Find<TextEdit>(frm, "txt_hand").Text = local;
                await Test(frm, true);
                chosen.Add(frm.SelectedServerAddress);
            }
        }, new List<string>());

        Assert.Equal(new[] { App, local, App, local }, chosen);
        var host = new Uri(App).Authority;
        // Each successful test adds a message naming the server's host and port, in the same order
        // as the cases.
        Assert.Equal(new[] { host, "localhost:" + new Uri(App).Port, host, "localhost:" + new Uri(App).Port }.Select(h => "اتصال به سرور " + h + " برقرار است"), shown);
    }

    [Fact]
    public void SetServer_ServerThatDoesNotAnswer_GivesTheFormsMessage()
    {
        FrmSetServer frm = null!;
        var shown = Script(async () =>
        {
            // Nothing listens on a port that has just been found free, so the test fails and no
            // address is selected.
            frm = new FrmSetServer($"http://127.0.0.1:{OneShotServer.FreePort()}/");
            frm.Show();
            await Test(frm, false);
        }, new List<string>());

        Assert.Equal(new[] { "ارتباط ناموفق  مجددا سعی کنید یا آدرس سرور را تصحیح کنید" }, shown);
        Assert.Null(frm.SelectedServerAddress);
    }

    [Fact]
    public void Gallery_UploadsToS3AndTheServer_ListsIt_ThenDeletesItFromBoth()
    {
        // The static S3 endpoint is used by the gallery for both upload and delete.
        GlobalConstant.S3_endpoint = S3;
        // Mono's file dialog opens on the desktop folder, which a fresh machine without a desktop session lacks.
        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
        var image = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
        // An 8x8 PNG in the temp folder is the file the gallery will upload.
        using (var bmp = new Bitmap(8, 8)) bmp.Save(image, ImageFormat.Png);
        // The file dialog's form is a nonpublic nested DialogForm of CommonDialog, so it is looked
        // up by reflection and listed as a driven type.
        var fileDialog = typeof(CommonDialog).GetNestedType("DialogForm", System.Reflection.BindingFlags.NonPublic)!;
        var said = new List<string>();
        string url = "";
        int listed = 0;
        Script(async () =>
        {
            var gallery = new FrmShopGallery(7, 1, "shop") { BaseUrl = App, Headers = new List<KeyValue>(), adminView = new AdminView { ID = 1 } };
            gallery.Show();
            var files = Find<ListView>(gallery, "listViewFile");
            files.Focus();
            // Waits until the media list has loaded and any toast has closed before adding a file.
            await Until(() => gallery.MediaList != null && Open<FrmToast>() == null);

            Click(Find<SimpleButton>(gallery, "btn_add"));
            var edit = await WaitFor(() => Open<FrmAddEditMedia>());
            edit.Controls.OfType<TextBox>().Single().Text = "ویترین";
            var browseButton = edit.Controls.OfType<Button>().First();
            // Saving before a file is chosen gives the one FrmDialog message expected; the browse
            // button is kept because its text later shows the chosen file name.
            Click(edit.Controls.OfType<Button>().Last());
            await Until(() => said.Count == 1);
            Click(browseButton);
            var browse = await WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == fileDialog));
            // The path is typed into the last ComboBox of that exact type, skipping subclasses,
            // and Open is then clicked.
            browse.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = image;
            Click(browse.Controls.OfType<Button>().First(b => b.Text == "Open"));
            await Until(() => browseButton.Text == Path.GetFileName(image));
            Click(edit.Controls.OfType<Button>().Last());
            await Until(() => files.Items.Count == 1);
            url = gallery.MediaList.Single().URL;
            // The uploaded URL must answer 200 while it is listed; after the delete it answers
            // 404, and the server's media list for the same keys is empty.
            listed = (int)(await new HttpClient().GetAsync(url)).StatusCode;

            files.Items[0].Selected = true;
            // The context menu's delete acts on the item selected just before.
            gallery.BeginInvoke(new Action(() => files.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Name == "menu_delete").PerformClick()));
            await Until(() => files.Items.Count == 0);
        }, said, typeof(FrmAddEditMedia), fileDialog);

        Assert.Equal(new[] { "تصویر را انتخاب کنید" }, said);
        Assert.StartsWith(S3 + "/dallevan/", url);
        Assert.Equal(200, listed);
        Assert.Equal(404, (int)new HttpClient().GetAsync(url).Result.StatusCode);
        var onServer = HelperAsync.With(App, new List<KeyValue>()).CallWebService<List<MediaView>>(RESTType.GET, "api/v2/media/list?cid=1&tag=shop&keyType=1&keyId=7&mType=1").Result;
        Assert.Empty(onServer.FetchData);
    }

    [Fact]
    public void Locate_LoadsProvincesAndTheirCities_WithThePreselectedOnes()
    {
        FrmLocate frm = null!;
        Script(async () =>
        {
            // The two numbers choose the preselected province and city, whose names are checked
            // after OK.
            frm = new FrmLocate(2, 22, App);
            frm.Show();
            var combos = frm.Controls.OfType<ComboBox>().ToList();
            await Until(() => combos.All(c => c.Items.Count > 0));
            frm.Controls.OfType<Button>().Single().PerformClick();
        }, new List<string>());

        Assert.Equal(DialogResult.OK, frm.DialogResult);
        Assert.Equal(("اصفهان", "کاشان"), (frm.state.Name, frm.city.Name));
    }

    [Fact]
    public async Task Sms_SendsThroughTheGateway_AndReadsItsData()
    {
        // GatewayUrl is static; a fresh random user starts with its own credit, so the decrement
        // of one is checked against that user alone.
        SolrirexPayamakHelper.GatewayUrl = Sms;
        var user = "u" + Guid.NewGuid().ToString("N");
        var before = JObject.Parse((await SolrirexPayamakHelper.CheckCreadit(user, "p")).FetchData);
        var sent = await SolrirexPayamakHelper.SendSms(user, "p", "", "کد شما 1234", "09121234567");
        var after = await SolrirexPayamakHelper.CheckCreadit(user, "p");
        var refused = await SolrirexPayamakHelper.SendSms("", "p", "", "x", "09121234567");

        Assert.False(sent.HasError);
        Assert.Equal(200, after.Code);
        var data = JObject.Parse(after.FetchData);
        Assert.Equal((int)before["credit"]! - 1, (int)data["credit"]!);
        // After the first value, the sent record holds the sender, the receiver and the text; the
        // sender is filled by the gateway because an empty one was passed.
        Assert.Equal("+9810000000|09121234567|کد شما 1234", string.Join("|", data["sent"]!.Single().Values().Skip(1)));
        Assert.True(refused.HasError);
        // An empty user name is refused with HasError and a Persian error message.
        Assert.StartsWith("خطایی در حین ارسال پیامک رخ داده است", refused.ErrorMessage);
    }
}
