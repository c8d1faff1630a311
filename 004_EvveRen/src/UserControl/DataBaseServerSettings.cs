using BravoFen.Model;
using CyviTec.Model;
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace EvveRen.UserControl
{
    public partial class DataBaseServerSettings : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds the parts of the connection returned to the host; each part is copied here from
        /// the builder or the text boxes.
        /// </summary>
        ConnectionString _connection = null;

        /// <summary>
        /// نوع نرم افزار 
        /// </summary>
        public string SoftwareAccount { get; set; }
        /// <summary>
        /// دسترسی به تنظیمات اتصال بانک اطلاعاتی
        /// </summary>
        public OleDbConnectionStringBuilder ConnectionStringBuilder { get { return _con; } }
        /// <summary>
        /// مقدار اتصال بانک اطلاعاتی
        /// </summary>
        public ConnectionString ConnectionString { get => _connection; set => _connection = value; }

        /// <summary>
        /// Builder for the OLE DB string, created in RefreshConnection; until that runs it is null.
        /// </summary>
        OleDbConnectionStringBuilder _con;

        public event DataDataBaseSaveClick OnButtonSaveClick;
        private bool loadcompleted;

        private Color _appbackcolor;
        /// <summary>
        /// تنظیم کننده رنگ زمینه صفعه 
        /// </summary>
        public Color AppBackColor { get => _appbackcolor; set => _appbackcolor = value; }

        /// <summary>
        /// سازنده دیتا بیس سرور
        /// </summary>
        public DataBaseServerSettings()
        {
            InitializeComponent();
            _connection = new ConnectionString();
        }

        /// <summary>
        /// بار کردن سرور ها
        /// </summary>
        /// <param name="sender"> آبجکت کنترلر </param>
        /// <param name="e">ایونت های مربوط به آن</param>
        private void btn_loadservers_Click(object sender, EventArgs e)
        {
            var f = new Dialogs.FrmServerList();
            // The host is hidden while the modal list is open and shown again once it closes,
            // whatever the result.
            this.Parent.Hide();
            f.ShowDialog();
            this.Parent.Show();

            if (f.DialogResult == DialogResult.OK)
            {
                // Both the builder and the text box get the choice, trimmed of spaces.
                _con["Data Source"] = f.SelectedServer.Trim();
                txt_serverdbname.Text = f.SelectedServer.Trim();
            }
        }

        /// <summary>
        /// رفرش کردن سرور های موجود در بانک اطلاعاتی
        /// </summary>
        /// <param name="sender"> آبجکت کنترلر </param>
        /// <param name="e">ایونت های مربوط به آن</param>
        private void btn_refreshserver_Click(object sender, EventArgs e)
        {
            refreshServer();
        }

        /// <summary>
        /// رفرش سرور در نرم افزار
        /// </summary>
        private void refreshServer()
        {
            try
            {
                string machinename = Environment.MachineName;
                if (SoftwareAccount == "Solrirex")
                {
                    txt_serverdbname.Text = machinename.ToString();
                }
                else if (SoftwareAccount == "Prireren")
                {
                    // Example: machine "pc-01" gives "PC-01\SOKANEXPRESS".
                    txt_serverdbname.Text = string.Format("{0}{1}", machinename.ToUpper(), "\\SOKANEXPRESS");
                }
                else
                {
                    txt_serverdbname.Text = machinename.ToString();
                }
                // The builder gets only the bare machine name, while for Prireren the text box gets
                // "NAME\SOKANEXPRESS"; the text box value is the one used once the connection is
                // tested.
                _con["Data Source"] = machinename.ToString();
            }
            catch { }
        }


        /// <summary>
        /// نشان دادن (تیلیک بودن گزینه )
        /// </summary>
        /// <param name="sender">آبجکت ارسال کننده رخداد</param>
        /// <param name="e">ارگیومنت های همراه رخداد</param>
        private void check_sa_CheckedChanged(object sender, EventArgs e)
        {
            // Before loading ends this handler does nothing, so a Checked value set from code
            // leaves the builder as it is.
            if (loadcompleted)
            {
                if (check_sa.Checked)
                {
                    _con["user id"] = "sa";
                }
                else
                {
                    _con.Remove("user id");
                }
            }

        }

        /// <summary>
        /// نشان دادن (تیلیک بودن گزینه )
        /// </summary>
        /// <param name="sender">آبجکت ارسال کننده رخداد</param>
        /// <param name="e">ارگیومنت های همراه رخداد</param>
        public void check_passwordBank_CheckedChanged(object sender, EventArgs e)
        {
            // While loading, checking this box only mirrors a saved password, so no prompt is
            // shown.
            if (loadcompleted)
            {
                if (check_passwordBank.Checked)
                {
                    var f = new Dialogs.FrmInputText("", "کلمه عبور  بانک اطلاعاتی را وارد کنید", InputTypeText.TXT_TEXT, 0);
                    f.ShowDialog();
                    if (f.DialogResult == DialogResult.OK)
                    {
                        _con["Password"] = f.SelectedText;
                    }

                    // If the dialog is cancelled the box stays checked while no Password key is
                    // added, so the two can disagree.
                    return;
                }
                _con.Remove("Password");
            }
        }

        /// <summary>
        /// بار گذاری بانک اطلاعاتی
        /// </summary>
        /// <param name="sender">آبجکت کنترلر</param>
        /// <param name="e">ایونت های مربوط به آن</param>
        private void btn_loaddb_Click(object sender, EventArgs e)
        {
            if (txt_serverdbname.Text != "")
            {
                string username = "";
                if (check_sa.Checked == true)
                {
                    username = "sa";
                }
                string password = "";
                // The password comes from the builder instead of the checkbox, so one set while
                // loading is passed on as well.
                if (_con.ContainsKey("Password"))
                {
                    password = _con["Password"].ToString();
                }
                // The login passed here depends only on check_sa, with "sa" as the sole user name
                // and an empty string when unchecked.
                var f = new Dialogs.FrmDataBaseList(txt_serverdbname.Text, username, password, SoftwareAccount, "");
                this.Parent.Hide();
                f.ShowDialog();
                this.Parent.Show();
                if (f.DialogResult == DialogResult.OK)
                {
                    txt_dbname.Text = f.DbSelected;
                    _con["Initial Catalog"] = f.DbSelected;
                }
            }
            else
            {
                Dialogs.FrmToast f2 = new Dialogs.FrmToast("هیچ سروری انتخاب نشده است", 1500);
                f2.ShowDialog();
            }
        }

        /// <summary>
        /// کلیک کنترل
        /// </summary>
        private void btn_databaseserver_Click(object sender, EventArgs e)
        {
            LegacyResponseT<ConnectionString> message = new LegacyResponseT<ConnectionString>();

            // CheckValues returns true when a field is empty, and the click stops with the error
            // already shown.
            if (CheckValues())
                return;

            lbl_error.Text = string.Empty;
            _con["Data Source"] = txt_serverdbname.Text.Trim();
            _connection.DataSource = txt_serverdbname.Text.Trim();
            _con["Initial Catalog"] = txt_dbname.Text;
            _connection.InitCatalogue = txt_dbname.Text;
            _con["Provider"] = "SQLOLEDB";
            _connection.ProviderName = "SQLOLEDB";
            // A user id and integrated security are not kept together: with "user id" the Windows
            // login is removed, without it SSPI is added, so exactly one way to log in is used.
            if (_con.ContainsKey("user id"))
            {
                _con.Remove("Integrated Security");
                _connection.UserId = _con["user id"].ToString();
            }
            else
            {
                // Add on a builder sets the key even when it is already there, so pressing the
                // button twice gives no error here.
                _con.Add("Integrated Security", "SSPI");
                _connection.UserId = "";
            }
            if (_con.ContainsKey("Password"))
            {
                _connection.Password = _con["Password"].ToString();
            }
            var sqlcon = new OleDbConnection(_con.ConnectionString);

            try
            {

                sqlcon.Open();
                // For Prireren the Provider key is taken out only after a successful open, so the
                // test runs with SQLOLEDB but the stored AbsoluteConnection has no provider.
                if (SoftwareAccount == "Prireren")
                {
                    _con.Remove("Provider");
                }
                // AbsoluteConnection is set only on success; after a failure it keeps whatever it
                // held before.
                _connection.AbsoluteConnection = _con.ConnectionString;


                sqlcon.Close();
                message.message = _connection;
                message.status = 0;

                lbl_error.ForeColor = Color.Green;
                lbl_error.Text = "تست اتصال موفقیت آمیز بود";
            }
            catch (Exception ex)
            {
                lbl_error.ForeColor = Color.Red;
                message.status = 1;
                message.errorMessage = ex.Message;
                lbl_error.Text = "اتصال موفقیت آمیز نبود";
            }
            // The host is told on success and on failure; status 0 means connected, 1 means failed
            // with errorMessage set. The call throws if no handler is attached.
            this.OnButtonSaveClick(message);

        }

        /// <summary>
        /// تست مقدار کانکشن با نام سرور و نام بانک اطلاعاتی برای اجازه ادامه کار
        /// </summary>
        /// <returns>حصول نتیجه 
        /// true = مجازی به ادصامه نمی باشد
        /// false = مجازی به ادامه می باشد
        /// </returns>
        private bool CheckValues()
        {
            lbl_error.Text = string.Empty;
            var hasError = false;
            lbl_error.ForeColor = Color.Red;

            // Only the first missing field is reported, with the server checked before the
            // database.
            if (txt_serverdbname.TextLength == 0)
            {
                lbl_error.Text = "نام سرور نمی تواند خالی باشد";
                hasError = true;
                return hasError;
            }
            else if (txt_dbname.TextLength == 0)
            {
                lbl_error.Text = "پایگاه داده نمی تواند خالی باشد";
                hasError = true;
                return hasError;
            }

            return hasError;
        }

        /// <summary>
        /// بار گذاری کنترلر
        /// </summary>
        /// <param name="sender">آبجکت کنترلر</param>
        /// <param name="e">ایونت های مربوط به آن</param>
        private void DataBaseServerSettings_Load(object sender, EventArgs e)
        {
            this.BackColor = _appbackcolor;
            if (!DesignMode)
            {
                RefreshConnection();

                // A name already loaded from the saved connection is kept; only an empty field
                // gets a default, and it is left empty for other software types.
                if (txt_serverdbname.TextLength == 0)
                {
                    if (SoftwareAccount == "Solrirex")
                    {
                        txt_serverdbname.Text = System.Environment.MachineName;
                    }
                    else if (SoftwareAccount == "Prireren")
                    {
                        txt_serverdbname.Text = string.Format("{0}{1}", Environment.MachineName.ToUpper(), "\\SOKANEXPRESS");
                    }
                }
                // Set last so that the Checked assignments made by RefreshConnection do not run
                // the checkbox handlers, which would open the password dialog or drop keys while
                // loading.
                loadcompleted = true;
            }
        }

        /// <summary>
        /// رفرش کردن اتصال برای دسترسی کامل به نام سرور و پایگاه داده
        /// </summary>
        public void RefreshConnection()
        {
            try
            {
                string connectionstring = "";
                if (_connection.AbsoluteConnection != null)
                {
                    connectionstring = _connection.AbsoluteConnection;
                }
                else
                {
                    // With no saved connection, a default built by ConnectionStringModel is parsed
                    // instead, so the fields are filled even on first use.
                    ConnectionStringModel model = new ConnectionStringModel(".", "dbase", "", "", "Solrirex", "0", 0);
                    connectionstring = model.Builder();
                }

                // Everything else rebuilds its state from this builder, so each key it holds
                // becomes a checkbox or text field below; a parse error lands in the catch and
                // blanks AbsoluteConnection.
                _con = new OleDbConnectionStringBuilder(connectionstring);
                if (_con.ContainsKey("user id"))
                {
                    check_sa.Checked = true;
                    _connection.UserId = _con["user id"].ToString();
                }
                if (_con.ContainsKey("Password"))
                {
                    check_passwordBank.Checked = true;
                    _connection.Password = _con["Password"].ToString();
                }

                txt_serverdbname.Text = _con["Data Source"].ToString();
                _connection.DataSource = txt_serverdbname.Text;
                txt_dbname.Text = _con["Initial Catalog"].ToString();
                _connection.InitCatalogue = txt_dbname.Text;
            }
            catch
            {
                _connection.AbsoluteConnection = "";
            }
        }

        /// <summary>
        /// دوبارکلیک (کپی کردن اسم)
        /// </summary>
        /// <param name="sender">آبجکت کنترلر</param>
        /// <param name="e">ایونت های مربوط به آن</param>
        private void txt_dbname_DoubleClick(object sender, EventArgs e)
        {
            // A double click fills in a fixed database name for each software type and leaves the
            // field unchanged for any other type.
            if (SoftwareAccount == "Solrirex")
            {
                txt_dbname.Text = "db_14021";
                return;
            }
            if (SoftwareAccount == "Prireren")
            {
                txt_dbname.Text = "syvalor1402";
            }
        }
    }
}
