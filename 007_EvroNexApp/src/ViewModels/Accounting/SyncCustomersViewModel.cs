/*
 * Loads customer accounts from accounting, marks the ones whose codes the CRM lookup already
 * holds, and builds a two-level kol/moeen tree that narrows the row list. FetchRowsAsync fills the
 * code-to-account map and the tree in the same pass, so SendRowsAsync can turn rows back into
 * accounts only after a fetch. ExtraFilter reads the selected tree node whenever the base filter
 * is refreshed. Sync state, job queries and the category-title setting go straight to the CRM
 * service.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using BravoFen.Domains.Accounts;
using EvroNex.Core.Accounting;

namespace EvroNex.App.ViewModels.Accounting;

/// <summary>
/// گره درخت پلکانی کل ↓ معین برای فیلتر افراد.
/// </summary>
public sealed class AccountTreeNode
{
    /// <summary>
    /// Kind sets how the node filters: All passes every row, Kol matches on KolCode only, and Moeen
    /// must match both KolCode and MoeenCode.
    /// </summary>
    public AccountTreeNodeKind Kind { get; init; }

    public string Title { get; init; } = string.Empty;

    public string KolCode { get; init; } = string.Empty;

    public string MoeenCode { get; init; } = string.Empty;

    public int Count { get; init; }

    public List<AccountTreeNode> Children { get; } = new();

    public string Display => $"{Title}  ({Count:N0})";
}

public sealed partial class SyncCustomersViewModel : SyncEntityListViewModelBase
{
    protected override string EntityLabel => "مشتری";

    /// <summary>
    /// Keyed by trimmed account code, ignoring case. It is rebuilt on each fetch, and if two
    /// accounts share a code, the later one overwrites the earlier.
    /// </summary>
    private readonly Dictionary<string, Account> _byCode = new(StringComparer.OrdinalIgnoreCase);

    public ObservableCollection<AccountTreeNode> TreeNodes { get; } = new();

    [ObservableProperty]
    private AccountTreeNode? _selectedNode;

    [ObservableProperty]
    private bool _sendCategoryAccTitle;

    public SyncCustomersViewModel(CrmSyncService crm) : base(crm)
    {
        // Assigns the backing field so the change handler does not run and write the same value
        // back to the service during construction.
        _sendCategoryAccTitle = crm.SendCustomerCategoryAccTitle;
        Initialize();
    }

    protected override async Task<List<SyncEntityRow>> FetchRowsAsync()
    {
        StatusText = "خواندن افراد از حسابداری…";
        var persons = await Crm.FetchPersonsAsync();

        // کدهای موجود روی سرور CRM (lookup)
        var onCrm = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        if (Crm.IsConfigured)
        {
            try
            {
                StatusText = "مقایسه با CRM (lookup)…";
                // If the lookup throws, onCrm stays empty, so every row shows as not on CRM and
                // none is preselected. The list still loads, with a warning.
                onCrm = await Crm.FetchAllCustomerLookupAccCodesAsync();
            }
            catch (System.Exception ex)
            {
                LoadWarning = "لیست افراد بارگذاری شد ولی lookup سرور خطا داد: " + ex.Message;
            }
        }

        _byCode.Clear();
        var rows = new List<SyncEntityRow>();
        foreach (var p in persons)
        {
            var code = (p.Code ?? string.Empty).Trim();
            // Blank-coded accounts get no row and no map entry, but BuildTree receives the full
            // list, so they still count toward the tree totals.
            if (string.IsNullOrWhiteSpace(code))
            {
                continue;
            }

            _byCode[code] = p;
            rows.Add(new SyncEntityRow
            {
                Code = code,
                Name = (p.Name ?? string.Empty).Trim(),
                ParentName = (p.MoeenName ?? string.Empty).Trim(),
                KolCode = (p.KolCode ?? string.Empty).Trim(),
                MoeenCode = (p.MoeenCode ?? string.Empty).Trim(),
                OnCrm = onCrm.Contains(code),
                Selected = onCrm.Contains(code)
            });
        }

        BuildTree(persons);
        return rows;
    }

    private void BuildTree(List<Account> persons)
    {
        TreeNodes.Clear();
        var root = new AccountTreeNode
        {
            Kind = AccountTreeNodeKind.All,
            Title = "همهٔ مشتریان",
            Count = persons.Count
        };

        // Numeric keys sort by value; empty or non-numeric keys map to long.MaxValue and go last.
        // For example, "10", "2" and "abc" order as 2, 10, abc.
        foreach (var kolGroup in persons.GroupBy(p => (p.KolCode ?? string.Empty).Trim())
                     .OrderBy(g => long.TryParse(g.Key, out var n) ? n : long.MaxValue))
        {
            var kolName = kolGroup.Select(p => p.KolName).FirstOrDefault(n => !string.IsNullOrWhiteSpace(n));
            var kolNode = new AccountTreeNode
            {
                Kind = AccountTreeNodeKind.Kol,
                Title = string.IsNullOrEmpty(kolGroup.Key) ? "بدون کل" : kolGroup.Key + " - " + (kolName ?? "کل"),
                KolCode = kolGroup.Key,
                Count = kolGroup.Count()
            };

            foreach (var moeenGroup in kolGroup.GroupBy(p => (p.MoeenCode ?? string.Empty).Trim())
                         .OrderBy(g => long.TryParse(g.Key, out var m) ? m : long.MaxValue))
            {
                var moeenName = moeenGroup.Select(p => p.MoeenName).FirstOrDefault(n => !string.IsNullOrWhiteSpace(n));
                kolNode.Children.Add(new AccountTreeNode
                {
                    Kind = AccountTreeNodeKind.Moeen,
                    Title = string.IsNullOrEmpty(moeenGroup.Key) ? "بدون معین" : moeenGroup.Key + " - " + (moeenName ?? "معین"),
                    KolCode = kolGroup.Key,
                    MoeenCode = moeenGroup.Key,
                    Count = moeenGroup.Count()
                });
            }

            root.Children.Add(kolNode);
        }

        TreeNodes.Add(root);
        // Dropping the selection after a reload makes ExtraFilter pass every row again.
        SelectedNode = null;
    }

    protected override bool ExtraFilter(SyncEntityRow row)
    {
        var node = SelectedNode;
        if (node == null || node.Kind == AccountTreeNodeKind.All)
        {
            return true;
        }

        // Row codes and tree keys are both trimmed the same way, so a plain case-insensitive
        // compare lines them up.
        if (!string.Equals(row.KolCode, node.KolCode, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        return node.Kind == AccountTreeNodeKind.Kol
               || string.Equals(row.MoeenCode, node.MoeenCode, StringComparison.OrdinalIgnoreCase);
    }

    protected override Task<EvroNex.Core.Accounting.Models.Api.SyncOperationResult> SendRowsAsync(List<SyncEntityRow> rows)
    {
        // Rows whose code is not in the current map are dropped rather than sent as null.
        var selected = rows
            .Select(r => _byCode.TryGetValue(r.Code, out var a) ? a : null)
            .OfType<Account>()
            .ToList();
        return Crm.SendSelectedCustomersAsync(selected);
    }

    protected override EvroNex.Core.Accounting.Models.Api.SyncOperationResult GetSyncState() => Crm.GetCustomersSyncState();

    protected override System.Threading.Tasks.Task<EvroNex.Core.Accounting.Models.Api.SyncOperationResult> QueryJobAsync()
        => Crm.QueryCustomersJobAsync();

    /// <summary>
    /// Re-runs the base filtering so that ExtraFilter applies the newly selected node.
    /// </summary>
    partial void OnSelectedNodeChanged(AccountTreeNode? value) => RefreshFilter();

    partial void OnSendCategoryAccTitleChanged(bool value)
    {
        // Writes the toggle onto the shared service, where the customer send methods can read it.
        Crm.SendCustomerCategoryAccTitle = value;
    }
}
