/*
 * Shows a modal picker over one of three accounting lists. The Load handler fetches the chosen
 * list once into _all, and every edit of the text box reruns ApplyFilter over that cached list
 * without calling the service again. Double-clicking a data row or pressing the button stores the
 * current row in SelectedItem and returns OK.
 */
using System.Drawing;
using BravoFen.Domains.Factors;
using BravoFen.Domains.Products;

namespace CalsaNor.Dialogs
{
    /// <summary>
    /// Picks one accounting user, invoice type or warehouse, read through
    /// CalsaNorConstants.AccountServiceWrapper; the text box filters by code or name.
    /// </summary>
    public class FrmSearch : Form
    {
        private readonly LkItems _item;
        private readonly bool _showInactive;
        /// <summary>
        /// Starts empty, so ApplyFilter shows zero rows rather than failing if it runs before
        /// loading finishes or after loading fails.
        /// </summary>
        private List<OptSearchModel> _all = new List<OptSearchModel>();
        private readonly TextBox txtQuery = new TextBox { Dock = DockStyle.Top };
        private readonly DataGridView gridItems = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false
        };
        private readonly Button btnOk = new Button { Dock = DockStyle.Bottom, Height = 32, Text = "انتخاب" };
        private readonly Label lblStatus = new Label { Dock = DockStyle.Bottom, Height = 24 };

        /// <summary>
        /// Empty title and query give the default search caption and an unfiltered list.
        /// </summary>
        public FrmSearch(LkItems item, bool multiSelect, bool showInactive) : this(item, multiSelect, showInactive, "", "") { }

        public FrmSearch(LkItems item, bool multiSelect, bool showInactive, string query, string title)
        {
            _item = item;
            _showInactive = showInactive;
            Text = string.IsNullOrWhiteSpace(title) ? "جستجو" : title;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 460);
            gridItems.MultiSelect = multiSelect;
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Code", HeaderText = "کد", Width = 90 });
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "عنوان", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            // Set before TextChanged is wired, so the initial query does not filter the
            // still-empty list; the Load handler applies it once rows arrive.
            txtQuery.Text = query ?? string.Empty;
            // The Fill grid is added first because WinForms docks from the last-added control
            // back, so the button, status label and text box take their edges before the grid
            // fills the rest.
            Controls.Add(gridItems);
            Controls.Add(txtQuery);
            Controls.Add(lblStatus);
            Controls.Add(btnOk);
            txtQuery.TextChanged += (s, e) => ApplyFilter();
            // RowIndex is -1 on the header, so double-clicking a column header picks nothing.
            gridItems.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Choose(); };
            btnOk.Click += (s, e) => Choose();
            Load += FrmSearch_Load;
        }

        /// <summary>The chosen row; null until OK.</summary>
        public OptSearchModel SelectedItem { get; private set; }

        private async void FrmSearch_Load(object sender, EventArgs e)
        {
            lblStatus.Text = "در حال دریافت…";
            try
            {
                // If the fetch fails, _all stays empty and the grid stays unbound, and the label
                // shows the exception message instead of a count.
                _all = await FetchAsync();
                ApplyFilter();
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
        }

        private async Task<List<OptSearchModel>> FetchAsync()
        {
            var services = CalsaNorConstants.AccountServiceWrapper;
            switch (_item)
            {
                case LkItems.Users:
                    var users = await services.AccService.FetchAccUsersAsync();
                    Check(users.HasError, users.ErrorMessage);
                    // Users have no source record, so Row gives them a fresh OptSearchModel as
                    // Selected, shown as "FullName -- UserName" under the numeric ID.
                    return users.Response.Select(u => Row(u.ID.ToString(), $"{u.FullName} -- {u.UserName}", null)).ToList();
                case LkItems.FactorType:
                    var types = await services.FactorService.FetchFactorTypes();
                    Check(types.HasError, types.ErrorMessage);
                    // Inactive invoice types are dropped unless the form was opened with
                    // showInactive.
                    return types.Response.Where(t => _showInactive || t.Active).Select(t => Row(t.Code.ToString(), t.Title, t)).ToList();
                default:
                    var stores = await services.ProductService.FetchStorehouse();
                    Check(stores.HasError, stores.ErrorMessage);
                    return stores.Response.Select(s => Row(s.Code, s.Name, s)).ToList();
            }
        }

        /// <summary>A user row stands for itself, so its Selected is a plain OptSearchModel.</summary>
        private static OptSearchModel Row(string code, string name, object source) => new OptSearchModel
        {
            Code = code ?? string.Empty,
            Name = name ?? string.Empty,
            Selected = source ?? new OptSearchModel { Code = code ?? string.Empty, Name = name ?? string.Empty }
        };

        private static void Check(bool hasError, string message)
        {
            // Turns a service-reported error into an exception for the Load handler's catch; a
            // null message gets the generic Persian text.
            if (hasError) throw new InvalidOperationException(message ?? "خطا در خواندن از حسابداری");
        }

        private void ApplyFilter()
        {
            var q = txtQuery.Text.Trim();
            // A blank query keeps every row; otherwise Contains matches case-sensitively anywhere,
            // e.g. query "12" keeps code "112" and any name containing "12".
            var rows = _all.Where(r => q.Length == 0 || r.Code.Contains(q) || r.Name.Contains(q)).ToList();
            gridItems.DataSource = rows;
            lblStatus.Text = $"تعداد: {rows.Count:N0}";
        }

        private void Choose()
        {
            // With no bound current row, the dialog stays open and SelectedItem is unchanged.
            if (gridItems.CurrentRow?.DataBoundItem is not OptSearchModel row) return;
            SelectedItem = row;
            DialogResult = DialogResult.OK;
        }
    }
}
