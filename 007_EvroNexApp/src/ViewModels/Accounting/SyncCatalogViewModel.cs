/*
 * Reads product groups and products from accounting through CrmSyncService, shows them as
 * selectable group and product rows, and sends the chosen ones to the CRM. LoadAsync fetches the
 * data and, when the service is configured, the codes already on the CRM. BuildRows then rebuilds
 * the code dictionaries, the rows, the per-group counters and the filtered views. The two
 * PropertyChanged handlers share the _cascading flag, so a group tick that spreads to its
 * products, or a product tick that ticks its group, does not loop back. Send commands map rows
 * back to domain objects by code, and IsBusy keeps a load and a send from overlapping.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BravoFen.Domains.Products;
using CyviTec.Tools;
using EvroNex.Core.Accounting;

namespace EvroNex.App.ViewModels.Accounting;

/// <summary>
/// همگام‌سازی کاتالوگ (گروه‌ها + کالاها) با CRM.
/// کالاها به‌صورت درختِ گروه نمایش داده می‌شوند؛ هر رکورد قابل انتخاب و ارسالِ تکی/جمعی است.
/// </summary>
public partial class SyncCatalogViewModel : ObservableObject
{
    /// <summary>
    /// Values compared with ProductFilterIndex in FilterProduct: 0 shows every product, 1 only
    /// those not on the CRM, 2 only those already on it.
    /// </summary>
    public const int FilterAll = 0;
    public const int FilterUnsynced = 1;
    public const int FilterSynced = 2;

    private readonly CrmSyncService _crm;
    /// <summary>
    /// Raised while one handler changes rows of the other kind, so the other handler ignores those
    /// changes instead of cascading again or adjusting counters twice.
    /// </summary>
    private bool _cascading;
    private List<Category> _allGroups = new();
    /// <summary>
    /// Keyed by trimmed code, ignoring case; with duplicate codes the first one loaded wins.
    /// SendAsync uses these maps to turn rows back into Category and Product objects.
    /// </summary>
    private readonly Dictionary<string, Category> _groupByCode = new(System.StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, Product> _productByCode = new(System.StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// BuildRows replaces these lists rather than filling them, which is why it also creates new
    /// views over them.
    /// </summary>
    private List<CatalogGroupRow> _groups = new();
    private List<CatalogProductRow> _products = new();

    [ObservableProperty] private bool _isBusy;
    [ObservableProperty] private string _statusText = "";
    [ObservableProperty] private string _lastSyncText = "";
    [ObservableProperty] private string _countsText = "";
    [ObservableProperty] private string _groupSearch = "";
    [ObservableProperty] private string _productSearch = "";
    [ObservableProperty] private int _productFilterIndex;
    [ObservableProperty] private bool _onlySelectedGroup = true;
    [ObservableProperty] private CatalogGroupRow? _currentGroup;
    [ObservableProperty] private bool _syncGroups;
    [ObservableProperty] private ICollectionView _groupsView;
    [ObservableProperty] private ICollectionView _productsView;

    public event System.EventHandler<string>? SyncCompleted;

    public SyncCatalogViewModel(CrmSyncService crm)
    {
        _crm = crm;
        // Assigned to the backing field, so OnSyncGroupsChanged does not run during construction
        // and the service setting is not written back.
        _syncGroups = crm.SyncProductGroups;
        _groupsView = new ListCollectionView(_groups);
        _productsView = new ListCollectionView(_products);
        _crm.ProgressChanged += (_, e) =>
        {
            // Blank progress messages are ignored, so the previous status text stays visible.
            if (!string.IsNullOrWhiteSpace(e.Message))
                StatusText = e.Message;
        };
        RefreshLastSync();
    }

    #region کالاها (درخت گروه‌ها)

    [RelayCommand]
    private async Task LoadAsync()
    {
        if (IsBusy) return;
        IsBusy = true;
        try
        {
            StatusText = "خواندن گروه‌ها و کالاها از حسابداری…";
            _allGroups = await _crm.FetchProductGroupsAsync();
            var products = await _crm.FetchProductsAsync("");

            var productsOnCrm = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
            string? warning = null;
            // When the service is not configured, productsOnCrm stays empty and every product is
            // shown as not synced. If only the comparison fails, the list is still built and the
            // warning replaces the count message.
            if (_crm.IsConfigured)
            {
                try
                {
                    productsOnCrm = await _crm.FetchAllProductLookupAccCodesAsync();
                }
                catch (System.Exception ex)
                {
                    warning = "لیست بارگذاری شد ولی مقایسه با CRM خطا داد: " + ex.Message;
                }
            }

            BuildRows(products, productsOnCrm);
            // The group count leaves out rows flagged IsVirtual.
            StatusText = warning
                ?? $"{_groups.Count(g => !g.IsVirtual):N0} گروه و {_products.Count:N0} کالا بارگذاری شد.";
        }
        catch (System.Exception ex)
        {
            StatusText = "خطا در بارگذاری: " + ex.Message;
        }
        finally
        {
            IsBusy = false;
        }
    }

    private void BuildRows(List<Product> products, HashSet<string> productsOnCrm)
    {
        // Handlers are detached from the old rows so that discarded rows can no longer change the
        // counters.
        foreach (var g in _groups)
            g.PropertyChanged -= Group_PropertyChanged;
        foreach (var p in _products)
            p.PropertyChanged -= Product_PropertyChanged;

        _groupByCode.Clear();
        foreach (var g in _allGroups)
        {
            // Groups with a blank code are left out of the tree entirely.
            var code = (g.Code ?? string.Empty).Trim();
            if (code.Length > 0)
                _groupByCode.TryAdd(code, g);
        }

        var syncedGroups = _crm.GetSyncedProductGroupCodes();

        var groupRows = new List<CatalogGroupRow>();
        foreach (var g in _groupByCode.Values)
        {
            var code = g.Code.Trim();
            // If the parent code is null or is not among the loaded groups, the row shows the
            // top-level label instead of a parent name.
            var parentAcc = CrmAccountingMapper.ParentAccCode(g.Parent);
            groupRows.Add(new CatalogGroupRow
            {
                Code = code,
                Name = (g.Name ?? string.Empty).Trim(),
                ParentName = parentAcc != null && _groupByCode.TryGetValue(parentAcc!, out var p)
                    ? (p.Name ?? "").Trim() : "— اصلی —",
                OnCrm = syncedGroups.Contains(code),
            });
        }

        _productByCode.Clear();
        var productRows = new List<CatalogProductRow>();
        foreach (var pr in products)
        {
            var code = (pr.Code ?? string.Empty).Trim();
            // Products with a blank code are skipped, and so are later products whose code repeats
            // an earlier one.
            if (code.Length == 0 || !_productByCode.TryAdd(code, pr))
                continue;
            var group = (pr.CatAccCode ?? string.Empty).Trim();
            // A group code that is blank or does not match a loaded group is treated the same way.
            // For example, "  " and an unknown "999" both end up under "".
            if (!_groupByCode.ContainsKey(group))
                group = ""; // کالای بدون گروه
            productRows.Add(new CatalogProductRow
            {
                Code = code,
                Name = (pr.Name ?? string.Empty).Trim(),
                GroupCode = group,
                GroupName = group.Length > 0 ? (_groupByCode[group].Name ?? "").Trim() : "بدون گروه",
                OnCrm = productsOnCrm.Contains(code),
            });
        }

        // The synthetic row with Code "" is added only when at least one product has no group, so
        // those products still have a row to belong to.
        if (productRows.Any(r => r.GroupCode == ""))
            groupRows.Add(new CatalogGroupRow { Code = "", Name = "کالاهای بدون گروه" });

        // Initial ticks mirror what is already on the CRM. Handlers are attached later, so these
        // assignments do not cascade.
        foreach (var pr in productRows)
            pr.Selected = pr.OnCrm;

        // Example: a group with 3 products, 2 of them on the CRM, gets TotalProducts 3 and
        // SelectedProducts 2, and it is ticked because SelectedProducts is above zero.
        var totalPer = productRows.GroupBy(r => r.GroupCode).ToDictionary(g => g.Key, g => g.Count());
        var selectedPer = productRows.Where(r => r.Selected).GroupBy(r => r.GroupCode)
            .ToDictionary(g => g.Key, g => g.Count());
        foreach (var g in groupRows)
        {
            g.TotalProducts = totalPer.TryGetValue(g.Code, out var t) ? t : 0;
            g.SelectedProducts = selectedPer.TryGetValue(g.Code, out var s) ? s : 0;
            g.Selected = g.OnCrm || g.SelectedProducts > 0;
        }

        _groups = groupRows;
        _products = productRows;
        // Handlers are attached only after every initial value is set, so building the rows
        // triggers no cascade.
        foreach (var g in _groups)
            g.PropertyChanged += Group_PropertyChanged;
        foreach (var p in _products)
            p.PropertyChanged += Product_PropertyChanged;

        var gv = new ListCollectionView(_groups) { Filter = FilterGroup };
        GroupsView = gv;
        var pv = new ListCollectionView(_products) { Filter = FilterProduct };
        ProductsView = pv;
        // Clearing CurrentGroup means FilterProduct shows products from all groups until a group
        // is picked.
        CurrentGroup = null;
        UpdateCounts();
    }

    private void Group_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(CatalogGroupRow.Selected) || _cascading
            || sender is not CatalogGroupRow g)
            return;
        _cascading = true;
        try
        {
            // Each product assignment here reaches Product_PropertyChanged, which returns early
            // because _cascading is set. That is why SelectedProducts is set directly afterwards.
            foreach (var p in _products.Where(p => p.GroupCode == g.Code))
                p.Selected = g.Selected;
            g.SelectedProducts = g.Selected ? g.TotalProducts : 0;
        }
        finally
        {
            _cascading = false;
        }

        UpdateCounts();
    }

    private void Product_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(CatalogProductRow.Selected) || _cascading
            || sender is not CatalogProductRow pr)
            return;
        // The lookup also finds the synthetic "" row for products without a group.
        var group = _groups.FirstOrDefault(g => g.Code == pr.GroupCode);
        if (group != null)
        {
            // The counter changes by one per Selected notification, keeping it in step without
            // recounting all products.
            group.SelectedProducts += pr.Selected ? 1 : -1;
            // Ticking a product ticks its group only when groups are being synced. The flag stops
            // the group handler from ticking all the other products in that group. Unticking a
            // product never unticks its group.
            if (pr.Selected && !group.Selected && SyncGroups)
            {
                _cascading = true;
                try { group.Selected = true; }
                finally { _cascading = false; }
            }
        }

        UpdateCounts();
    }

    private bool FilterGroup(object item)
    {
        if (item is not CatalogGroupRow g) return false;
        // A null or whitespace search lets every group through.
        var s = GroupSearch?.Trim();
        return string.IsNullOrEmpty(s)
            || g.Code.Contains(s, System.StringComparison.OrdinalIgnoreCase)
            || g.Name.Contains(s, System.StringComparison.OrdinalIgnoreCase);
    }

    private bool FilterProduct(object item)
    {
        if (item is not CatalogProductRow p) return false;
        // Restricts to the current group only when OnlySelectedGroup is on and a group is actually
        // chosen.
        if (OnlySelectedGroup && CurrentGroup != null && p.GroupCode != CurrentGroup.Code)
            return false;
        if (ProductFilterIndex == FilterUnsynced && p.OnCrm) return false;
        if (ProductFilterIndex == FilterSynced && !p.OnCrm) return false;
        var s = ProductSearch?.Trim();
        return string.IsNullOrEmpty(s)
            || p.Code.Contains(s, System.StringComparison.OrdinalIgnoreCase)
            || p.Name.Contains(s, System.StringComparison.OrdinalIgnoreCase);
    }

    [RelayCommand]
    private void SelectAllGroups()
    {
        // Works on a snapshot of the visible groups only. For groups that are already ticked,
        // their unticked products are ticked one by one, each counted by Product_PropertyChanged.
        // Assigning true then ticks the remaining groups, and their handler cascades to their
        // products.
        foreach (var g in GroupsView.Cast<CatalogGroupRow>().ToList())
        {
            if (g.Selected)
                foreach (var p in _products.Where(p => p.GroupCode == g.Code && !p.Selected))
                    p.Selected = true;
            g.Selected = true;
        }
    }

    [RelayCommand]
    private void SelectNone()
    {
        // Unticking groups cascades to their products. Any products still ticked are then cleared,
        // and finally every counter is forced to zero, whatever the handlers computed along the
        // way.
        foreach (var g in _groups)
            g.Selected = false;
        foreach (var p in _products.Where(p => p.Selected))
            p.Selected = false;
        foreach (var g in _groups)
            g.SelectedProducts = 0;
    }

    [RelayCommand]
    private void SelectUnsynced()
    {
        // Starts from nothing ticked. With SyncGroups on, each product ticked here also ticks its
        // own group, without cascading to that group's other products.
        SelectNone();
        foreach (var p in _products.Where(p => !p.OnCrm))
            p.Selected = true;
    }

    [RelayCommand]
    private void SelectVisibleProducts()
    {
        // Only products that pass the current filter are affected, and a snapshot is taken before
        // they change.
        foreach (var p in ProductsView.Cast<CatalogProductRow>().ToList())
            p.Selected = true;
    }

    [RelayCommand]
    private void DeselectVisibleProducts()
    {
        foreach (var p in ProductsView.Cast<CatalogProductRow>().ToList())
            p.Selected = false;
    }

    [RelayCommand]
    private Task SyncAsync()
        => SendAsync(
            _groups.Where(g => g.Selected).ToList(),
            _products.Where(p => p.Selected).ToList());

    [RelayCommand]
    private Task SyncGroupRowAsync(CatalogGroupRow? group)
    {
        if (group == null)
            return Task.CompletedTask;
        // Sends the group together with all of its products, whether or not they are ticked.
        return SendAsync(
            new List<CatalogGroupRow> { group },
            _products.Where(p => p.GroupCode == group.Code).ToList());
    }

    [RelayCommand]
    private Task SyncProductRowAsync(CatalogProductRow? product)
    {
        if (product == null)
            return Task.CompletedTask;
        // The product's own group row goes along, so its group can be sent with it when SyncGroups
        // is on.
        var groupsForProduct = _groups.Where(g => g.Code == product.GroupCode).ToList();
        return SendAsync(groupsForProduct, new List<CatalogProductRow> { product });
    }

    private async Task SendAsync(List<CatalogGroupRow> groupRows, List<CatalogProductRow> productRows)
    {
        if (IsBusy)
            return;

        // Virtual rows, and rows whose codes are not in the dictionaries, are dropped. The full
        // _allGroups list is still passed to the service with the chosen ones.
        var groups = groupRows
            .Where(g => !g.IsVirtual)
            .Select(g => _groupByCode.TryGetValue(g.Code, out var cat) ? cat : null)
            .OfType<Category>()
            .ToList();
        var products = productRows
            .Select(p => _productByCode.TryGetValue(p.Code, out var prod) ? prod : null)
            .OfType<Product>()
            .ToList();
        // With group syncing off, only products are sent; if none are chosen, the status asks for
        // a product.
        if (!SyncGroups)
            groups.Clear();

        if (groups.Count == 0 && products.Count == 0)
        {
            StatusText = SyncGroups
                ? "حداقل یک گروه یا کالا را تیک بزنید."
                : "حداقل یک کالا را تیک بزنید.";
            return;
        }

        IsBusy = true;
        try
        {
            var result = await _crm.SendCatalogAsync(groups, _allGroups, products);

            // Group state is read back from the service. Products are not re-fetched: when the
            // result is Ok, every row in this send is marked as on the CRM.
            var syncedGroups = _crm.GetSyncedProductGroupCodes();
            foreach (var g in _groups)
                g.OnCrm = syncedGroups.Contains(g.Code);
            if (result.Ok && products.Count > 0)
                foreach (var pr in productRows)
                    pr.OnCrm = true;
            // Refresh is needed because OnCrm changed, and the synced and unsynced filters depend
            // on it. SyncCompleted is raised only when the send did not throw.
            ProductsView.Refresh();
            UpdateCounts();
            RefreshLastSync();
            StatusText = result.Message;
            SyncCompleted?.Invoke(this, result.Message);
        }
        catch (System.Exception ex)
        {
            StatusText = "خطا در ارسال: " + ex.Message;
        }
        finally
        {
            IsBusy = false;
        }
    }

    private void UpdateCounts()
    {
        // The counts leave out virtual rows, matching the load message.
        var selG = _groups.Count(g => g.Selected && !g.IsVirtual);
        var selP = _products.Count(p => p.Selected);
        var groupPart = SyncGroups
            ? $"گروه‌ها: {_groups.Count(g => !g.IsVirtual):N0} (انتخاب {selG:N0})"
            : "گروه‌ها: ارسال نمی‌شوند";
        CountsText = $"{groupPart}   |   کالاها: {_products.Count:N0} "
            + $"(همگام‌شده {_products.Count(p => p.OnCrm):N0}، انتخاب {selP:N0})";
    }

    private void RefreshLastSync()
    {
        var st = _crm.GetProductsSyncState();
        // Shown only when a finish time later than DateTime.MinValue and a status are both
        // recorded; otherwise a dash is shown.
        LastSyncText = st.FinishedAt > System.DateTime.MinValue && !string.IsNullOrWhiteSpace(st.Status)
            ? "آخرین ارسال کالا: " + CrmSyncService.TranslateStatus(st.Status) + " — " + DateUtils.GetShamsiDateTime(st.FinishedAt)
            : "آخرین ارسال کالا: —";
    }

    #endregion

    #region پایه

    /// <summary>
    /// Each change to a filter input re-runs the filter of the view it affects.
    /// </summary>
    partial void OnGroupSearchChanged(string value) => GroupsView.Refresh();
    partial void OnProductSearchChanged(string value) => ProductsView.Refresh();
    partial void OnProductFilterIndexChanged(int value) => ProductsView.Refresh();
    partial void OnOnlySelectedGroupChanged(bool value) => ProductsView.Refresh();
    partial void OnCurrentGroupChanged(CatalogGroupRow? value) => ProductsView.Refresh();

    partial void OnSyncGroupsChanged(bool value)
    {
        // Writing the setting to the service changes what the next send includes, whether ticking
        // a product ticks its group, and the group part of the counts text.
        _crm.SyncProductGroups = value;
        StatusText = value
            ? "گروه‌ها همراه کالاها ارسال می‌شوند و دسته‌بندی کالاها در CRM از روی حسابداری تنظیم می‌شود."
            : "فقط مشخصات کالاها ارسال می‌شود؛ گروه‌ها ارسال نمی‌شوند و دسته‌بندی کالاها در CRM دست نمی‌خورد.";
        UpdateCounts();
    }

    #endregion
}
