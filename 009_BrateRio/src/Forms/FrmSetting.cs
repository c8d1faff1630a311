/*
 * A settings form covering three areas: the CRM server connection (URL and API key), the
 * accounting database connection with its accounting user, and the defaults used when inserting
 * factors (invoice and quote factor-type codes and a warehouse code). Stored values are read from
 * Settings.Default on construction and on Load, and written back with Settings.Default.Save. Every
 * lookup handler first calls PrepareAccountingPicker, which needs the accounting connection held
 * by _crm before FrmSearch is opened. The accounting user is saved as soon as it is picked. The
 * three factor picks are kept in fields and saved only by the factor save button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BravoFen;
using BravoFen.Domains.Factors;
using BravoFen.Model;
using BravoFen.Services;
using CalsaNor.Dialogs;
using CalsaNor.Models.Products;
using CalsaNor;
using GalvaNo.DevExpressBase;
using GalvaNo.UserControls;
using BrateRio.Properties;
using BrateRio.Services;

namespace BrateRio.Forms;

public class FrmSetting : JJDevBaseForm
{
    /// <summary>
    /// One CrmSyncService instance is shared by every handler. Save-and-test sets its URL and key,
    /// and its accounting state decides whether the pickers may open.
    /// </summary>
    private readonly CrmSyncService _crm = new();
    /// <summary>
    /// The pending factor choices. A code of 0 or an empty warehouse code means nothing is chosen;
    /// these values reach Settings only through btnSaveFactorSettings_Click.
    /// </summary>
    private int _invoiceTitleCode;
    private int _quoteTitleCode;
    private string _warehouseCode = string.Empty;

    private System.ComponentModel.IContainer components;
    private GroupControl groupControl1;
    private GroupControl groupControl2;
    private TextEdit txtServerUrl;
    private LabelControl labelControl1;
    private TextEdit txtApiKey;
    private LabelControl labelControl2;
    private SimpleButton btnSaveAndTest;
    private Label lblCustomer;
    private DataBaseServerSettings dataBaseServerSettings1;
    private LabelControl labelControl6;
    private ButtonEdit btnAccUser;
    private Label lblSelUser;
    private GroupControl groupControl3;
    private SimpleButton btnSaveFactorSettings;
    private ButtonEdit btnWarehouseCode;
    private LabelControl labelControl5;
    private ButtonEdit btnQuoteTitleCode;
    private LabelControl labelControl4;
    private ButtonEdit btnInvoiceTitleCode;
    private LabelControl labelControl3;

    public FrmSetting()
    {
        InitializeComponent();
        // This runs after InitializeComponent because the designer sets these control properties
        // to null; reversing the order would blank the stored accounting connection.
        dataBaseServerSettings1.softName = Settings.Default.AccSoftware;
        dataBaseServerSettings1.server = Settings.Default.AccServer;
        dataBaseServerSettings1.database = Settings.Default.AccDatabase;
        dataBaseServerSettings1.user = Settings.Default.AccUser;
        dataBaseServerSettings1.password = Settings.Default.AccPassword;
        dataBaseServerSettings1.yearCode = Settings.Default.AccYearCode;
    }

    private void FrmSetting_Load(object sender, EventArgs e)
    {
        txtServerUrl.Text = Settings.Default.CrmUrl;
        txtApiKey.Text = Settings.Default.ApiKey;
        _invoiceTitleCode = Settings.Default.InvoiceTitleCode;
        _quoteTitleCode = Settings.Default.QuoteTitleCode;
        _warehouseCode = Settings.Default.FactorWarehouseCode ?? string.Empty;
        // A stored code of 0 or less shows as empty text rather than "0". A stored 12 shows as
        // "12" without its title, unlike the picker, which writes "12 - title".
        btnInvoiceTitleCode.Text = _invoiceTitleCode > 0 ? _invoiceTitleCode.ToString() : string.Empty;
        btnQuoteTitleCode.Text = _quoteTitleCode > 0 ? _quoteTitleCode.ToString() : string.Empty;
        btnWarehouseCode.Text = _warehouseCode;
        ShowCustomerFromSettings();
        LoadAccUser(Settings.Default.AccUserId);
    }

    private void btnAccUser_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (!PrepareAccountingPicker()) return;

        using var frm = new FrmSearch(LkItems.Users, false, false);
        if (frm.ShowDialog(this) != DialogResult.OK || frm.SelectedItem.Selected is not OptSearchModel user)
            return;
        // A picked user whose Code is not an integer is ignored silently, so nothing is saved and
        // the label is unchanged.
        if (!int.TryParse(user.Code, out var id)) return;
        Settings.Default.AccUserId = id;
        Settings.Default.Save();
        LoadAccUser(id);
    }

    /// <summary>
    /// Resolves the label text in three steps. Id 0 stops before any network call. A failed
    /// connection check shows the same unset text as id 0. Otherwise the fetch result gives either
    /// "FullName -- UserName" or the service's error message.
    /// </summary>
    private async void LoadAccUser(int id)
    {
        if (id == 0)
        {
            lblSelUser.Text = "کاربر تعیین نشده";
            return;
        }

        bool connection = await _crm.CheckAccUserAsync();

        if (!connection)
        {
            lblSelUser.Text = "کاربر تعیین نشده";
            return;
        }

        ResponseAcc<BravoFen.Domains.Accounts.AccUser> res =
            await AccService.With(_crm.GetAccountingConnection()).FetchAccUserAsync(id);

        lblSelUser.Text = !res.HasError ? (res.Response.FullName + " -- " + res.Response.UserName) : res.ErrorMessage;
    }

    private void btnSaveFactorSettings_Click(object sender, EventArgs e)
    {
        // There is no validation here, so if nothing was picked, 0 and an empty warehouse code are
        // stored.
        Settings.Default.InvoiceTitleCode = _invoiceTitleCode;
        Settings.Default.QuoteTitleCode = _quoteTitleCode;
        Settings.Default.FactorWarehouseCode = _warehouseCode;
        Settings.Default.Save();
        Toast("تنظیمات درج فاکتور ذخیره شد", 1500);
    }

    private void btnInvoiceTitleCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (!PrepareAccountingPicker()) return;
        using var frm = new FrmSearch(LkItems.FactorType, false, false, "", "کد نوع فاکتور");
        if (frm.ShowDialog(this) != DialogResult.OK || frm.SelectedItem.Selected is not FactorTypes ft)
            return;
        // Only the numeric code is kept. The "code - title" text is for display only, and Load
        // shows the bare code later.
        _invoiceTitleCode = ft.Code;
        btnInvoiceTitleCode.Text = $"{ft.Code} - {ft.Title}";
    }

    private void btnQuoteTitleCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (!PrepareAccountingPicker()) return;
        using var frm = new FrmSearch(LkItems.FactorType, false, false, "", "کد نوع پیش‌فاکتور");
        if (frm.ShowDialog(this) != DialogResult.OK || frm.SelectedItem.Selected is not FactorTypes ft)
            return;
        _quoteTitleCode = ft.Code;
        btnQuoteTitleCode.Text = $"{ft.Code} - {ft.Title}";
    }

    private void btnWarehouseCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (!PrepareAccountingPicker()) return;
        using var frm = new FrmSearch(LkItems.Warehouse, false, false, "", "کد انبار");
        if (frm.ShowDialog(this) != DialogResult.OK || frm.SelectedItem.Selected is not BravoFen.Domains.Products.Storehouse wh)
            return;
        // A null warehouse code is stored as empty, which matches the "not chosen" meaning used on
        // Load.
        _warehouseCode = wh.Code ?? string.Empty;
        btnWarehouseCode.Text = $"{wh.Code} - {wh.Name}";
    }

    /// <summary>
    /// Shows a warning and returns false when _crm has no accounting configuration. Otherwise it
    /// sets the CalsaNor service wrapper to the accounting connection before the caller opens
    /// FrmSearch.
    /// </summary>
    private bool PrepareAccountingPicker()
    {
        if (!_crm.IsAccountingConfigured)
        {
            XtraMessageBox.Show(
                "ابتدا اتصال حسابداری را ذخیره کنید.",
                "توجه",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
            return false;
        }

        CalsaNorConstants.AccountServiceWrapper.setConnection(_crm.GetAccountingConnection());
        return true;
    }

    private async void btnSaveAndTest_Click(object? sender, EventArgs e)
    {
        // Both inputs are trimmed, so a value made only of spaces fails the checks below and the
        // matching editor gets focus.
        string url = txtServerUrl.Text?.Trim() ?? string.Empty;
        string key = txtApiKey.Text?.Trim() ?? string.Empty;

        if (string.IsNullOrWhiteSpace(url))
        {
            XtraMessageBox.Show("آدرس سرور را وارد کنید.", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtServerUrl.Focus();
            return;
        }

        if (string.IsNullOrWhiteSpace(key))
        {
            XtraMessageBox.Show("API Key را وارد کنید.", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtApiKey.Focus();
            return;
        }

        // The button stays disabled across the await so a second click cannot start a parallel
        // test; finally turns it back on whether the test succeeds or fails.
        btnSaveAndTest.Enabled = false;
        lblCustomer.Text = "در حال تست اتصال…";

        try
        {
            _crm.BaseUrl = url;
            _crm.ApiKey = key;
            // URL and key are saved before the tenant request, so they stay stored even when the
            // test throws. Only the tenant is saved after success alone.
            _crm.SaveSettings();

            var tenant = await _crm.FetchTenantInfoAsync();
            _crm.SaveTenant(tenant);

            ShowCustomerFromSettings();

            XtraMessageBox.Show(
                "اتصال موفق بود و اطلاعات ذخیره شد.",
                "تنظیمات",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
            // On failure the label turns red, but the previously saved tenant is left in place.
            lblCustomer.Text = "خطا در اتصال";
            lblCustomer.ForeColor = System.Drawing.Color.Firebrick;
            XtraMessageBox.Show(
                ex.Message,
                "خطا در تست اتصال",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }
        finally
        {
            btnSaveAndTest.Enabled = true;
        }
    }

    /// <summary>
    /// The label is grey when no tenant is saved and green when one is.
    /// </summary>
    private void ShowCustomerFromSettings()
    {
        var tenant = _crm.GetSavedTenant();
        lblCustomer.Text = FormatCustomerLine(tenant);
        lblCustomer.ForeColor = tenant is null
            ? System.Drawing.Color.Gray
            : System.Drawing.Color.ForestGreen;
    }

    /// <summary>
    /// Title is preferred over Name for the company. Each part carries its own separator, and the
    /// mobile part ends with a newline so the address goes on a second line. Example: empty Title,
    /// Name "X", Status "active" and no Mobile or Address gives the company part, then " وضعیت:
    /// active - ". When every field is blank, the result is the same text as for a null tenant.
    /// </summary>
    private static string FormatCustomerLine(Models.TenantInfo? tenant)
    {
        if (tenant is null)
            return "مشتری ذخیره نشده است.";

        var parts = new List<string>();
        var company = !string.IsNullOrWhiteSpace(tenant.Title) ? tenant.Title : tenant.Name;
        if (!string.IsNullOrWhiteSpace(company))
            parts.Add("نام شرکت : " + company + " - ");
        if (!string.IsNullOrWhiteSpace(tenant.Status))
            parts.Add(" وضعیت: " + tenant.Status + " - ");
        if (!string.IsNullOrWhiteSpace(tenant.Mobile))
            parts.Add(" موبایل : " + tenant.Mobile + "\n");
        if(!string.IsNullOrWhiteSpace(tenant.Address))
            parts.Add("آدرس : " + tenant.Address);
        return parts.Count > 0 ? string.Join("", parts) : "مشتری ذخیره نشده است.";
    }

    /// <summary>
    /// Called by the database settings control. When result is false, nothing is copied into
    /// Settings and only the failure toast is shown.
    /// </summary>
    private void dataBaseServerSettings1_OnButtonSaveClick(bool result)
    {
        if (result)
        {
            Settings.Default.AccSoftware = dataBaseServerSettings1.softName;
            Settings.Default.AccServer = dataBaseServerSettings1.server;
            Settings.Default.AccDatabase = dataBaseServerSettings1.database;
            Settings.Default.AccUser = dataBaseServerSettings1.user;
            Settings.Default.AccPassword = dataBaseServerSettings1.password;
            Settings.Default.AccYearCode = dataBaseServerSettings1.yearCode;
            Settings.Default.Save();
            Toast("با موفقیت ذخیره شد", 1500);
        }
        else
        {
            Toast("تنظیمات بانک اطلاعاتی ثبت نشد", 1500);
        }
    }

    private void groupControl2_Paint(object? sender, PaintEventArgs e)
    {

    }

    /// <summary>
    /// Disposes the designer component container before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. It wires every event handler used above and sets the database control's
    /// properties to null, which the constructor then overwrites.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetting));
        groupControl1 = new GroupControl();
        lblCustomer = new Label();
        btnSaveAndTest = new SimpleButton();
        txtApiKey = new TextEdit();
        labelControl2 = new LabelControl();
        txtServerUrl = new TextEdit();
        labelControl1 = new LabelControl();
        groupControl2 = new GroupControl();
        dataBaseServerSettings1 = new DataBaseServerSettings();
        labelControl6 = new LabelControl();
        btnAccUser = new ButtonEdit();
        lblSelUser = new Label();
        groupControl3 = new GroupControl();
        btnSaveFactorSettings = new SimpleButton();
        btnWarehouseCode = new ButtonEdit();
        labelControl5 = new LabelControl();
        btnQuoteTitleCode = new ButtonEdit();
        labelControl4 = new LabelControl();
        btnInvoiceTitleCode = new ButtonEdit();
        labelControl3 = new LabelControl();
        ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
        groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)txtApiKey.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtServerUrl.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
        groupControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)btnAccUser.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
        groupControl3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)btnWarehouseCode.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnQuoteTitleCode.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)btnInvoiceTitleCode.Properties).BeginInit();
        SuspendLayout();
        // 
        // groupControl1
        // 
        groupControl1.Controls.Add(lblCustomer);
        groupControl1.Controls.Add(btnSaveAndTest);
        groupControl1.Controls.Add(txtApiKey);
        groupControl1.Controls.Add(labelControl2);
        groupControl1.Controls.Add(txtServerUrl);
        groupControl1.Controls.Add(labelControl1);
        groupControl1.Location = new System.Drawing.Point(3, 0);
        groupControl1.Name = "groupControl1";
        groupControl1.Size = new System.Drawing.Size(640, 175);
        groupControl1.TabIndex = 0;
        groupControl1.Text = "BrateRio تنظیمات اتصال به";
        // 
        // lblCustomer
        // 
        lblCustomer.Font = new System.Drawing.Font("BenyaminNum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        lblCustomer.Location = new System.Drawing.Point(7, 84);
        lblCustomer.Name = "lblCustomer";
        lblCustomer.Size = new System.Drawing.Size(564, 85);
        lblCustomer.TabIndex = 5;
        // 
        // btnSaveAndTest
        // 
        btnSaveAndTest.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        btnSaveAndTest.Appearance.Options.UseFont = true;
        btnSaveAndTest.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnSaveAndTest.ImageOptions.SvgImage");
        btnSaveAndTest.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
        btnSaveAndTest.Location = new System.Drawing.Point(5, 26);
        btnSaveAndTest.Name = "btnSaveAndTest";
        btnSaveAndTest.Size = new System.Drawing.Size(139, 26);
        btnSaveAndTest.TabIndex = 4;
        btnSaveAndTest.Text = "ذخیره و تست";
        btnSaveAndTest.Click += btnSaveAndTest_Click;
        // 
        // txtApiKey
        // 
        txtApiKey.Location = new System.Drawing.Point(5, 55);
        txtApiKey.Name = "txtApiKey";
        txtApiKey.Properties.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        txtApiKey.Properties.Appearance.Options.UseFont = true;
        txtApiKey.Size = new System.Drawing.Size(566, 26);
        txtApiKey.TabIndex = 3;
        // 
        // labelControl2
        // 
        labelControl2.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        labelControl2.Appearance.Options.UseFont = true;
        labelControl2.Location = new System.Drawing.Point(577, 58);
        labelControl2.Name = "labelControl2";
        labelControl2.Size = new System.Drawing.Size(38, 19);
        labelControl2.TabIndex = 2;
        labelControl2.Text = "API Key";
        // 
        // txtServerUrl
        // 
        txtServerUrl.Location = new System.Drawing.Point(145, 26);
        txtServerUrl.Name = "txtServerUrl";
        txtServerUrl.Properties.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        txtServerUrl.Properties.Appearance.Options.UseFont = true;
        txtServerUrl.Size = new System.Drawing.Size(426, 26);
        txtServerUrl.TabIndex = 1;
        // 
        // labelControl1
        // 
        labelControl1.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        labelControl1.Appearance.Options.UseFont = true;
        labelControl1.Location = new System.Drawing.Point(577, 29);
        labelControl1.Name = "labelControl1";
        labelControl1.Size = new System.Drawing.Size(52, 19);
        labelControl1.TabIndex = 0;
        labelControl1.Text = "آدرس سرور";
        // 
        // groupControl2
        // 
        groupControl2.Controls.Add(lblSelUser);
        groupControl2.Controls.Add(btnAccUser);
        groupControl2.Controls.Add(labelControl6);
        groupControl2.Controls.Add(dataBaseServerSettings1);
        groupControl2.Location = new System.Drawing.Point(3, 178);
        groupControl2.Name = "groupControl2";
        groupControl2.Size = new System.Drawing.Size(640, 185);
        groupControl2.TabIndex = 1;
        groupControl2.Text = "حسابداری";
        groupControl2.Paint += groupControl2_Paint;
        // 
        // dataBaseServerSettings1
        // 
        dataBaseServerSettings1.database = null;
        dataBaseServerSettings1.localConnectionString = null;
        dataBaseServerSettings1.Location = new System.Drawing.Point(306, 26);
        dataBaseServerSettings1.Name = "dataBaseServerSettings1";
        dataBaseServerSettings1.password = null;
        dataBaseServerSettings1.server = null;
        dataBaseServerSettings1.Size = new System.Drawing.Size(330, 151);
        dataBaseServerSettings1.softName = null;
        dataBaseServerSettings1.TabIndex = 0;
        dataBaseServerSettings1.user = null;
        dataBaseServerSettings1.yearCode = null;
        dataBaseServerSettings1.OnButtonSaveClick += new DataDataBaseSaveClick(dataBaseServerSettings1_OnButtonSaveClick);
        // 
        // labelControl6
        // 
        labelControl6.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        labelControl6.Appearance.Options.UseFont = true;
        labelControl6.Location = new System.Drawing.Point(200, 30);
        labelControl6.Name = "labelControl6";
        labelControl6.Size = new System.Drawing.Size(97, 19);
        labelControl6.TabIndex = 1;
        labelControl6.Text = "کاربر نرم افزار حسابداری";
        // 
        // btnAccUser
        // 
        btnAccUser.Location = new System.Drawing.Point(10, 55);
        btnAccUser.Name = "btnAccUser";
        btnAccUser.Properties.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        btnAccUser.Properties.Appearance.Options.UseFont = true;
        btnAccUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        btnAccUser.Properties.ReadOnly = true;
        btnAccUser.Size = new System.Drawing.Size(287, 26);
        btnAccUser.TabIndex = 2;
        btnAccUser.ButtonClick += btnAccUser_ButtonClick;
        // 
        // lblSelUser
        // 
        lblSelUser.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        lblSelUser.Location = new System.Drawing.Point(10, 85);
        lblSelUser.Name = "lblSelUser";
        lblSelUser.Size = new System.Drawing.Size(287, 40);
        lblSelUser.TabIndex = 3;
        lblSelUser.Text = "کاربر تعیین نشده";
        // 
        // groupControl3
        // 
        groupControl3.Controls.Add(btnSaveFactorSettings);
        groupControl3.Controls.Add(btnWarehouseCode);
        groupControl3.Controls.Add(labelControl5);
        groupControl3.Controls.Add(btnQuoteTitleCode);
        groupControl3.Controls.Add(labelControl4);
        groupControl3.Controls.Add(btnInvoiceTitleCode);
        groupControl3.Controls.Add(labelControl3);
        groupControl3.Location = new System.Drawing.Point(3, 365);
        groupControl3.Name = "groupControl3";
        groupControl3.Size = new System.Drawing.Size(640, 110);
        groupControl3.TabIndex = 2;
        groupControl3.Text = "درج فاکتور در حسابداری";
        // 
        // btnSaveFactorSettings
        // 
        btnSaveFactorSettings.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        btnSaveFactorSettings.Appearance.Options.UseFont = true;
        btnSaveFactorSettings.Location = new System.Drawing.Point(5, 34);
        btnSaveFactorSettings.Name = "btnSaveFactorSettings";
        btnSaveFactorSettings.Size = new System.Drawing.Size(139, 26);
        btnSaveFactorSettings.TabIndex = 6;
        btnSaveFactorSettings.Text = "ذخیره";
        btnSaveFactorSettings.Click += btnSaveFactorSettings_Click;
        // 
        // btnWarehouseCode
        // 
        btnWarehouseCode.Location = new System.Drawing.Point(432, 66);
        btnWarehouseCode.Name = "btnWarehouseCode";
        btnWarehouseCode.Properties.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        btnWarehouseCode.Properties.Appearance.Options.UseFont = true;
        btnWarehouseCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        btnWarehouseCode.Properties.ReadOnly = true;
        btnWarehouseCode.Size = new System.Drawing.Size(139, 26);
        btnWarehouseCode.TabIndex = 5;
        btnWarehouseCode.ButtonClick += btnWarehouseCode_ButtonClick;
        // 
        // labelControl5
        // 
        labelControl5.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        labelControl5.Appearance.Options.UseFont = true;
        labelControl5.Location = new System.Drawing.Point(577, 69);
        labelControl5.Name = "labelControl5";
        labelControl5.Size = new System.Drawing.Size(32, 19);
        labelControl5.TabIndex = 4;
        labelControl5.Text = "کد انبار";
        // 
        // btnQuoteTitleCode
        // 
        btnQuoteTitleCode.Location = new System.Drawing.Point(187, 34);
        btnQuoteTitleCode.Name = "btnQuoteTitleCode";
        btnQuoteTitleCode.Properties.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        btnQuoteTitleCode.Properties.Appearance.Options.UseFont = true;
        btnQuoteTitleCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        btnQuoteTitleCode.Properties.ReadOnly = true;
        btnQuoteTitleCode.Size = new System.Drawing.Size(139, 26);
        btnQuoteTitleCode.TabIndex = 3;
        btnQuoteTitleCode.ButtonClick += btnQuoteTitleCode_ButtonClick;
        // 
        // labelControl4
        // 
        labelControl4.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        labelControl4.Appearance.Options.UseFont = true;
        labelControl4.Location = new System.Drawing.Point(332, 37);
        labelControl4.Name = "labelControl4";
        labelControl4.Size = new System.Drawing.Size(85, 19);
        labelControl4.TabIndex = 2;
        labelControl4.Text = "کد نوع پیش‌فاکتور";
        // 
        // btnInvoiceTitleCode
        // 
        btnInvoiceTitleCode.Location = new System.Drawing.Point(432, 34);
        btnInvoiceTitleCode.Name = "btnInvoiceTitleCode";
        btnInvoiceTitleCode.Properties.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        btnInvoiceTitleCode.Properties.Appearance.Options.UseFont = true;
        btnInvoiceTitleCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        btnInvoiceTitleCode.Properties.ReadOnly = true;
        btnInvoiceTitleCode.Size = new System.Drawing.Size(139, 26);
        btnInvoiceTitleCode.TabIndex = 1;
        btnInvoiceTitleCode.ButtonClick += btnInvoiceTitleCode_ButtonClick;
        // 
        // labelControl3
        // 
        labelControl3.Appearance.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        labelControl3.Appearance.Options.UseFont = true;
        labelControl3.Location = new System.Drawing.Point(574, 37);
        labelControl3.Name = "labelControl3";
        labelControl3.Size = new System.Drawing.Size(61, 19);
        labelControl3.TabIndex = 0;
        labelControl3.Text = "کد نوع فاکتور";
        // 
        // FrmSetting
        // 
        Appearance.Options.UseFont = true;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 19F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(645, 483);
        Controls.Add(groupControl3);
        Controls.Add(groupControl2);
        Controls.Add(groupControl1);
        IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("FrmSetting.IconOptions.Icon");
        Name = "FrmSetting";
        RightToLeft = RightToLeft.Yes;
        Text = "تنظیمات ";
        Load += FrmSetting_Load;
        ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
        groupControl1.ResumeLayout(false);
        groupControl1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)txtApiKey.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtServerUrl.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
        groupControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)btnAccUser.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
        groupControl3.ResumeLayout(false);
        groupControl3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)btnWarehouseCode.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnQuoteTitleCode.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)btnInvoiceTitleCode.Properties).EndInit();
        ResumeLayout(false);
    }
}
