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
    [Collection("WinForms")]
    public class CalsaNorTests
    {
        static FrmAccProductsSelection Show(string db, List<ItemSync> synced, Func<Form, bool?> onDialog = null)
        {
            CalsaNorConstants.AccountServiceWrapper.setConnection(BravoFenJobsTests.Db("SolrirexPlus", db));
            FrmAccProductsSelection frm = null;
            BrateRioUi.Run(() => { frm = new FrmAccProductsSelection(synced); frm.ShowDialog(); return Task.CompletedTask; }, onDialog);
            return frm;
        }

        [Fact]
        public void ProductSelection_ClosesWithCancelWhenTheAccountingDatabaseIsUnreachable() =>
            Assert.Equal(DialogResult.Cancel, Show("NoSuchDb", new List<ItemSync>()).DialogResult);

        [Fact]
        public void ProductSelection_ReturnsTheTickedProductsExceptSyncedOnes()
        {
            var frm = Show("SolrirexPlus", new List<ItemSync> { new ItemSync { AccCode = "1001", ID = 7 } }, f =>
            {
                if (!BrateRioUi.Get<bool>(f, "loadComplate")) return false;
                BrateRioUi.Get<CheckBox>(f, "checkSelectAll").Checked = true;
                BrateRioUi.Get<Button>(f, "btnProductSelection").PerformClick();
                return null;
            });
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(new[] { "1002" }, frm.ResultList.Select(p => p.Code));
        }
    }
}
