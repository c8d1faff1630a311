/*
 * Checks the accounting-connection page's view model and the order preview's code overrides.
 * Loading a saved connection keeps its login without a prompt, a database-list pick whose value is
 * "No" leaves the database as it was, and overrides give a document with no customer the picked
 * code.
 */
using Xunit;
using BravoFen.Model;
using CyviTec.Model;
using EvroNex.App.ViewModels.Accounting;
using EvroNex.Core.Accounting.Models.Api;
using EvroNex.Core.Shell;

namespace Core.Tests;

/// <summary>The accounting-connection page's rules (007's DatabaseServerPickerViewModel) and the order preview's code overrides.</summary>
public class AccountingConnectionPageTests
{
    [Fact]
    public void OpeningThePage_KeepsTheSavedLoginAndPassword_WithoutAskingForIt()
    {
        var asked = 0;
        // Counting prompt calls shows that the load takes the password from the connection string;
        // asked must stay 0.
        var page = new DatabaseServerPickerViewModel(new BusyNotifier()) { PromptForPassword = () => { asked++; return ""; } };
        page.LoadFrom(new ConnectionStringModel("127.0.0.1", "Acc1403", "u1", "p1", "Solrirex", "", 0));
        Assert.Equal(("u1", "p1", true, true, 0), (page.User, page.Password, page.UseSa, page.UsePasswordBank, asked));
    }

    [Fact]
    public async Task ANotFoundRow_IsNotTakenAsADatabase()
    {
        // The dialog returns a row whose Value is "No". The page must treat it as a not-found
        // marker and not as a database name, so Database keeps the Acc1403 loaded below.
        var page = new DatabaseServerPickerViewModel(new BusyNotifier())
        {
            ShowDatabaseListDialog = _ => Task.FromResult<KeyValue?>(new KeyValue { Value = "No", Key = "پارسیان پیدا نشد" })
        };
        page.LoadFrom(new ConnectionStringModel("127.0.0.1", "Acc1403", "", "", "Solrirex", "", 0));
        await page.PickDatabaseCommand.ExecuteAsync(null);
        Assert.Equal("Acc1403", page.Database);
    }

    [Fact]
    public void ADocumentWithNoLinkedCustomer_TakesThePickedCustomerCode()
    {
        // A fresh detail has no Customer, so ApplyTo has to create one to carry the override's
        // code; that is why the assertion reads Customer with a null check.
        var detail = new CrmDocumentDetail();
        new CrmDocumentAccCodeOverrides { CustomerAccCode = "10-1-0-3" }.ApplyTo(detail);
        Assert.Equal("10-1-0-3", detail.Customer?.AccCode);
    }
}
