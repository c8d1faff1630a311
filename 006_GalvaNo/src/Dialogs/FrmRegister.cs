/*
 * Runs the registration dialog. It loads a product catalog from a web API, lets the user pick an
 * accounting package, a plan and extra user seats, and shows the price with VAT as the counts
 * change. It then checks the user's inputs, verifies the mobile number with a code dialog, and
 * posts the account to the server. The shared AdminView in Admin collects plan limits from the
 * seat counters and contact data from the fields, and holds the server's answer once registration
 * succeeds. Load must finish fetching the catalog before the plan combo and the seat counters are
 * used, because every handler reads _paProductses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CyviTec.Model;
using CyviTec.Tools;
using CyviTec.WebService;
using EvveRen.Dialogs;
using Newtonsoft.Json;
using GaldaTec.ViewModels;
using GaldaTec.ViewModels.Admin;
using GaldaTec.ViewModels.Products;
using GalvaNo.Properties;
namespace GalvaNo.Dialogs
{
    public partial class FrmRegister : XtraForm
    {
        #region Variables 

        /// <summary>
        /// Short location codes from the locate dialog. They are set only by btn_refreshstate_Click
        /// and are put in front of the mobile number to build the user name.
        /// </summary>
        string chcity; string chstate;

        /// <summary>
        /// Full catalog from the server, holding both the top-level plans (Parent "0") and the
        /// add-on seat products that the counter handlers and CalcSum look up by Code.
        /// </summary>
        private List<PAProducts> _paProductses;

        /// <summary>
        /// Account that is built up during the dialog and posted on register. After a successful
        /// post it is replaced by the server's copy, so a caller can read it once DialogResult is
        /// OK.
        /// </summary>
        public AdminView Admin;
        /// <summary>
        /// Catalog entry matching the combo's current value, set on every plan change; the seat
        /// handlers and CalcSum read its ID, Type, DefaultUsers and prices.
        /// </summary>
        public PAProducts _selectedProduct;

        private string _baseapiurl { get; set; }
        private List<KeyValue> _webHeaders { get; set; }
        private int _agency { get; set; }

        private string _defaultSelected { get; set; }
        private bool _isAdmin { get; set; }
        private string AccName { get; set; }
        private string _creatorTitle { get; set; }
        private string _giftCode { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Only stores its arguments; no network call happens here, because the catalog is fetched
        /// in the Load handler.
        /// </summary>
        public FrmRegister(
            string url,
            List<KeyValue> webHeaders,
            int agency=0,
            string creatorTitle = "ثبت نام از نرم افزار",
            string giftCode = "",
            string defaultSelected = "G",
            bool IsAdmin = false,
            string accName = "Solrirex"
            )
        {
            InitializeComponent();
            // The designer places labelDashboardDes at x=476, outside a 475-wide form. Fixing the
            // width and moving the label onto panelProduct's position lets checkDashboard swap the
            // two in the same spot.
            Width = 475;
            labelDashboardDes.Top = panelProduct.Top;
            labelDashboardDes.Left = panelProduct.Left;
            _defaultSelected = defaultSelected;
            _isAdmin = IsAdmin;
            AccName = accName;
            Admin = new AdminView();
            // A two-character placeholder keeps the length check (<= 5) true, so the first
            // register click fetches the role pattern.
            Admin.LimitsS = "[]";
            // The handler is registered on a static event, so it must be removed in FormClosing,
            // or a closed form would stay subscribed.
            RestApi.RequestHandler += MyMethod;
            _baseapiurl = url;
            _webHeaders = webHeaders;
            _agency = agency;
            _creatorTitle = creatorTitle;
            _giftCode = giftCode;
        }

        #endregion

        #region Events Click

        private void btn_close_Click(object sender, EventArgs e) => Close();

        /// <summary>
        /// Fetches the catalog once. Status 0 fills _paProductses from the JSON message. Status 1
        /// and transport failures show a message and close the form. Any other status leaves
        /// _paProductses null, and the Load handler then skips binding plans.
        /// </summary>
        public async Task InitializePAProducts()
        {
            string path = "api/Tools/GetPAProducts/0";
            ResultApi<LegacyResponse> rout = await RestApi.With(_webHeaders).RunService<LegacyResponse>(RESTType.Get, _baseapiurl, path);
            if (rout.IsSuccess)
            {
                if (rout.Result.status == 0)
                {
                    _paProductses = JsonConvert.DeserializeObject<List<PAProducts>>(rout.Result.message.ToString());
                }
                else if (rout.Result.status == 1)
                {
                    new FrmDialog("توجه", rout.Result.message.ToString()).ShowDialog();
                    // Close runs inside the awaited Load call, so the code that follows in
                    // frm_register_Load still runs after this returns.
                    Close();
                }
            }
            else
            {
                new FrmDialog("توجه", @"لیست محصولات دریافت نشد،مجددا فرم ثبت نام را باز کنید").ShowDialog();
                Close();
            }
        }

        /// <summary>
        /// Register flow: fetch the role pattern if missing, validate, require the rules checkbox,
        /// confirm the mobile by code, then post. Any exception, including a failed lookup of the
        /// selected plan, ends in the generic connection message and brings the button back.
        /// </summary>
        private async void btn_register_Click(object sender, EventArgs e)
        {
            try
            {
                // A pattern of five characters or fewer counts as not yet loaded. GetSamplePattern
                // returns "[]" on failure, so checkInputs rejects the click, and the next click
                // tries again.
                if (Admin.LimitsS.Length <= 5)
                {
                    string type = "";
                    type = _paProductses.FirstOrDefault(x => x.ID == Convert.ToInt32(combo_plan.SelectedValue)).Type;
                    Admin.LimitsS = await GetSamplePattern(type);
                }
                if (checkInputs())
                {
                    if (checkRoles.Checked)
                    {
                        // The account is built and sent only if the code dialog closes with OK;
                        // any other result quietly ends the click.
                        FrmAuthCode fa = new FrmAuthCode(txt_mobile.Text, _baseapiurl, "123457");
                        fa.ShowDialog();
                        if (fa.DialogResult == DialogResult.OK)
                        {
                            Admin.ID = 0;
                            Admin.FullName = txt_name.Text + " " + txt_family.Text;
                            Admin.Mobile = txt_mobile.Text;
                            Admin.Tel = txt_tel.Text;
                            Admin.Address = txt_address.Text;
                            Admin.CompanyName = txt_companyname.Text;
                            Admin.SoftwareUSE = radioGroup1.EditValue.ToString();
                            Admin.State = txt_state.Text;
                            Admin.City = txt_city.Text;
                            Admin.IsDemo = Convert.ToInt16(check_demo.Checked == true ? 1 : 0);
                            // Because txt_state is read-only and checkInputs requires it, the
                            // locate dialog has always set chstate and chcity by this point.
                            Admin.UserName = chstate + chcity + txt_mobile.Text;
                            Admin.Agency = _agency;
                            Admin.Creator = _creatorTitle;
                            Admin.Type = _paProductses.FirstOrDefault(x => x.ID == Convert.ToInt32(combo_plan.SelectedValue)).Type;

                            Admin.Logo = "بدون لوگو";
                            Admin.IsAdmin = 0;
                            Admin.DetectionSRI = "no";
                            Admin.TempPassword = "1234";

                            // Access gets the same Type letter as the selected plan.
                            Admin.Access = Admin.Type;
                            Admin.Online = "B";
                            Admin.AccCode = "0-0-0";

                            Admin.TelegramID = 0;
                            Admin.LatLong = "";
                            Admin.LastBlock = "";
                            string path = "api/v1/Agent/AddEditAdminUser";
                            // The headers are copied into a new list, so the per-request PID and
                            // GiftCode entries never build up in the shared _webHeaders across
                            // repeated clicks.
                            List<KeyValue> webHeaders = new List<KeyValue>();
                            webHeaders.AddRange(_webHeaders);
                            webHeaders.Add(new KeyValue("PID", combo_plan.SelectedValue.ToString()));
                            webHeaders.Add(new KeyValue("GiftCode", txt_giftcode.Text));
                            // The button is hidden while the post runs. MyMethod shows
                            // progressBar1, which the designer places at the same spot.
                            btn_register.Visible = false;

                            ResultApi<LegacyResponse> rout = await RestApi.With(webHeaders).RunService<LegacyResponse>(RESTType.Post, _baseapiurl, path, Admin);

                            if (rout.IsSuccess)
                            {
                                if (rout.Result.status == 0)
                                {
                                    // On success the message is a compressed JSON AdminView. It
                                    // replaces Admin so the caller sees the server-assigned user
                                    // name and ID.
                                    AdminView ad = JsonConvert.DeserializeObject<AdminView>(rout.Result.message.ToString().JDecompress());
                                    Admin = ad;
                                    new FrmDialog("توجه", "ثبت نام موفقیت آمیز بود\nنام کاربر" + ad.UserName + "\nکلمه عبور:1234").ShowDialog();
                                    DialogResult = DialogResult.OK;
                                    Close();
                                }
                                else
                                {
                                    new FrmDialog("توجه", rout.Result.message.ToString()).ShowDialog();
                                }
                            }
                            else
                            {
                                new FrmDialog("توجه", rout.ErrorMessage).ShowDialog();
                            }
                            // Reached after any post result that did not close the form, so the
                            // user can try again.
                            btn_register.Visible = true;
                        }
                    }
                    else
                    {

                        new FrmDialog("توجه", "مشتری گرامی ضمن عرض سلام و تشکر برای ادامه فرایند\nقوانین ثبت نام در پارسیان اندروید را بپذیرید \n همراه همیشگی شما").ShowDialog();
                    }
                }
            }
            catch (Exception)
            {
                new FrmDialog("خطا حین اجرای برنامه", "خطا از اتصال به اینترنت مطمئن شوید").ShowDialog();
                btn_register.Visible = true;
            }


        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure shows its message and returns false.
        /// Failures on text fields also move focus there; state and city get no focus because they
        /// are read-only and filled only by the locate dialog.
        /// </summary>
        private bool checkInputs()
        {
            if (txt_name.Text == "")
            {
                new FrmDialog("توجه", "نام نمی تواند خالی باشد").ShowDialog();
                txt_name.Focus();
                return false;
            }
            if (txt_family.Text == "")
            {
                new FrmDialog("توجه", "فامیل نمی تواند خالی باشد").ShowDialog();
                txt_family.Focus();
                return false;
            }
            if (txt_companyname.Text == "")
            {
                new FrmDialog("توجه", "عنوان شرکت نمی تواند خالی باشد").ShowDialog();
                txt_companyname.Focus();
                return false;
            }
            // Mobile and phone formats are checked by RegexUtils; the KeyPress handlers only limit
            // typing to digits and '.'.
            if (!RegexUtils.CheckMobileNumberFormat(txt_mobile.Text))
            {
                new FrmDialog("توجه", "شماره مویابل صحیح نیست").ShowDialog();
                txt_mobile.Focus();
                return false;
            }
            if (!RegexUtils.CheckTelNumberFormatwithCode(txt_tel.Text))
            {
                new FrmDialog("توجه", "شماره تلفن صحیح نیست").ShowDialog();
                txt_tel.Focus();
                return false;
            }
            if (txt_state.Text.Length == 0)
            {
                new FrmDialog("توجه", "لطفا استان را انتخاب کنید").ShowDialog();
                return false;
            }
            if (txt_city.Text.Length == 0)
            {
                new FrmDialog("توجه", "لطفا شهر را انتخاب کنید").ShowDialog();
                return false;
            }


            // Catches the case where GetSamplePattern fell back to "[]" during this click, so an
            // account is never posted without a role pattern.
            if (Admin.LimitsS.Length <= 5)
            {
                new FrmDialog("توجه", "دسترسی ثبت نشد مجددا دکمه ثبت را کلیک کنید").ShowDialog();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the decompressed pattern for a plan type, or "[]" on a non-zero status, a
        /// transport failure or an exception. Only the transport failure shows a message; the
        /// others stay silent, and the caller detects them by the result's length.
        /// </summary>
        private async Task<string> GetSamplePattern(string roletype)
        {
            try
            {
                ResultApi<LegacyResponse> roles = await RestApi.With(_webHeaders).RunService<LegacyResponse>(RESTType.Get, _baseapiurl, $"api/hesab/getSamplePattern?Code=0&Type=" + roletype);
                if (roles.IsSuccess)
                {
                    if (roles.Result.status == 0)
                    {
                        string sampleuser = roles.Result.message.ToString().JDecompress();
                        return sampleuser;

                    }
                    return "[]";
                }
                else
                {
                    new FrmDialog("توجه", "از اتصال به اینترنت مطمئن شوید و مجددا دکمه ذخیره را کلیک کنید").ShowDialog();
                    return "[]";
                }
            }
            catch (Exception)
            {
                return "[]";
            }

        }
        /// <summary>
        /// Opens the help form without waiting, so the registration form stays usable.
        /// </summary>
        private void btn_help_Click(object sender, EventArgs e)
        {
            FrmHelp _frmHelp = new FrmHelp("http://vendor.example/product/pa");
            _frmHelp.Show();
        }

        #endregion

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Receives RestApi's request notifications: Code 1 shows the progress panel, 0 hides it,
        /// and any other code is ignored. Invoke runs the change on the form's UI thread, whatever
        /// thread raised the event.
        /// </summary>
        public void MyMethod(int Code, string Title)
        {
            Invoke(new MethodInvoker(delegate
            {
                if (Code == 1)
                {
                    progressBar1.Visible = true;
                }
                else if (Code == 0)
                {
                    progressBar1.Visible = false;
                }
            }));

        }

        private async void frm_register_Load(object sender, EventArgs e)
        {
            // The catalog must arrive before the steps below. If it failed, Close has already been
            // requested, and _paProductses is null unless the status was 0.
            await InitializePAProducts();
            // The member names are set before loadPlan assigns DataSource, so binding uses Name
            // for display and ID for SelectedValue from the start.
            combo_plan.DisplayMember = "Name";
            combo_plan.ValueMember = "ID";

            // The Prireren choice is removed unless the host opened the form with Prireren as the
            // accounting package.
            if (AccName != "Prireren")
            {
                RadioGroupItem item = radioGroup1.Properties.Items.Cast<RadioGroupItem>().FirstOrDefault(i => Equals(i.Value, "Prireren"));
                if (item != null)
                {
                    radioGroup1.Properties.Items.Remove(item);
                }

            }
            // Selects the package passed by the host. If that choice was removed above, or the
            // name matches no item, no radio button is selected.
            radioGroup1.EditValue = AccName.Length > 0 ? AccName : "";
            // A preset gift code is filled in and locked for non-admins. Admins can still edit it.
            if (_giftCode != "")
            {
                txt_giftcode.Text = _giftCode;
                txt_giftcode.Enabled = _isAdmin;
            }
            if (_paProductses != null)
            {
                loadPlan();
            }

            // A default plan of "O" hides the dashboard option.
            if (_defaultSelected == "O")
            {
                checkDashboard.Visible = false;
            }

        }

        /// <summary>
        /// Lists the top-level plans offered for the current package. SerialSoft is a comma list of
        /// package names; for example, "A, B" splits and trims to ["A","B"] and matches AccName
        /// "B". The plan whose Type equals _defaultSelected is then selected. With no match, the
        /// combo keeps the first bound plan.
        /// </summary>
        private void loadPlan()
        {
            List<PAProducts> _plans = _paProductses.Where(t => t.Parent == "0" && t.SerialSoft.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Contains(AccName)).ToList();

            // Binding the data source raises SelectedIndexChanged, which fills the counters and
            // Admin limits through combo_visitor_SelectedIndexChanged.
            combo_plan.DataSource = _plans;
            var defaultPlan = _plans.FirstOrDefault(x => x.Parent == "0" && x.Type == _defaultSelected);
            if (defaultPlan != null)
                combo_plan.SelectedValue = defaultPlan.ID;

        }

        /// <summary>
        /// Applies the chosen plan: shows its features, copies the plan's default seat counts into
        /// Admin, and pushes them into the counters. Each counter change runs its ValueChanged
        /// handler, which clamps the value and recomputes the price.
        /// </summary>
        private void combo_visitor_SelectedIndexChanged(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(combo_plan.SelectedValue);
            _selectedProduct = _paProductses.FirstOrDefault(x => x.ID == id);
            lbl_feature.Text = _selectedProduct.Features;
            // DefaultUsers is turned into a set of per-role default counts. These defaults are
            // also the floor for each counter and the number of seats included in the base price.
            var max = DefaultValue.With().GetDefaultValue(_selectedProduct.DefaultUsers);

            Admin.MaxDashboard = max.Dashboard;
            Admin.MaxManagers = max.Manager;
            Admin.MaxVisitors = max.Visitor;
            Admin.MaxCustomers = max.Customer;
            Admin.MaxDrivers = max.Driver;
            Admin.MaxKiosk = max.Kiosk;
            Admin.MaxMeno = max.Meno;
            // Plans of type "L" count their users against the Garson default; all other plans use
            // Users. Both fill the single MaxUsers field.
            if (_selectedProduct.Type == "L")
            {
                Admin.MaxUsers = max.Garson;

            }
            else
            {
                Admin.MaxUsers = max.Users;

            }
            Admin.MaxOnline = max.Online;
            numeric_d.Value = Admin.MaxDashboard;
            numeric_m.Value = Admin.MaxManagers;
            numeric_v.Value = Admin.MaxVisitors;
            numeric_e.Value = Admin.MaxMeno;
            numeric_k.Value = Admin.MaxKiosk;
            numeric_r.Value = Admin.MaxDrivers;
            numeric_e.Value = Admin.MaxMeno;

            // Only one of the two user counters is in use at a time. Type "L" drives numeric_g and
            // zeroes numeric_u; other types do the opposite.
            if (_selectedProduct.Type == "L")
            {
                numeric_u.Value = 0;
                numeric_g.Value = Admin.MaxUsers;

            }
            else
            {
                numeric_g.Value = 0;
                numeric_u.Value = Admin.MaxUsers;
            }

        }

        /// <summary>
        /// Price = plan price minus discount, plus, for each role counted above its default, the
        /// add-on product's net price times the extra seats. VAT is added per item. Example: plan
        /// 1,000,000 − 100,000 = 900,000 with 9% VAT gives 81,000. Two extra managers at 200,000
        /// with 9% VAT add 400,000 and 36,000, giving 1,300,000 + 117,000 = 1,417,000 payable.
        /// </summary>
        private void CalcSum()
        {
            double sum = 0;
            sum = _selectedProduct.CPrice.Value - _selectedProduct.CDiscount.Value;
            double vat = (sum * Convert.ToDouble(_selectedProduct.VatPercent)) / 100;

            var max = DefaultValue.With().GetDefaultValue(_selectedProduct.DefaultUsers);
            // Each block below is the same: the role's count in Admin is compared with the plan
            // default, and the add-on is looked up by the code paired with that role.
            if (Admin.MaxDashboard > max.Dashboard)
            {
                string key = "107";
                var visitor = _paProductses.FirstOrDefault(x => x.Code == key);
                int count = Admin.MaxDashboard - max.Dashboard;
                double _sum = (visitor.CPrice.Value - visitor.CDiscount.Value) * count;
                double _vat = (_sum * Convert.ToDouble(visitor.VatPercent.Value)) / 100;
                vat += _vat;
                sum += _sum;

            }
            if (Admin.MaxManagers > max.Manager)
            {
                string key = "108";
                var visitor = _paProductses.FirstOrDefault(x => x.Code == key);
                int count = Admin.MaxManagers - max.Manager;
                double _sum = (visitor.CPrice.Value - visitor.CDiscount.Value) * count;
                double _vat = (_sum * Convert.ToDouble(visitor.VatPercent.Value)) / 100;
                vat += _vat;
                sum += _sum;


            }
            if (Admin.MaxVisitors > max.Visitor)
            {
                string key = "109";
                var visitor = _paProductses.FirstOrDefault(x => x.Code == key);
                int count = Admin.MaxVisitors - max.Visitor;
                double _sum = (visitor.CPrice.Value - visitor.CDiscount.Value) * count;
                double _vat = (_sum * Convert.ToDouble(visitor.VatPercent.Value)) / 100;
                vat += _vat;
                sum += _sum;


            }

            if (Admin.MaxDrivers > max.Driver)
            {
                string key = "111";
                var visitor = _paProductses.FirstOrDefault(x => x.Code == key);
                int count = Admin.MaxDrivers - max.Driver;
                double _sum = (visitor.CPrice.Value - visitor.CDiscount.Value) * count;
                double _vat = (_sum * Convert.ToDouble(visitor.VatPercent.Value)) / 100;
                vat += _vat;
                sum += _sum;

            }
            if (Admin.MaxKiosk > max.Kiosk)
            {
                string key = "118";
                var visitor = _paProductses.FirstOrDefault(x => x.Code == key);
                int count = Admin.MaxKiosk - max.Kiosk;
                double _sum = (visitor.CPrice.Value - visitor.CDiscount.Value) * count;
                double _vat = (_sum * Convert.ToDouble(visitor.VatPercent.Value)) / 100;
                vat += _vat;
                sum += _sum;

            }
            if (Admin.MaxMeno > max.Meno)
            {
                string key = "122";
                var visitor = _paProductses.FirstOrDefault(x => x.Code == key);
                int count = Admin.MaxMeno - max.Meno;
                double _sum = (visitor.CPrice.Value - visitor.CDiscount.Value) * count;
                double _vat = (_sum * Convert.ToDouble(visitor.VatPercent.Value)) / 100;
                vat += _vat;
                sum += _sum;

            }
            // The user add-on follows the same Type split as combo_visitor_SelectedIndexChanged,
            // so the extra seats are priced against the same default that was used to seed
            // MaxUsers.
            if (_selectedProduct.Type == "L")
            {
                if (Admin.MaxUsers > max.Garson)
                {
                    string key = "114";
                    var user = _paProductses.FirstOrDefault(x => x.Code == key);
                    int count = Admin.MaxUsers - max.Garson;
                    double _sum = (user.CPrice.Value - user.CDiscount.Value) * count;
                    double _vat = (_sum * Convert.ToDouble(user.VatPercent.Value)) / 100;
                    vat += _vat;
                    sum += _sum;


                }
            }
            else
            {
                if (Admin.MaxUsers > max.Users)
                {
                    string key = "110";
                    var user = _paProductses.FirstOrDefault(x => x.Code == key);
                    int count = Admin.MaxUsers - max.Users;
                    double _sum = (user.CPrice.Value - user.CDiscount.Value) * count;
                    double _vat = (_sum * Convert.ToDouble(user.VatPercent.Value)) / 100;
                    vat += _vat;
                    sum += _sum;

                }
            }


            // "#,##0" adds thousands separators and drops decimals, for example 1417000 becomes
            // "1,417,000".
            lbl_price.Text = sum.ToString("#,##0");
            lblSumVat.Text = vat.ToString("#,##0");
            lblPure.Text = ((sum + vat).ToString("#,##0"));

            // The payable total is divided by 10, rounded by Convert.ToInt64 to a whole number
            // (1,417,000 gives 141,700), written in words, and followed by the unit text.
            lbl_horof.Text = Convert.ToInt64(((sum + vat) / 10)).ToString().NumberToString() + " تومان";
        }

        /// <summary>
        /// Picks state and city in a dialog. On OK it fills the read-only boxes with names and
        /// keeps the short Summery codes that are used later in the user name.
        /// </summary>
        private void btn_refreshstate_Click(object sender, EventArgs e)
        {
            FrmLocate locate = new FrmLocate(0, 0, _baseapiurl);
            locate.ShowDialog();
            if (locate.DialogResult == DialogResult.OK)
            {
                txt_state.Text = locate.state.Name;
                txt_city.Text = locate.city.Name;
                chstate = locate.state.Summery;
                chcity = locate.city.Summery;

            }
        }

        /// <summary>
        /// Removes the handler added in the constructor from the static RestApi event.
        /// </summary>
        private void frm_register_FormClosing(object sender, FormClosingEventArgs e)
        {
            RestApi.RequestHandler -= MyMethod;
        }

        /// <summary>
        /// In demo mode the plan and seat panel is disabled, so its values cannot be changed.
        /// </summary>
        private void check_demo_CheckedChanged(object sender, EventArgs e)
        {
            if (check_demo.Checked)
            {
                panelProduct.Enabled = false;
            }
            else
            {
                panelProduct.Enabled = true;
            }
        }

        /// <summary>
        /// Attached to panelProduct's Paint event; it adds no drawing.
        /// </summary>
        private void panel1_Paint_1(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Manager counter. If the add-on with code "108" is missing, the counter is forced to 0.
        /// If the add-on's Parent list (comma-separated plan IDs, for example "16,25") holds the
        /// selected plan's ID, values above the default are kept and lower values snap back to the
        /// default; otherwise the counter is reset to the default. Setting Value inside the handler
        /// raises it again, and the second pass stops because the value no longer changes.
        /// </summary>
        private void numeric_m_ValueChanged(object sender, EventArgs e)
        {
            var man = _paProductses.FirstOrDefault(x => x.Code == "108");
            if (man != null)
            {
                var max = DefaultValue.With().GetDefaultValue(_selectedProduct.DefaultUsers);
                if (man.Parent.Split(new[] { ',' }).Contains(_selectedProduct.ID.ToString()))
                {
                    var value = Convert.ToInt32(numeric_m.Value);
                    if (value > max.Manager)
                    {
                        Admin.MaxManagers = value;
                    }
                    else
                    {
                        Admin.MaxManagers = max.Manager;
                        numeric_m.Value = max.Manager;

                    }
                    // The price is recalculated only when the add-on applies to this plan; a reset
                    // to the default adds no extra cost.
                    CalcSum();
                }
                else
                {
                    numeric_m.Value = max.Manager;

                }

            }
            else
            {
                numeric_m.Value = 0;
            }
        }

        /// <summary>
        /// Visitor counter. It follows the manager pattern, using the add-on coded "109" and the
        /// Visitor default.
        /// </summary>
        private void numeric_v_ValueChanged(object sender, EventArgs e)
        {
            var visitor = _paProductses.FirstOrDefault(x => x.Code == "109");
            if (visitor != null)
            {
                var max = DefaultValue.With().GetDefaultValue(_selectedProduct.DefaultUsers);
                if (visitor.Parent.Split(new[] { ',' }).Contains(_selectedProduct.ID.ToString()))
                {
                    var value = Convert.ToInt32(numeric_v.Value);
                    if (value > max.Visitor)
                    {
                        Admin.MaxVisitors = value;
                    }
                    else
                    {
                        Admin.MaxVisitors = max.Visitor;
                        numeric_v.Value = max.Visitor;

                    }
                    CalcSum();
                }
                else
                {
                    numeric_v.Value = max.Visitor;

                }

            }
            else
            {
                numeric_v.Value = 0;
            }
        }

        /// <summary>
        /// Driver counter. It follows the manager pattern, using the add-on coded "111" and the
        /// Driver default.
        /// </summary>
        private void numeric_r_ValueChanged(object sender, EventArgs e)
        {
            var visitor = _paProductses.FirstOrDefault(x => x.Code == "111");
            if (visitor != null)
            {
                var max = DefaultValue.With().GetDefaultValue(_selectedProduct.DefaultUsers);
                if (visitor.Parent.Split(new[] { ',' }).Contains(_selectedProduct.ID.ToString()))
                {
                    var value = Convert.ToInt32(numeric_r.Value);
                    if (value > max.Driver)
                    {
                        Admin.MaxDrivers = value;
                    }
                    else
                    {
                        Admin.MaxDrivers = max.Driver;
                        numeric_r.Value = max.Driver;

                    }
                    CalcSum();
                }
                else
                {
                    numeric_r.Value = max.Driver;

                }

            }
            else
            {
                numeric_r.Value = 0;
            }
        }

        /// <summary>
        /// General user counter for plans not of type "L", using the add-on coded "110". It writes
        /// to the same MaxUsers field as numeric_g.
        /// </summary>
        private void numeric_u_ValueChanged(object sender, EventArgs e)
        {
            var visitor = _paProductses.FirstOrDefault(x => x.Code == "110");
            if (visitor != null)
            {
                var max = DefaultValue.With().GetDefaultValue(_selectedProduct.DefaultUsers);
                if (visitor.Parent.Split(new[] { ',' }).Contains(_selectedProduct.ID.ToString()))
                {
                    var value = Convert.ToInt32(numeric_u.Value);
                    if (value > max.Users)
                    {
                        Admin.MaxUsers = value;
                    }
                    else
                    {
                        Admin.MaxUsers = max.Users;
                        numeric_u.Value = max.Users;
                    }
                    CalcSum();
                }
                else
                {
                    numeric_u.Value = max.Users;

                }

            }
            else
            {
                numeric_u.Value = 0;
            }
        }

        /// <summary>
        /// Kiosk counter. It follows the manager pattern, using the add-on coded "118" and the
        /// Kiosk default.
        /// </summary>
        private void numeric_k_ValueChanged(object sender, EventArgs e)
        {
            var visitor = _paProductses.FirstOrDefault(x => x.Code == "118");
            if (visitor != null)
            {
                if (visitor != null)
                {
                    var max = DefaultValue.With().GetDefaultValue(_selectedProduct.DefaultUsers);
                    if (visitor.Parent.Split(new[] { ',' }).Contains(_selectedProduct.ID.ToString()))
                    {
                        var value = Convert.ToInt32(numeric_k.Value);
                        if (value > max.Kiosk)
                        {
                            Admin.MaxKiosk = value;
                        }
                        else
                        {
                            Admin.MaxKiosk = max.Kiosk;
                            numeric_k.Value = max.Kiosk;

                        }
                        CalcSum();
                    }
                    else
                    {
                        numeric_k.Value = max.Kiosk;

                    }

                }
                else
                {
                    numeric_k.Value = 0;
                }
            }
            else
            {
                numeric_k.Value = 0;
            }
        }

        /// <summary>
        /// Lets through only control keys, digits and '.', so editing keys such as Backspace still
        /// work. Pasted text is not filtered here, and checkInputs validates the format later.
        /// </summary>
        private void txt_mobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void txt_tel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        private void label29_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Garson counter for type "L" plans, using the add-on coded "114" and the Garson default.
        /// It shares MaxUsers with numeric_u.
        /// </summary>
        private void numeric_g_ValueChanged(object sender, EventArgs e)
        {
            var visitor = _paProductses.FirstOrDefault(x => x.Code == "114");
            if (visitor != null)
            {
                var max = DefaultValue.With().GetDefaultValue(_selectedProduct.DefaultUsers);
                if (visitor.Parent.Split(new[] { ',' }).Contains(_selectedProduct.ID.ToString()))
                {
                    var value = Convert.ToInt32(numeric_g.Value);
                    if (value > max.Garson)
                    {
                        Admin.MaxUsers = value;
                    }
                    else
                    {
                        Admin.MaxUsers = max.Garson;
                        numeric_g.Value = max.Garson;

                    }
                    CalcSum();
                }
                else
                {
                    numeric_g.Value = max.Garson;

                }

            }
            else
            {
                numeric_g.Value = 0;
            }
        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The dashboard option and the product panel take turns in the same spot. Ticking it shows
        /// the description and hides the seat counters.
        /// </summary>
        private void checkDashboard_CheckedChanged(object sender, EventArgs e)
        {
            if (checkDashboard.Checked)
            {
                combo_plan.SelectedValue = 1;
                labelDashboardDes.Visible = true;
                panelProduct.Visible = false;
            }
            else
            {

                // Ticking the dashboard option selects plan ID 1. Unticking it selects 25 for
                // SolrirexPlus and 16 for any other package.
                combo_plan.SelectedValue = AccName == "SolrirexPlus" ? 25:16;
                labelDashboardDes.Visible = false;
                panelProduct.Visible = true;
            }

        }

        /// <summary>
        /// Dashboard counter, with the add-on coded "107". It returns early when the add-on is
        /// missing; otherwise it follows the same clamp-and-recalculate rule as the other counters.
        /// </summary>
        private void numeric_d_ValueChanged(object sender, EventArgs e)
        {
            var visitor = _paProductses.FirstOrDefault(x => x.Code == "107");
            if (visitor == null)
            {
                numeric_d.Value = 0;
                return;
            }
            var max = DefaultValue.With().GetDefaultValue(_selectedProduct.DefaultUsers);
            if (visitor.Parent.Split(new[] { ',' }).Contains(_selectedProduct.ID.ToString()))
            {
                var value = Convert.ToInt32(numeric_d.Value);
                if (value > max.Dashboard)
                {
                    Admin.MaxDashboard = value;
                }
                else
                {
                    Admin.MaxDashboard = max.Dashboard;
                    numeric_d.Value = max.Dashboard;
                }
                CalcSum();
            }
            else
            {
                numeric_d.Value = max.Dashboard;

            }
        }

        private void lbl_feature_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Counter for the add-on coded "122", paired with the Meno default and Admin.MaxMeno.
        /// </summary>
        private void numeric_e_ValueChanged(object sender, EventArgs e)
        {
            var visitor = _paProductses.FirstOrDefault(x => x.Code == "122");
            if (visitor != null)
            {
                var max = DefaultValue.With().GetDefaultValue(_selectedProduct.DefaultUsers);
                if (visitor.Parent.Split(new[] { ',' }).Contains(_selectedProduct.ID.ToString()))
                {
                    var value = Convert.ToInt32(numeric_e.Value);
                    if (value > max.Meno)
                    {
                        Admin.MaxMeno = value;
                    }
                    else
                    {
                        Admin.MaxMeno = max.Meno;
                        numeric_e.Value = max.Meno;
                    }
                    CalcSum();
                }
                else
                {
                    numeric_e.Value = max.Meno;

                }

            }
            else
            {
                numeric_e.Value = 0;
            }
        }

        private void radioGroup1_EditValueChanged(object sender, EventArgs e)
        {
            
           
        }

        /// <summary>
        /// Switching package updates AccName, rebinds the plan list filtered by the new package
        /// (which re-seeds the counters), and shows the matching logo. An unknown value clears the
        /// picture.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            AccName = radioGroup1.EditValue.ToString();
            loadPlan();
            switch (AccName)
            {
                case "Solrirex":
                    pictureAccLogo.Image = Resources.logo_accounting_solrirex;
                    break;
                case "SolrirexPlus":
                    pictureAccLogo.Image = Resources.logo_accounting_solrirexplus;
                        break;
                case "Prireren":
                    pictureAccLogo.Image = Resources.logo_accounting_prireren;
                        break;
                default:
                    pictureAccLogo.Image = null;
                    break;
            }
        }
    }
}
