using System.Collections.Generic;
using System.Windows.Forms;
using CalsaNor.Forms.Products;
using CalsaNor.Models.Products;
using Xunit;

namespace Mono.Tests
{
    [Collection("WinForms")]
    public class CalsaNorTests
    {
        [Fact]
        public void ProductSelection_ClosesWithCancelWhenTheAccountingDatabaseIsUnreachable()
        {
            using var frm = new FrmAccProductsSelection(new List<ItemSync>());
            Assert.Equal(DialogResult.Cancel, frm.ShowDialog());
        }
    }
}
