/*
 * Collects the settings for connecting to an accounting database: the host fills the public
 * properties, Load copies them into the controls, and the buttons open server and database pickers
 * whose choices flow back into the text boxes and properties. Picking a database ends in
 * btn_databaseserver_Click, which builds a DatabaseService from the properties and reports the
 * connection test result through OnButtonSaveClick. The loadcompleted flag stays false until Load
 * finishes, so the checkbox and lookup handlers ignore the values Load sets and do not prompt or
 * reset anything. softName steers the default server instance, the login and whether a fiscal year
 * must be chosen.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using BravoFen.AccConst;
using BravoFen.Model;
using BravoFen.Services;
using EvveRen.Dialogs;
using System;
using System.Windows.Forms;
using static DevExpress.XtraEditors.Mask.MaskSettings;

namespace GalvaNo.UserControls
{
    /// <summary>
    /// Receives true when the connection test passed and false otherwise.
    /// </summary>
    public delegate void DataDataBaseSaveClick(bool testresult);
    public partial class DataBaseServerSettings : DevExpress.XtraEditors.XtraUserControl
    {
        public DataBaseServerSettings()
        {
            InitializeComponent();
        }
        #region properties
        /// <summary>
        /// The host sets these before the control loads; Load treats any user or password other
        /// than an empty string, including null, as present and ticks the matching checkbox.
        /// </summary>
        public string server { get; set; }
        public string database { get; set; }
        public string user { get; set; }
        public string password { get; set; }
        public string softName { get; set; }
        public string yearCode { get; set; }
        public int accUserId { get; set; }
        public string localConnectionString { get; set; }
        #endregion

        /// <summary>
        /// Raised after every connection test, including the one run automatically once a database
        /// (and for SolrirexPlus a fiscal year) is picked.
        /// </summary>
        public event DataDataBaseSaveClick? OnButtonSaveClick;

        private void btn_loadservers_Click(object sender, EventArgs e)
        {
            FrmServerList frm = new FrmServerList();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                loadServer(frm.SelectedServer);
            }
        }
        public void loadServer(string res)
        {
            // The full text, including any instance after the backslash, goes into the server box
            // unchanged.
            string[] re = res.Split('\\');
            if(re.Length>1)
            {
                var machine = re[0];
            }
            txt_serverdbname.Text = res;
        }

        private void btn_refreshserver_Click(object sender, EventArgs e)
        {
            refreshServer();
        }
        /// <summary>
        /// Resets credentials, fiscal year and database name, then points the server at this
        /// machine with an instance suffix chosen by softName: on machine PC1, Prireren gives
        /// PC1\SOKANEXPRESS, and any name other than the two listed gives plain PC1.
        /// </summary>
        private void refreshServer()
        {
            string res = Environment.MachineName;
            check_sa.Checked = false;
            check_passwordBank.Checked = false;
            check_sa.Enabled = true;
            check_passwordBank.Enabled = true;
            yearCode = string.Empty;
            user = "";
            password = "";
            lblYearCode.Text = yearCode;
            txt_dbname.Text = string.Empty;
            if (softName == "Prireren")
            {
                res +="\\SOKANEXPRESS";
            }
            else if (softName == "SolrirexPlus")
            {
                res += "\\PARSIANSQL";
                check_sa.Checked = true;
                check_passwordBank.Checked = true;
                check_sa.Enabled = false;
                check_passwordBank.Enabled = false;
                // These match the fixed credentials the checkbox handlers assign for SolrirexPlus,
                // and the boxes are disabled above so the user cannot clear them.
                user = "SolrirexSQLLogin";
                password = "YOUR_DB_PASSWORD";
            }
            txt_serverdbname.Text = res;
        }
        private void check_sa_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped during Load so its programmatic ticks keep the user the host supplied.
            if (loadcompleted == false)
                return;
            if (check_sa.Checked == true)
            {
                // SolrirexPlus uses its own fixed login name; every other software uses sa.
                if (softName == "SolrirexPlus")
                {
                    user = "SolrirexSQLLogin";
                }
                else
                {
                    user = "sa";
                }
            }
            else
            {
                user = "";
            }
        }

        private void check_passwordBank_CheckedChanged(object sender, EventArgs e)
        {
            if (loadcompleted == false)
                return;
            if (check_passwordBank.Checked == true)
            {
                if (softName == "SolrirexPlus")
                {
                    password = "YOUR_DB_PASSWORD";
                }
                else
                {
                    // If the dialog is cancelled the box stays ticked and password keeps its
                    // previous value.
                    FrmInputPass frm = new FrmInputPass("", "کلمه عبور  بانک اطلاعاتی را وارد کنید");
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        password = frm.SelectedText;
                    }
                }
            }
            else
            {

                password = "";
            }
        }

        private void btn_loaddb_Click(object sender, EventArgs e)
        {
            // Without a server name no list can be fetched, so only a notice is shown.
            if (txt_serverdbname.Text !="")
            {
                var pass = password;
                // The database list is asked for as "Other" for SolrirexPlus; its fiscal years are
                // then listed by a second dialog that receives the chosen database.
                string soft = softName == "SolrirexPlus" ? "Other" : softName;
                // The user is sent only when check_sa is ticked, while the password is sent in
                // either case.
                var frmDB = new FrmDataBaseList(txt_serverdbname.Text, check_sa.Checked ? user : "", pass, soft);
                frmDB.TitleForm = "بانک اطلاعاتی شرکت را انتخاب کنید";
                frmDB.ShowDialog();
                if (frmDB.DialogResult == DialogResult.OK)
                {
                    txt_dbname.Text = frmDB.DbSelected;
                    if (softName == "SolrirexPlus")
                    {
                        var frmYear = new FrmDataBaseList(txt_serverdbname.Text, check_sa.Checked ? user : "", pass, "SolrirexPlus", frmDB.DbSelected);
                        frmYear.TitleForm = "سال مالی شرکت را انتخاب کنید";
                        frmYear.ShowDialog();
                        // Cancelling the year dialog skips the connection test, though txt_dbname
                        // already shows the new database and yearCode keeps its old value.
                        if (frmYear.DialogResult == DialogResult.OK)
                        {
                            yearCode = frmYear.DbSelected;
                            lblYearCode.Text =yearCode;
                            btn_databaseserver_Click(sender, e);
                        }
                    }
                    else
                    {
                        btn_databaseserver_Click(sender, e);
                    }
                }
            }
            else
            {
                FrmDialog frm = new FrmDialog("توجه", "هیچ سروری انتخاب نشده است", 1);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the two text boxes into server and database first so the host reads the tested
        /// values from the properties; async void, so the result reaches the host only through the
        /// event.
        /// </summary>
        private async void btn_databaseserver_Click(object sender, EventArgs e)
        {
            server = txt_serverdbname.Text;
            database = txt_dbname.Text;
            DatabaseService db = new DatabaseService(new ConnectionStringModel(server, database, user, password,softName, yearCode,accUserId));
            if (await db.TestConnect()==true)
            {
                if (OnButtonSaveClick != null)
                {
                    OnButtonSaveClick.Invoke(true);
                }
            }
            else
            {
                OnButtonSaveClick?.Invoke(false);
            }
        }
        /// <summary>
        /// False until Load finishes; gates the checkbox and lookup handlers.
        /// </summary>
        bool loadcompleted = false;
        private void DataBaseServerSettings_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, which would otherwise run the software list lookup and the
            // checkbox logic.
            if (DesignMode== false)
            {
                lookUpEdit1.Properties.DataSource = AccUtils.GetSoftwareList();
                if (user != "" )
                {
                    check_sa.Checked=true;
                }
                if (password != "")
                {
                    check_passwordBank.Checked=true;
                }
                // For SolrirexPlus both checkboxes are forced on and locked, because this product
                // always uses a fixed SQL login and password rather than user-entered ones.
                if (softName == "SolrirexPlus")
                {
                    check_sa.Checked = true;
                    check_passwordBank.Checked = true;
                    check_sa.Enabled = false;
                    check_passwordBank.Enabled = false;
                    lblYearCode.Text = yearCode;

                }
                txt_serverdbname.Text = server;
                txt_dbname.Text = database;
                // Set before loadcompleted turns true, so EditValueChanged does not call
                // refreshServer and wipe the values just loaded.
                lookUpEdit1.EditValue = softName;
                loadServer(txt_serverdbname.Text);
                
                loadcompleted = true;

            }

        }

        private void groupbox_databasesettings_Enter(object sender, EventArgs e)
        {

        }

        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // After loading, choosing another software resets the server, credentials, fiscal year
            // and database name through refreshServer.
            if(loadcompleted)
            {
                softName=lookUpEdit1.EditValue.ToString();
                refreshServer();
            }
        }
    }
}
