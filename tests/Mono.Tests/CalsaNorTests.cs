/*
 * Opens CalsaNor's product-selection dialog against an accounting database and drives it through
 * BrateRioUi, which reads private fields and calls handlers by name. Show points the shared
 * account service at a database, builds the form with the already-synced items and shows it
 * modally. The hook passed in runs while the dialog is open and does all the clicking, filling
 * locals that are asserted once the dialog has closed. The tests cover the group tree, one group's
 * products, hiding a group, and which ticked products are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalsaNor;
using CalsaNor.Forms.Products;
using CalsaNor.Models.Products;
using Xunit;

namespace Mono.Tests
{
    /// <summary>
    /// Sharing the WinForms collection with the other form tests keeps xUnit from running them in
    /// parallel.
    /// </summary>
    [Collection("WinForms")]
    public class CalsaNorTests
    {
        static FrmAccProductsSelection Show(string db, List<ItemSync> synced, Func<Form, bool?> onDialog = null)
        {
            // The connection is set on a static wrapper, so it has to be set before the form is
            // built, and it carries over into later tests.
            CalsaNorConstants.AccountServiceWrapper.setConnection(BravoFenJobsTests.Db("SolrirexPlus", db));
            FrmAccProductsSelection frm = null;
            // frm is assigned inside the lambda, so it is read only after Run has returned.
            BrateRioUi.Run(() => { frm = new FrmAccProductsSelection(synced); frm.ShowDialog(); return Task.CompletedTask; }, onDialog);
            return frm;
        }

        /// <summary>
        /// With a database that does not exist, loading fails and the form closes itself with
        /// Cancel, so no hook is needed.
        /// </summary>
        [Fact]
        public void ProductSelection_ClosesWithCancelWhenTheAccountingDatabaseIsUnreachable() =>
            Assert.Equal(DialogResult.Cancel, Show("NoSuchDb", new List<ItemSync>()).DialogResult);

        /// <summary>
        /// Flattens a node recursively into Text(child,child), so a whole tree compares as one
        /// string; for example, a root R whose children are A (holding B) and C gives R(A(B),C).
        /// </summary>
        static string Tree(TreeNode n) => n.Text + (n.Nodes.Count == 0 ? "" : "(" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(Tree)) + ")");

        [Fact]
        public void ProductSelection_ListsAGroupsProductsHidesARemovedGroupAndReturnsTheTickedProductsExceptSyncedOnes()
        {
            string tree = null, pruned = null;
            List<string> dairy = null, removed = null;
            // Product 1001 is passed as already synced, so even when it is ticked it must be
            // missing from the result.
            var frm = Show("SolrirexPlus", new List<ItemSync> { new ItemSync { AccCode = "1001", ID = 7 } }, f =>
            {
                // Returning false until loadComplate is set keeps the dialog open until loading
                // has finished.
                if (!BrateRioUi.Get<bool>(f, "loadComplate")) return false;
                var view = BrateRioUi.Get<TreeView>(f, "treeView1");
                List<string> Listed() => ((IEnumerable<FrmAccProductsSelection.ProductSelection>)BrateRioUi.Get<BindingSource>(f, "productBindingSource").DataSource).Select(p => p.Code).ToList();
                tree = Tree(view.Nodes[0]);
                var node = view.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).FirstOrDefault(n => n.Text == "لبنیات");
                // If the group is not in the tree, the hook gives up and lets the dialog close.
                if (node == null) return null;
                view.SelectedNode = node;
                dairy = Listed();
                // Deleting the selected group empties the product list and removes its node from
                // the tree.
                BrateRioUi.Call(f, "btnDelete_Click");
                removed = Listed();
                pruned = Tree(view.Nodes[0]);
                // After going back, select-all ticks the listed products, and confirming returns
                // only those that are not synced, which leaves 1002.
                BrateRioUi.Call(f, "btnBack_Click");
                BrateRioUi.Get<CheckBox>(f, "checkSelectAll").Checked = true;
                BrateRioUi.Get<Button>(f, "btnProductSelection").PerformClick();
                return null;
            });
            Assert.Equal("کل(مواد غذایی(لبنیات),خدمات)", tree);
            Assert.Equal(new[] { "1001", "1002" }, dairy);
            Assert.Empty(removed);
            Assert.Equal("کل(مواد غذایی,خدمات)", pruned);
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(new[] { "1002" }, frm.ResultList.Select(p => p.Code));
        }

        [Fact]
        public void ProductSelection_LeavesOutTheTickedProductsOfAGroupHiddenAfterwards()
        {
            var ticked = 0;
            var frm = Show("SolrirexPlus", new List<ItemSync>(), f =>
            {
                if (!BrateRioUi.Get<bool>(f, "loadComplate")) return false;
                var view = BrateRioUi.Get<TreeView>(f, "treeView1");
                view.SelectedNode = view.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "لبنیات");
                BrateRioUi.Get<CheckBox>(f, "checkSelectAll").Checked = true;
                // Counted before the delete, while the group's two products are ticked and shown.
                ticked = ((IEnumerable<FrmAccProductsSelection.ProductSelection>)BrateRioUi.Get<BindingSource>(f, "productBindingSource").DataSource).Count(p => p.Selection);
                BrateRioUi.Call(f, "btnDelete_Click");
                BrateRioUi.Get<Button>(f, "btnProductSelection").PerformClick();
                return null;
            });
            Assert.Equal(2, ticked);
            // Once the group is hidden, its ticked products are no longer returned, and ResultList
            // stays null rather than becoming an empty list.
            Assert.Null(frm.ResultList);
        }
    }
}
