/*
 * Checks the rules BrateRio uses to sync CRM documents into accounting, with no server involved.
 * The tests cover how job status strings are translated and classified, and when a document can be
 * mapped to a factor. They also check how a document's customer, header fields and items become
 * factor head and row inputs. Documents are built in memory by Doc, whose items all have quantity
 * 2, price 1000 and discount 10.
 */
using BrateRio.Mapping;
using BrateRio.Models.Api;
using BrateRio.Services;
using Xunit;

namespace Mono.Tests;

public class BrateRioSyncRulesTests
{
    /// <summary>
    /// Status matching ignores case, as PROCESSING shows. An empty status gets the unknown label,
    /// and an unlisted one such as paused comes back unchanged and counts as neither in progress
    /// nor final.
    /// </summary>
    [Theory]
    [InlineData("queued", "در صف", true, false)]
    [InlineData("PROCESSING", "در حال پردازش", true, false)]
    [InlineData("completed_with_errors", "کامل با خطا", false, true)]
    [InlineData("already_processed", "قبلاً پردازش شده", false, true)]
    [InlineData("", "نامشخص", false, false)]
    [InlineData("paused", "paused", false, false)]
    public void JobStatus_IsTranslatedAndClassified(string status, string text, bool inProgress, bool final)
    {
        Assert.Equal(text, CrmSyncService.TranslateStatus(status));
        Assert.Equal(inProgress, CrmSyncService.IsInProgress(status));
        Assert.Equal(final, CrmSyncService.IsFinal(status));
    }

    [Theory]
    [InlineData("C1", "P1", 2, true)]
    [InlineData(" ", "P1", 2, false)]
    [InlineData("C1", "", 2, false)]
    [InlineData("C1", "P1", 0, false)]
    public void CanMapFactor_NeedsCustomerAndEveryProductCode(string customer, string product, int items, bool expected) =>
        Assert.Equal(expected, CrmAccountingMapper.CanMapFactor(Doc(customer, new[] { "P0", product }.Take(items).ToArray())));

    [Fact]
    public void Document_MapsToFactorHeadAndRows()
    {
        // The padded codes check trimming: " C1 " must become account code C1 and " P2 " row code
        // P2.
        var doc = Doc(" C1 ", "P1", " P2 ");
        doc.Type = "quote";
        doc.DocumentNumber = "Q-7";
        doc.IssuedAt = "2024-03-20";
        doc.DiscountTotal = 5;
        doc.TaxTotal = 9;

        // Title code 12 and warehouse code "3" pass through to the head, the quote type gives the
        // pre-invoice title, and the comment is a prefix plus the document number.
        var head = CrmAccountingMapper.ToFactorHeadInput(doc, 12, "3");
        Assert.Equal(("C1", 12, "1403/01/01", "BrateRio - Q-7", "3", 5m, 9m), (head.AccountCode, head.TitleCode, head.FactorDate, head.FactorComment, head.StrhCode, head.FactorDiscount, head.TaxValue));
        Assert.Equal("پیش‌فاکتور از BrateRio", head.AndroidFactorTitle);

        var rows = CrmAccountingMapper.ToFactorRowInputs(doc, 12, "3");
        Assert.Equal(new[] { "P1", "P2" }, rows.Select(r => r.ProductCode));
        // The first row carries the item's quantity, unit price and discount, plus the same title
        // and warehouse codes as the head.
        Assert.Equal((2m, 1000m, 10m, 12, "3"), (rows[0].Count, rows[0].Price, rows[0].RowDiscont, rows[0].TitleCode, rows[0].StrhCode));
    }

    private static CrmDocumentDetail Doc(string customer, params string[] products) => new()
    {
        Type = "invoice",
        Customer = new CrmDocumentCustomer { AccCode = customer, Name = "مشتری" },
        Items = products.Select(p => new CrmDocumentItem { ProductAccCode = p, Quantity = 2, UnitPrice = 1000, DiscountAmount = 10 }).ToList()
    };
}
