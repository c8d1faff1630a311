/*
 * Edits a set of access settings, one row per code with an on/off status and, for rows of type T
 * or H, a text value, and leaves the result in LimitsS as a JSON array of {C, S, V} objects. On
 * load it fetches the categories and the full pattern list from the web service, adds Status and
 * Value columns to the pattern table orginalList, and merges the incoming LimitsS into it with
 * FirstLimits. orginalList holds the settings of every category, while the grid shows only the
 * selected category's rows. Its Status and Value columns have no DataPropertyName, so SetLimitsS
 * pushes those values into the grid and ChangeLimits pulls them back. Save, copy and a category
 * change call ChangeLimits first, so grid edits reach orginalList before it is turned into JSON or
 * the grid is rebound. Copy and paste carry the same JSON through the clipboard, wrapped with the
 * LIMIT_SOFT tag.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CyviTec.Model;
using CyviTec.Tools;
using CyviTec.WebService;
using EvveRen.Dialogs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GalvaNo.FrmMedia.RolsForm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GalvaNo.Dialogs
{
    public partial class FrmRoles : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds every pattern row of every category, with the Status (int) and Value (string)
        /// columns added in GetPattern; settings live here between category switches, since the
        /// grid gets a fresh copy of the filtered rows each time.
        /// </summary>
        DataTable orginalList = new DataTable();
        /// <summary>
        /// JSON snapshot built by CreateLimitsS right after the first merge in GetPattern;
        /// unchecking check_default reloads it through FirstLimits.
        /// </summary>
        string Orginal;
        /// <summary>
        /// UserType selects the pattern and the categories requested from the server; RoleType is
        /// sent only with the sample-pattern request.
        /// </summary>
        public string UserType, RoleType;
        /// <summary>
        /// headers and url are passed to RestApi by every request, the first of them during Load.
        /// </summary>
        public List<KeyValue> headers;
        public string url;
        /// <summary>
        /// Tag written under "Code" into copied JSON and compared by RefreshLimits on paste;
        /// clipboard text carrying any other code is rejected.
        /// </summary>
        static int LIMIT_SOFT = 101;
        /// <summary>
        /// Sent as the Code parameter of the sample-pattern request.
        /// </summary>
        public int UCode;
        /// <summary>
        /// On entry, the current settings as a JSON array of objects with C (code), S (status) and
        /// an optional V (value); CreateLimitsS overwrites it with the rebuilt set, and after save
        /// the result is left here.
        /// </summary>
        public string LimitsS;
        string SoftwareUse;
        /// <summary>
        /// Becomes the window title during Load, replacing the title set in the designer.
        /// </summary>
        public string NameVisitor;
        /// <summary>
        /// The set that FirstLimits merges into orginalList: first the parsed LimitsS, later a
        /// pasted set, the server sample or the Orginal snapshot.
        /// </summary>
        DataTable UserLimits;
        /// <summary>
        /// checkchange is cleared while the category handler resets the select-all box so the reset
        /// does not untick every row; loadcomplete keeps the category handler idle until Load has
        /// parsed LimitsS, which also covers the SelectedIndexChanged raised when
        /// GetCategoryPattern assigns the combo's DataSource.
        /// </summary>
        bool checkchange = true, loadcomplete, _forview;
        /// <summary>
        /// softwareUse controls which options the connection and column selections offer; it
        /// defaults to "Solrirex".
        /// </summary>
        public FrmRoles(string userType, string roleType, int code, string limitsS,bool forview = false, string softwareUse = "Solrirex")
        {
            // forview does not skip loading; the data is still fetched and shown.
            InitializeComponent();
            UCode = code;
            UserType = userType;
            RoleType = roleType;
            LimitsS = limitsS;
            _forview =forview;
            SoftwareUse = softwareUse;
            
        }
        #region Events
        private async void frm_limitss_Load(object sender, EventArgs e)
        {
            // Disabling the panel covers the grid and every button, so nothing can be edited,
            // copied or saved.
            if (_forview)
            { 
                panel1.Enabled = false; 
            }
            // Categories are awaited first so that combo_category.SelectedValue is set by the time
            // GetPattern calls RefreshList.
            await GetCategoryPattern();
            // GetPattern is not awaited: it returns here at its first await that does not complete
            // at once, so the lines below run while its request is pending, and UserLimits, which
            // FirstLimits reads once the pattern arrives, is set below.
            GetPattern();
            this.Text = NameVisitor;
            // The resulting table has columns named after the JSON keys C, S and V, which
            // FirstLimits reads by those names.
            UserLimits = JsonConvert.DeserializeObject<DataTable>(LimitsS.ToString());
            // From here on a category change saves the visible edits and rebinds the grid.
            loadcomplete = true;
        }
        private async void GetPattern()
        {
            try
            {
                // The pattern list arrives compressed in the message field; a null result is
                // reported as a connection problem.
                var result = await RestApi.With(headers).RunService<LegacyResponse>(RESTType.POST, url, "api/hesab/GetPattern?Type=" + UserType);
                if (result != null)
                {
                    if (result.Result.status == (int)ServerStatus.OK)
                    {
                        string va = CompressUtils.JDecompress(result.Result.message.ToString()); orginalList = JsonConvert.DeserializeObject<DataTable>(va.ToString()); //Pattern List                 
                        // Status and Value are not part of the server pattern; they are added here
                        // and every row starts unticked with the placeholder text, so codes absent
                        // from LimitsS stay off.
                        orginalList.Columns.Add("Status", typeof(int));
                        orginalList.Columns.Add("Value", typeof(string));
                        for (int i = 0; i < orginalList.Rows.Count; i++) { orginalList.Rows[i]["Status"] = (int)0; orginalList.Rows[i]["Value"] = "خالی"; }
                        // FirstLimits overlays the opening settings before the snapshot is taken,
                        // so Orginal reflects the settings the form was opened with.
                        FirstLimits();
                        // CreateLimitsS also overwrites LimitsS, so from this point LimitsS is
                        // already rebuilt, with DownSaveFont clamped, even if the form is closed
                        // without saving.
                        Orginal = CreateLimitsS();
                        RefreshList(Convert.ToInt32(combo_category.SelectedValue));
                    }
                    else
                    {
                        MessageBox.Show(result.Result.message.ToString());
                    }
                }
                else
                {
                    MessageBox.Show("در اتصال به سرور خطایی رخ داده است از اتصال به اینترنت مطمئن شوید");
                }
            }
            catch (Exception) 
            {
                // Any exception while loading or merging the pattern closes the form.
                this.Close();
            }
        }
        private async Task<Boolean> GetCategoryPattern()
        {
            try
            {
                // Same request shape as GetPattern against the category endpoint; the decompressed
                // JSON becomes a table whose Title is shown and whose Code is the value that
                // RefreshList compares with the pattern's Category column.
                var result = await RestApi.With(headers).RunService<LegacyResponse>(RESTType.POST, url, "api/hesab/GetCategoryPattern?Type=" + UserType);
                if (result != null)
                {
                    if (result.Result.status == (int)ServerStatus.OK)
                    {
                        string va = CompressUtils.JDecompress(result.Result.message.ToString());
                        combo_category.DisplayMember = "Title";
                        combo_category.ValueMember = "Code";
                        DataTable CategoryList = JsonConvert.DeserializeObject<DataTable>(va);
                        combo_category.DataSource = CategoryList;
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(result.Result.message.ToString());
                        // Load does not check this flag; with no data source SelectedValue is
                        // null, Convert.ToInt32 turns it into 0, and RefreshList later filters by
                        // category 0.
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("در اتصال به سرور خطایی رخ داده است از اتصال به اینترنت مطمئن شوید");
                    return false;
                }
            }
            catch (Exception) { return false; }
        }
        private async Task<String> GetSamplePattern()
        {
            try
            {
                // Asks for the sample settings of UCode and RoleType; unlike the other two
                // requests, success is tested with IsSuccess rather than a null check.
                var result = await RestApi.With(headers).RunService<LegacyResponse>(RESTType.POST, url, "api/hesab/getSamplePattern?Code=" + UCode.ToString() + "&Type=" + RoleType);
                if (result.IsSuccess)
                {
                    if (result.Result.status == (int)ServerStatus.OK)
                    {
                        // Every failure path returns "[]", which parses to a table with no rows,
                        // so FirstLimits then changes nothing.
                        return CompressUtils.JDecompress(result.Result.message.ToString()).ToString(); //Pattern List                  
                    }
                    else
                        return "[]";
                }
                else
                {
                    MessageBox.Show("از اتصال به اینترنت مطمئن شوید");
                    return "[]";
                }
            }
            catch (Exception) { return "[]"; }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Grid edits of the visible category are copied into orginalList first; CreateLimitsS
            // then leaves the JSON in LimitsS, and setting DialogResult closes a modal form with
            // OK.
            ChangeLimits();
            CreateLimitsS();
            DialogResult = DialogResult.OK;
        }
        private string CreateLimitsS()
        {
            JArray Limits = new JArray();
            for (int i = 0; i < orginalList.Rows.Count; i++)
            {
                JObject Limit = new JObject();
                // Each entry gets C as the code and S as 1 for any positive status, else 0; V is
                // added only for value types T and H, so other rows carry no V.
                int code = Convert.ToInt32(orginalList.Rows[i]["Code"]);
                Limit.Add("C", code);
                int status = Convert.ToInt32(orginalList.Rows[i]["Status"]);
                Limit.Add("S", status > 0 ? 1 : 0);
                if (Convert.ToChar(orginalList.Rows[i]["ValueType"]) == 'T' || Convert.ToChar(orginalList.Rows[i]["ValueType"]) == 'H')
                {
                    string thevalue = Convert.ToString(orginalList.Rows[i]["Value"]);
                    // DownSaveFont values are clamped to at least 3: "2" becomes "3", "7" stays
                    // "7", and text that does not parse as a number, such as the placeholder, also
                    // becomes "3".
                    if (code == (int)UserLimit.DownSaveFont)
                    {
                        try
                        {
                            if (Convert.ToInt32(thevalue) <= 3)
                            {
                                thevalue = ((int)3).ToString();
                            }
                        }
                        catch(Exception)
                        {
                            thevalue = ((int)3).ToString();
                        }
                    }
                    Limit.Add("V", thevalue);
                }
                Limits.Add(Limit);
            }
            // The JSON is stored as well as returned, so every call, including the one in
            // GetPattern, replaces LimitsS.
            LimitsS = Limits.ToString();
            return LimitsS;
        }
        private void SetLimitsS()
        {
            try
            {
                // For each pattern row, finds the grid rows with the same code and gives them the
                // stored Status and Value, since the unbound grid columns get their values only
                // through this method.
                for (int i = 0; i < orginalList.Rows.Count; i++)
                {
                    for (int j = 0; j < dataGridView1.RowCount; j++)
                    {
                        int code = Convert.ToInt32(orginalList.Rows[i]["Code"]);
                        if (Convert.ToInt32(dataGridView1.Rows[j].Cells["Code"].Value) == code)
                        {
                            // Status becomes a bool for the check box: any positive stored status
                            // ticks it.
                            dataGridView1.Rows[j].Cells["Status"].Value = Convert.ToInt32(orginalList.Rows[i]["Status"]) > 0;
                            // Only T and H rows take the stored value; other rows keep the
                            // read-only text set by RefreshList.
                            if (Convert.ToChar(dataGridView1.Rows[j].Cells["ValueType"].Value) == 'T')
                            {
                                dataGridView1.Rows[j].Cells["Value"].Value = Convert.ToString(orginalList.Rows[i]["Value"]);
                            }
                            else if (Convert.ToChar(dataGridView1.Rows[j].Cells["ValueType"].Value) == 'H')
                            {
                                dataGridView1.Rows[j].Cells["Value"].Value = Convert.ToString(orginalList.Rows[i]["Value"]);
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // An exception ends the whole loop, so grid rows after the failing one are left
                // unfilled.
                MessageBox.Show(x.Message);
            }
        }
        public void FirstLimits()
        {
            try
            {
                // Matches UserLimits rows to pattern rows by code. Pattern codes with no entry in
                // UserLimits keep their current Status and Value, so a pasted or sample set
                // changes only the codes it lists; entries whose code is not in the pattern are
                // ignored.
                for (int i = 0; i < UserLimits.Rows.Count; i++)
                {
                    for (int j = 0; j < orginalList.Rows.Count; j++)
                    {
                        int code = Convert.ToInt32(UserLimits.Rows[i]["C"]);
                        if (Convert.ToInt32(orginalList.Rows[j]["Code"]) == code)
                        {
                            orginalList.Rows[j]["Status"] = Convert.ToInt32(UserLimits.Rows[i]["S"]);

                            if (Convert.ToChar(orginalList.Rows[j]["ValueType"]) == 'T')
                            {
                                // If the parsed table has no V column, reading it throws and the
                                // value falls back to the placeholder text.
                                try
                                {
                                    orginalList.Rows[j]["Value"] = Convert.ToString(UserLimits.Rows[i]["V"]);
                                }
                                catch
                                {
                                    orginalList.Rows[j]["Value"] = "خالی";
                                }
                            }
                            else if (Convert.ToChar(orginalList.Rows[j]["ValueType"]) == 'H')
                            {
                                try
                                {
                                    orginalList.Rows[j]["Value"] = Convert.ToString(UserLimits.Rows[i]["V"]);
                                }
                                catch
                                {
                                    orginalList.Rows[j]["Value"] = "خالی";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // Any other failure, such as a table without C or S, shows the message and stops
                // the merge, leaving rows already processed changed.
                MessageBox.Show(x.Message);
            }
        }
        public void ChangeLimits()
        {
            try
            {
                // The reverse of SetLimitsS: for each pattern row, the grid row with the same code
                // gives back its Status cell and, for T and H rows, its Value cell; rows of other
                // categories are not in the grid and keep their stored values.
                for (int i = 0; i < orginalList.Rows.Count; i++)
                {
                    int code = Convert.ToInt32(orginalList.Rows[i]["Code"]);
                    for (int j = 0; j < dataGridView1.RowCount; j++)
                    {
                        if (Convert.ToInt32(dataGridView1.Rows[j].Cells["Code"].Value) == code)
                        {
                            // The Status cell may hold a bool, from SetLimitsS or select-all, or
                            // the int 1 or 0 written by the type C button.
                            orginalList.Rows[i]["Status"] = dataGridView1.Rows[j].Cells["Status"].Value;
                            if (Convert.ToChar(dataGridView1.Rows[j].Cells["ValueType"].Value) == 'T')
                            {
                                orginalList.Rows[i]["Value"] = dataGridView1.Rows[j].Cells["Value"].Value;
                            }
                            else if (Convert.ToChar(dataGridView1.Rows[j].Cells["ValueType"].Value) == 'H')
                            {
                                orginalList.Rows[i]["Value"] = dataGridView1.Rows[j].Cells["Value"].Value;
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        private void btn_copy_Click(object sender, EventArgs e)
        {
            // The clipboard text is an object with Code set to LIMIT_SOFT and Value holding the
            // limits JSON as a string, which RefreshLimits parses a second time.
            ChangeLimits();
            CreateLimitsS();
            JObject JsonCopy = new JObject();
            JsonCopy.Add("Code", LIMIT_SOFT);
            JsonCopy.Add("Value", LimitsS);
            Clipboard.SetText(JsonCopy.ToString());
        }

        private void btn_paste_Click(object sender, EventArgs e)
        {
            try
            {
                // With no text on the clipboard GetData returns null and ToString throws, which
                // ends in the same invalid-copy message as bad JSON.
                string JsonCopy = Clipboard.GetData(DataFormats.Text).ToString();
                RefreshLimits(JsonCopy);
            }
            catch
            {
                MessageBox.Show("کپی نامعتبر است");
            }
        }

        public void RefreshLimits(string Input)
        {
            // Public and without its own catch, so a caller other than btn_paste_Click receives
            // any parse exception; a matching tag merges the embedded set like the initial LimitsS
            // and redraws the current category.
            JObject JsonInput = JObject.Parse(Input);
            if (Convert.ToInt32(JsonInput["Code"]) == LIMIT_SOFT)
            {
                UserLimits = JsonConvert.DeserializeObject<DataTable>(Convert.ToString(JsonInput["Value"]));
                FirstLimits();
                RefreshList(Convert.ToInt32(combo_category.SelectedValue));
            }
            else
            {
                MessageBox.Show("کپی نامعتبر است");
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Closes a modal form with Cancel without running ChangeLimits or CreateLimitsS.
            DialogResult = DialogResult.Cancel;
        }

        private void check_sel_all_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks or unticks only the rows of the visible category; the change reaches
            // orginalList at the next ChangeLimits.
            if (checkchange)
            {
                for (int j = 0; j < dataGridView1.RowCount; j++)
                {
                    dataGridView1.Rows[j].Cells["Status"].Value = check_sel_all.Checked;
                }
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void combo_category_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loadcomplete)
            {
                // checkchange is cleared around the reset so unticking select-all does not clear
                // every row of the category being left; ChangeLimits then saves that category's
                // edits before RefreshList rebinds the grid to the new one.
                checkchange = false;
                check_sel_all.Checked = false;
                checkchange = true;
                ChangeLimits();
                RefreshList(Convert.ToInt32(combo_category.SelectedValue));
            }
        }
        
        private void RefreshList(int filter)
        {
            // Category is read as long, the type Newtonsoft gives JSON integers; a Category of
            // another type or a null makes Field<long> throw. With filter 3 and rows in categories
            // 1, 3 and 3, the grid shows a two-row copy.
            var listids = orginalList.AsEnumerable().Where(p => p.Field<long>("Category") == filter).ToList();
            if (orginalList.AsEnumerable().Where(p => p.Field<long>("Category") == filter).ToList().Count() > 0)
            {
                // CopyToDataTable makes a separate table, so grid edits never touch orginalList
                // directly.
                DataTable xdt = listids.CopyToDataTable();
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.DataSource = xdt;
                for (int j = 0; j < dataGridView1.RowCount; j++)
                {
                    // Rows 0, 2, 4 and so on are white; odd rows keep the light blue of
                    // RowsDefaultCellStyle.
                    if (j % 2 == 0)
                        dataGridView1.Rows[j].DefaultCellStyle.BackColor = Color.White;

                    // Only T and H rows get an editable Value cell; every other type shows
                    // read-only text, which ChangeLimits never copies back.
                    char type = Convert.ToChar(dataGridView1.Rows[j].Cells["ValueType"].Value);
                    if (type == 'T')
                    {
                        dataGridView1.Rows[j].Cells["Value"].ReadOnly = false;
                    }
                    else if (type == 'H')
                    {
                        dataGridView1.Rows[j].Cells["Value"].ReadOnly = false;
                    }
                    else
                    {
                        dataGridView1.Rows[j].Cells["Value"].ReadOnly = true;
                        dataGridView1.Rows[j].Cells["Value"].Value = "غیر ویرایش";
                    }
                }
                // Fills the Status of every shown row and the Value of its T and H rows from
                // orginalList.
                SetLimitsS();
            }
            else
            {
                // An empty category clears the grid, since CopyToDataTable throws on a sequence
                // with no rows.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.DataSource = null;
            }
        }
        #endregion

        private async void btn_getsample_Click(object sender, EventArgs e)
        {

        }

        private async void check_default_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking merges the server sample over the current rows; codes it does not list keep
            // their present values, and a failed request changes nothing.
            if (check_default.Checked)
            {
                var result = await GetSamplePattern();//Sample
                UserLimits = JsonConvert.DeserializeObject<DataTable>(Convert.ToString(result));
                FirstLimits();
                RefreshList(Convert.ToInt32(combo_category.SelectedValue));
            }
            else
            {
                // Unticking reloads the Orginal snapshot; as it lists every pattern code, each row
                // returns to its state at load.
                UserLimits = JsonConvert.DeserializeObject<DataTable>(Orginal);
                FirstLimits();
                RefreshList(Convert.ToInt32(combo_category.SelectedValue));
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which is skipped; only clicks in the btnOperation
            // column act.
            if (e.RowIndex >= 0)
            {
                if (dataGridView1.Columns[e.ColumnIndex].Name == "btnOperation")
                {
                    char type = Convert.ToChar(dataGridView1.Rows[e.RowIndex].Cells["ValueType"].Value);
                    int code = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells["Code"].Value);
                    string name = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["NameLim"].Value);
                    // Convert.ToBoolean accepts both the bool written by SetLimitsS and the 1 or 0
                    // written by the type C branch below.
                    bool status = Convert.ToBoolean(dataGridView1.Rows[e.RowIndex].Cells["Status"].Value);
                    string value = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["Value"].Value);
                    // Type T opens the text editor only when the row is ticked, and takes its
                    // result only on DialogResult.Yes.
                    if (type == 'T')
                    {
                        if (!status)
                        {
                            FrmDialog DialogBox = new FrmDialog("لطفا تیک دسترسی را فعال کنید تا بتوانید مقدار را ویرایش کنید", 1);
                            DialogBox.ShowDialog();
                        }
                        else
                        {
                            FrmEditRichText dialogBox = new FrmEditRichText(name, value, 250);
                            if (dialogBox.ShowDialog() == DialogResult.Yes)
                            {
                                dataGridView1.Rows[e.RowIndex].Cells["Value"].Value = (string)dialogBox.Result;
                            }
                        }
                    }
                    else if (type == 'C')
                    {
                        // Type C only toggles the status, storing 1 or 0 rather than a bool.
                        dataGridView1.Rows[e.RowIndex].Cells["Status"].Value = !status ? 1 : 0;
                    }
                    else
                    {
                        // Every other type, H included, also needs the tick, then picks an editor
                        // by the row's code; a code with no case below writes back its own value
                        // unchanged.
                        if (!status)
                        {
                            FrmDialog DialogBox = new FrmDialog("لطفا تیک دسترسی را فعال کنید تا بتوانید مقدار را ویرایش کنید", 1);
                            DialogBox.ShowDialog();
                        }
                        else
                        {
                            string result = "";
                            result = dataGridView1.Rows[e.RowIndex].Cells["Value"].Value != null ? dataGridView1.Rows[e.RowIndex].Cells["Value"].Value.ToString() : "";
                            switch (code)
                            {
                                case (int)UserLimit.PullSalebillDifferentPrice:
                                    // Toggles between "1" and "0"; any other text, such as the
                                    // placeholder, becomes "0".
                                    if (result == "1") { result = "0"; }
                                    else if (result == "0") { result = "1"; }
                                    else { result = "0"; }
                                    break;
                                case (int)UserLimit.AutoLockSaleNowDifferentPrice:
                                    // The stored value is one price code from "1" to "5",
                                    // preselected when it matches.
                                    List<SelectionList> xListSelect = new List<SelectionList>
                                    {
                                        new SelectionList{Code ="1",Name="قیمت 1",Selected=result == "1"},
                                        new SelectionList{Code ="2",Name="قیمت 2",Selected=result == "2"},
                                        new SelectionList{Code ="3",Name="قیمت 3",Selected=result == "3"},
                                        new SelectionList{Code ="4",Name="قیمت 4",Selected=result == "4"},
                                        new SelectionList{Code ="5",Name="قیمت 5",Selected=result == "5"}
                                    };
                                    FrmSelectionList frmSelectionList = new FrmSelectionList("قیمت انتخاب کنید", xListSelect, false, false, "");
                                    if (frmSelectionList.ShowDialog() == DialogResult.OK)
                                    {
                                        result = frmSelectionList.SelectedItem.Code;
                                    }
                                    break;
                                // Same single price choice as the case above, kept under this
                                // code.
                                case (int)UserLimit.AutoLockSaleNowDifferentPriceCalculate:
                                    List<SelectionList> xListSelect2 = new List<SelectionList>
                                    {
                                        new SelectionList{Code ="1",Name="قیمت 1",Selected=result == "1"},
                                        new SelectionList{Code ="2",Name="قیمت 2",Selected=result == "2"},
                                        new SelectionList{Code ="3",Name="قیمت 3",Selected=result == "3"},
                                        new SelectionList{Code ="4",Name="قیمت 4",Selected=result == "4"},
                                        new SelectionList{Code ="5",Name="قیمت 5",Selected=result == "5"}
                                    };
                                    FrmSelectionList frmSelectionList2 = new FrmSelectionList("قیمت انتخاب کنید", xListSelect2, false, false, "");
                                    if (frmSelectionList2.ShowDialog() == DialogResult.OK)
                                    {
                                        result = frmSelectionList2.SelectedItem.Code;
                                    }
                                    break;
                                case (int)UserLimit.ProductListShowingColumns:
                                    // The only multi-select list here: preselection is a substring
                                    // test on the stored text, and on OK the codes of the selected
                                    // items are passed to StringUtils.InSelectCreatoor.
                                    List<SelectionList> xListSelect3 = new List<SelectionList>
                                    {
                                        new SelectionList{Code ="TI",Name="نام کالا",Selected=result.Contains("TI")},
                                        new SelectionList{Code ="LN",Name="نام لاتین",Selected=result.Contains("LN")},
                                        new SelectionList{Code ="DES",Name="توضیحات",Selected=result.Contains("DES")},
                                        new SelectionList{Code ="PR",Name="قیمت",Selected=result.Contains("PR")},
                                        new SelectionList{Code ="SR",Name="مصرف کننده",Selected=result.Contains("SR")},
                                        new SelectionList{Code ="DIS",Name="تخفیف",Selected=result.Contains("DIS")},
                                        new SelectionList{Code ="VAT",Name="مالیات",Selected=result.Contains("VAT")},
                                        new SelectionList{Code ="UN",Name="واحد فرعی",Selected=result.Contains("UN")},
                                        new SelectionList{Code ="INV",Name="موجودی",Selected=result.Contains("INV")},

                                    };
                                    FrmSelectionList frmSelectionList3 = new FrmSelectionList("قیمت را انتخاب کنید", xListSelect3, true, false, "");
                                    if (frmSelectionList3.ShowDialog() == DialogResult.OK)
                                    {
                                        result = StringUtils.InSelectCreatoor(frmSelectionList3.SelectedItemList.Select(x => x.Code).ToArray());
                                    }
                                    break;
                                case (int)UserLimit.ConnectSoftwareDatabase:
                                    string selectedSoftware = "";
                                    // The software choice is looked up only among rows now in the
                                    // grid, taking the current cell value even if unsaved; when
                                    // that row is not in the visible category, selectedSoftware
                                    // stays empty and a message dialog is shown instead.
                                    for (int j = 0; j < dataGridView1.RowCount; j++)
                                    {
                                        if (Convert.ToInt32(dataGridView1.Rows[j].Cells["Code"].Value) == (int)UserLimit.ConnectSoftwareDatabaseSelection)
                                        {
                                            selectedSoftware = dataGridView1.Rows[j].Cells["Value"].Value?.ToString();
                                        }
                                    }
                                    if (selectedSoftware == "Solrirex" || selectedSoftware == "Prireren")
                                    {
                                        // The stored value is parsed into a ConnectionString and
                                        // edited for the selected software; on OK its
                                        // AbsoluteConnection replaces the value.
                                        ConnectionString xConnect = new ConnectionString(result);
                                        FrmDataBaseConnection DataBaseConnection = new FrmDataBaseConnection("رشته اتصال", xConnect, selectedSoftware);
                                        if (DataBaseConnection.ShowDialog() == DialogResult.OK)
                                        {
                                            result = DataBaseConnection.Result.AbsoluteConnection;
                                            
                                        }
                                    }
                                    else
                                    {
                                        FrmDialog frmDialog = new FrmDialog("ابتدا نرم افزار حسابداری را انتخاب کنید", 1);
                                        frmDialog.ShowDialog();
                                    }
                                    break;
                                case (int)UserLimit.ConnectSoftwareDatabaseSelection:
                                    List<SelectionList> xListSelect4 = new List<SelectionList>();
                                    xListSelect4.Add(new SelectionList { Code = "Solrirex", Name = "پارسیان", Selected = result == "Solrirex" });
                                    // The "Prireren" choice is offered only when the form was opened
                                    // with that softwareUse.
                                    if(SoftwareUse == "Prireren")
                                    {
                                        xListSelect4.Add(new SelectionList { Code = "Prireren", Name = "سکان", Selected = result == "Prireren" });
                                    }
                                    // Cancelling any of these lists leaves result as the stored
                                    // value, which is then written back unchanged.
                                    FrmSelectionList frmSelectionList4 = new FrmSelectionList("قیمت را انتخاب کنید", xListSelect4, false, false, "");
                                    if (frmSelectionList4.ShowDialog() == DialogResult.OK)
                                    {
                                        result = frmSelectionList4.SelectedItem.Code;
                                    }
                                    break;
                                case (int)UserLimit.ProductCountingShowDynamicColumns:
                                    List<SelectionList> xListSelect5 = new List<SelectionList>();
                                    // Only a SoftwareUse of "Solrirex" or "Prireren" adds items;
                                    // for any other value the list stays empty, no dialog opens
                                    // and the value is kept.
                                    if(SoftwareUse == "Solrirex")
                                    {
                                        xListSelect5.Add(new SelectionList { Code = "CLatin", Name = "نام لاتین", Selected = result == "CLatin" });
                                        xListSelect5.Add(new SelectionList { Code = "Barcode", Name = "بارکد", Selected = result == "Barcode" });
                                        xListSelect5.Add(new SelectionList { Code = "Other", Name = "سایر", Selected = result == "Other" });
                                        xListSelect5.Add(new SelectionList { Code = "Price_4", Name = "قیمت 4", Selected = result == "Price_4" });
                                    }               
                                    else if (SoftwareUse == "Prireren")
                                    {
                                        xListSelect5.Add(new SelectionList ());
                                    }
                                                    
                                    if (xListSelect5.Count > 0)
                                    {
                                        FrmSelectionList frmSelectionList5 = new FrmSelectionList("تاریخ انقضا را انتخاب کنید", xListSelect5, false, false, "");
                                        if (frmSelectionList5.ShowDialog() == DialogResult.OK)
                                        {
                                            result = frmSelectionList5.SelectedItem.Code;
                                        }
                                    }
                                    break;
                                case (int)UserLimit.ProductCountingShowDynamicColumnsLabel:
                                    // The stored value is handed to FrmMenoLabels, and its
                                    // jsonResult replaces it only when the dialog ends with OK.
                                    FrmMenoLabels frmMenoLabels = new FrmMenoLabels(result);
                                    frmMenoLabels.ShowDialog();
                                    if (frmMenoLabels.DialogResult == DialogResult.OK)
                                    {
                                        result = frmMenoLabels.jsonResult;
                                    }
                                    break;
                            }
                            // Written back on every path of this branch; ChangeLimits copies it
                            // into orginalList only for rows of type T or H.
                            dataGridView1.Rows[e.RowIndex].Cells["Value"].Value = result;
                        }
                    }
                }
            }
        }
    }
}
