/*
 * Lets the user pick products from the accounting system. On load it tests the accounting database
 * connection, fetches categories and products, marks each product that already has an entry in the
 * passed-in sync list, and builds a category tree. Selecting a tree node narrows the grid to that
 * category and its direct children, while a checkbox can show only ticked products instead. A
 * category can be hidden from the tree with its products flagged Deleted, and the most recently
 * hidden one can be put back. On confirm, ticked products are checked and mapped back to Product
 * in ResultList, and DialogResult is set to OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Newtonsoft.Json;
using Nelibur.ObjectMapper;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using CyviTec.Tools;
using System.Data.Common;
using BravoFen.Domains.Products;
using CalsaNor.Models.Products;
using EvveRen.Dialogs;
using EvveRen.Helper;

namespace CalsaNor.Forms.Products
{
    public partial class FrmAccProductsSelection : FrmBase
    {
        /// <summary>
        /// Category codes the grid is limited to; when empty and the selected-only checkbox is off,
        /// every product not flagged Deleted is shown.
        /// </summary>
        private List<String> groupFilter = new List<String>();
        /// <summary>
        /// With showMode true the register button is hidden, so the form can only be browsed and
        /// never sets ResultList.
        /// </summary>
        public FrmAccProductsSelection(List<ItemSync> accSync, bool showMode = false)
        {
            InitializeComponent();
            _accSync = accSync;
            if (showMode)
            {
                this.btnProductSelection.Visible = false;
            }

        }

        /// <summary>
        /// Already-synced items; a product counts as synced when its Code equals an item's AccCode.
        /// </summary>
        private List<ItemSync> _accSync;
        private async void FrmSyncProducts_Load(object sender, EventArgs e)
        {
            this.lbl_producttitle.Text = "در حال بررسی اتصال با پایگاه داده حسابداری";

            this.lbl_producttitle.Text = "لیست کالاها";

            // Setting DialogResult to Cancel closes a form opened with ShowDialog and returns
            // before any data is loaded.
            if (!await CalsaNorConstants.AccountServiceWrapper.DatabaseService.TestConnect())
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // The tree and grid are built only after both lists have loaded, because both read
            // as_category and as_products.
            if (await LoadAccInfo())
            {
                LoadTreeViewGroups();

                loadComplate = true;
                this.Enabled = true;

            }
            else
            {
                this.MyMessageBox("بارگذاری دسته ها و کالاها از سیستم حسابداری با مشکل مواجه شد با بخش پشتیبانی تماس بگیرد");
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The root node is named "0", which matches the Parent value of top-level categories;
        /// treeView1_AfterSelect treats that name as "no filter".
        /// </summary>
        private void LoadTreeViewGroups()
        {
            TreeNode mNode = new TreeNode();
            mNode.Checked = false;
            mNode.Name = "0";
            mNode.Tag = as_category.Count(x => x.Parent == "0");
            mNode.Text = "کل";
            treeView1.Nodes.Add(mNode);
            AddNodes(mNode, "0");
            treeView1.ExpandAll();
            LoadGroups();
        }


        private List<ProductSelection> as_products;

        private List<Category> as_category;
        public async Task<bool> LoadAccInfo()
        {
            try
            {
                // Both fetches run before any error flag is checked, so a failed fetch is reported
                // only through the return value.
                var result1 = await CalsaNorConstants.AccountServiceWrapper.CategoryService.FetchList("");

                as_category = result1.Response;

                var result2 = await CalsaNorConstants.AccountServiceWrapper.ProductService.FetchList("");

                // Registers the list mapping from Product to ProductSelection before the Map call
                // below.
                TinyMapper.Bind<List<Product>, List<ProductSelection>>();

                as_products = TinyMapper.Map<List<ProductSelection>>(result2.Response);

                as_products.ForEach(x =>
                {
                    // SyncedId takes the ID of the first matching sync item, or 0 when there is
                    // none; for example, Code "A12" with a sync item whose AccCode is "A12" and ID
                    // 7 gets 7.
                    x.SyncedId = _accSync.Any(y => y.AccCode == x.Code) ? _accSync.FirstOrDefault(y => y.AccCode == x.Code).ID : 0;
                });

                return !result1.HasError && !result2.HasError;
            }
            catch (Exception ex)
            {
                LogUtils.WriteException("خطایی در حین دریافت داده ها از حسایداری رخ داده است\n" + LogUtils.StringException(ex), "LoadAccInfo", "CalsaNor");
                return false;
            }
        }



        /// <summary>
        /// Adds, depth first, every category whose Parent equals the given code, then recurses with
        /// that child's Code, so it relies on the Parent links forming a tree.
        /// </summary>
        public void AddNodes(TreeNode tn, string parent)
        {
            var server = as_category.Where(x => x.Parent == parent).ToList();
            for (int i = 0; i < server.Count; i++)
            {
                TreeNode tChild = new TreeNode();
                tChild.Name = server[i].Code;
                tChild.Tag = server[i].ChieldCount;
                tChild.Text = server[i].Name;
                tChild.Checked = false;
                tn.Nodes.Add(tChild);
                AddNodes(tChild, server[i].Code);
            }


        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }


        private bool loadComplate;

        /// <summary>
        /// The selected-only checkbox takes priority over the category filter, and Deleted products
        /// are left out in all three cases.
        /// </summary>
        public void LoadGroups()
        {
            List<ProductSelection> ls = null;

            if (checkshowSelection.Checked)
            {
                ls = as_products.Where(x => x.Selection && !x.Deleted).ToList();

            }
            else if (groupFilter.Count > 0)
            {

                // Only the codes put in groupFilter match: if node A has child B and B has child
                // C, selecting A lists products of A and B but not C.
                ls = as_products.Where(x => groupFilter.ToArray().Contains(x.CatAccCode) && !x.Deleted).ToList();

            }
            else
            {
                ls = as_products.Where(x => !x.Deleted).ToList();

            }

            productBindingSource.DataSource = ls;
            refreshGrid();
        }

        /// <summary>
        /// Code cells of products with a positive SyncedId turn light green; an empty cell converts
        /// to 0 and stays uncoloured.
        /// </summary>
        private void refreshGrid()
        {
            gfDataGridView1.Initialize(true);
            for (int i = 0; i < gfDataGridView1.RowCount; i++)
            {
                if (Convert.ToInt32(gfDataGridView1.Rows[i].Cells["SyncedId"].Value) > 0)
                {
                    gfDataGridView1.Rows[i].Cells["Code"].Style.BackColor = Color.LightGreen;
                }

            }
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            LoadGroups();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            lbl_producttitle.Text = treeView1.SelectedNode.FullPath;
            if (treeView1.SelectedNode.Name == "0")
            {
                groupFilter.Clear();
            }
            else
            {
                // The filter is rebuilt from scratch on every selection, so earlier selections
                // never add up.
                groupFilter.Clear();
                groupFilter.Add(treeView1.SelectedNode.Name);
                for(int i = 0; i < treeView1.SelectedNode.Nodes.Count; i++)
                {
                    groupFilter.Add(treeView1.SelectedNode.Nodes[i].Name);
                }
            }
            LoadGroups();
        }

        /// <summary>
        /// Only rows with SyncedId 0 are ticked or unticked, and only rows in the current grid
        /// list, so hidden products keep their state.
        /// </summary>
        private void checkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for(int i = 0;i < gfDataGridView1.RowCount; i++)
            {
                if (Convert.ToInt32(gfDataGridView1.Rows[i].Cells["SyncedId"].Value) == 0)
                {
                    gfDataGridView1.Rows[i].Cells["CheckSelect"].Value = checkSelectAll.Checked;
                }
            }
        }

        /// <summary>
        /// Holds one hidden node and the name of its former parent for btnBack; hiding a second
        /// category replaces both, so only the latest can be restored.
        /// </summary>
        private TreeNode deleted;
        private string rootName;
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The root node has no parent and cannot be hidden.
            if (treeView1.SelectedNode.Parent == null)
            {
                return;
            }
            deleted = treeView1.SelectedNode;
            // Moving the selection to the parent first fires treeView1_AfterSelect, which reloads
            // the grid with the parent's filter.
            treeView1.SelectedNode = deleted.Parent;
            as_products.Where(x => x.CatAccCode == deleted.Name).ToList().ForEach(x => x.Deleted = true);
            for (int i = 0; i < deleted.Nodes.Count; i++)
            {
                as_products.Where(x => x.CatAccCode == deleted.Nodes[i].Name).ToList().ForEach(x => x.Deleted = true);
            }

            groupFilter.Clear();
            groupFilter.Add(deleted.Parent.Name);
            for (int i = 0; i < deleted.Parent.Nodes.Count; i++)
            {
                groupFilter.Add(deleted.Parent.Nodes[i].Name);
            }
            LoadGroups();
            rootName = deleted.Parent.Name;
            // The node is removed only after its parent's name is stored, because Remove clears
            // its Parent.
            deleted.Remove();
            if (deleted != null)
            {
                btnBack.Visible = true;
            }

        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if(deleted != null)
            {
                // Find searches all levels and uses the first node with the stored name; re-adding
                // the node restores its Parent before the filter below reads it.
                treeView1.Nodes.Find(rootName, true)[0].Nodes.Add(deleted);
                as_products.Where(x => x.CatAccCode == deleted.Name).ToList().ForEach(x => x.Deleted = false);
                for (int i = 0; i < deleted.Nodes.Count; i++)
                {
                    as_products.Where(x => x.CatAccCode == deleted.Nodes[i].Name).ToList().ForEach(x => x.Deleted = false);
                }
                groupFilter.Clear();
                groupFilter.Add(deleted.Parent.Name);
                for (int i = 0; i < deleted.Parent.Nodes.Count; i++)
                {
                    groupFilter.Add(deleted.Parent.Nodes[i].Name);
                }
                LoadGroups();
                deleted = null;
                btnBack.Visible = false;
            }
        }

        public List<Product> ResultList;
        /// <summary>
        /// Both checks always run, so one message lists zero-price products and already-synced
        /// products together; false means the message was shown.
        /// </summary>
        private bool CheckValues()
        {
            bool r = true;
            StringBuilder sb = new StringBuilder("موارد زیر را بر طرف نمایید:\n");

            var zero = as_products.Where(x => !x.Deleted && x.Selection && x.Price1 == 0).ToList();
            if (zero.Count > 0)
            {
                sb.Append("کالا های زیر با قیمت اول 0 موجود هستند قیمت اول کالا باید بزرگتر از صفر باشد\n");
                foreach (var o in zero)
                {
                    sb.Append(o.Name + "\n");
                }
                r = false;
                sb.Append("از منوی امکانات گزینه 'غیر فعال کردن کالاهای قیمت صفر' را انتخاب کنید\n");
            }


            // Already-synced means the Code matches an AccCode in _accSync, whether or not the row
            // is coloured green.
            var SyncedIds = as_products.Where(x => !x.Deleted && x.Selection && _accSync.Any(y => y.AccCode == x.Code)).ToList();
            if (SyncedIds.Count > 0)
            {
                sb.Append("\nکالاهایی در لیست موجود است که قبلا همگام سازی شده اند\n");

                foreach (var x in SyncedIds)
                {
                    sb.Append(x.Name + "\n");
                }
                sb.Append("از منوی امکانات گزینه 'غیر فعال کردن کالاهای قبلا همگام شده' را انتخاب کنید\n");
                r = false;
            }
            if (!r)
            {
                

                this.MyMessageBox(sb.ToString());
            }
            return r;
        }

        /// <summary>
        /// Unticks selected products whose first price is 0. ResetBindings pushes the change to the
        /// grid, and refreshGrid then colours synced rows again.
        /// </summary>
        private void menu_price_Click(object sender, EventArgs e)
        {
            as_products.Where(x => !x.Deleted && x.Selection && x.Price1 == 0).ToList().ForEach(x => x.Selection = false);
            productBindingSource.ResetBindings(false);
            refreshGrid();
        }

        private async void btnProductSelection_Click(object sender, EventArgs e)
        {
            // Registers the reverse list mapping; LoadAccInfo only binds Product to
            // ProductSelection.
            TinyMapper.Bind<List<ProductSelection>, List<Product>>();
            // Takes every ticked product, except ones under hidden categories. If nothing is
            // ticked, the dialog stays open and ResultList is left unchanged.
            if (!CheckValues())
            {
                return;
            }
            var result = as_products.Where(x => x.Selection && !x.Deleted).ToList();
            if (result.Count > 0)
            {
                // ResultList is set only here, just before DialogResult OK, so a caller that sees
                // OK can read it.
                ResultList = TinyMapper.Map<List<Product>>(result);
                this.DialogResult = DialogResult.OK;
            }

        }

        /// <summary>
        /// Uses the SyncedId set in LoadAccInfo to untick products that are already synced.
        /// </summary>
        private void menu_synced_Click(object sender, EventArgs e)
        {
            as_products.Where(x => !x.Deleted && x.Selection && x.SyncedId > 0).ToList().ForEach(x => x.Selection = false);
            productBindingSource.ResetBindings(false);
            refreshGrid();
        }
        /// <summary>
        /// Selection is bound to the CheckSelect column, Deleted marks products under hidden
        /// categories, and SyncedId feeds the SyncedId column and the green colouring.
        /// </summary>
        public class ProductSelection : Product
        {
            public bool Selection { get; set; }
            public bool Deleted { get; set; }
            public int SyncedId { get; set; }
        }

        private void gfDataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
