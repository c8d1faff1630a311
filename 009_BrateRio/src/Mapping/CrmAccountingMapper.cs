/*
 * Turns accounting accounts and products into CRM customer and product DTOs, and turns a CRM
 * document with its items into a sales-factor header and rows for the accounting side.
 * MapCustomers and MapProducts run each entry through its Can* filter before converting it, so
 * entries without a code or name are dropped without notice. CanMapFactor is not called inside the
 * class, and the two factor builders do not check it. Text fields are trimmed, and optional text
 * that is blank becomes null through NullIfEmpty.
 */
using BravoFen.Domains.Accounts;
using BravoFen.Domains.Factors;
using BravoFen.Domains.Products;
using CyviTec.Tools;
using BrateRio.Models.Api;
using BrateRio.Models.Api.Dto;

namespace BrateRio.Mapping
{
    public static class CrmAccountingMapper
    {
        public static CrmCustomerDto ToCustomerDto(Account source)
        {
            if (source is null) throw new ArgumentNullException(nameof(source));

            // AccCode is always a string, empty when Code is blank, while Code itself becomes null
            // in that case; " C10 " gives AccCode "C10" and Code "C10".
            var code = (source.Code ?? string.Empty).Trim();
            // Postal code falls back to ZipCode when CodePost is blank, and Name is trimmed but
            // kept as an empty string rather than null.
            return new CrmCustomerDto
            {
                AccCode = code,
                Code = NullIfEmpty(source.Code),
                Name = (source.Name ?? string.Empty).Trim(),
                Mobile = NullIfEmpty(source.Mobile),
                Tel = NullIfEmpty(source.Tel),
                Email = NullIfEmpty(source.Email),
                CodePost = NullIfEmpty(string.IsNullOrWhiteSpace(source.CodePost) ? source.ZipCode : source.CodePost),
                CodeNat = NullIfEmpty(source.CodeNat),
                CodeEco = NullIfEmpty(source.CodeEco),
                Address = NullIfEmpty(source.Address),
                City = NullIfEmpty(source.City),
                State = NullIfEmpty(source.State),
                Remain = source.Remain,
                MaxCredit = source.MaxCredit,
                Active = source.Active
            };
        }

        public static CrmProductDto ToProductDto(Product source)
        {
            if (source is null) throw new ArgumentNullException(nameof(source));

            // The same rule as for customers: AccCode is the trimmed code, or an empty string, and
            // it is the key that factor rows later use as ProductAccCode.
            var code = (source.Code ?? string.Empty).Trim();
            return new CrmProductDto
            {
                AccCode = code,
                Code = NullIfEmpty(source.Code),
                Name = (source.Name ?? string.Empty).Trim(),
                LatinName = NullIfEmpty(source.LatinName),
                Category = NullIfEmpty(source.Category),
                UnitMain = NullIfEmpty(source.UnitMain),
                UnitSub = NullIfEmpty(source.UnitSub),
                Equal = source.Equal,
                Price1 = source.Price1,
                Discount1 = source.Discount1,
                VatPercent = source.VatPercent,
                TaxPercent = source.TaxPercent,
                TaxAmount = source.TaxAmount,
                Brand = NullIfEmpty(source.Brand),
                Barcode = NullIfEmpty(source.Barcode),
                Weight = source.Weight,
                Active = source.Active
            };
        }

        /// <summary>
        /// Requires a non-blank code and name, so customers that pass always have a non-empty
        /// AccCode and Name.
        /// </summary>
        public static bool CanMapCustomer(Account? source) =>
            source is not null
            && !string.IsNullOrWhiteSpace(source.Code)
            && !string.IsNullOrWhiteSpace(source.Name);

        public static bool CanMapProduct(Product? source) =>
            source is not null
            && !string.IsNullOrWhiteSpace(source.Code)
            && !string.IsNullOrWhiteSpace(source.Name);

        /// <summary>
        /// A null sequence gives an empty list, and entries failing CanMapCustomer are skipped, so
        /// ToCustomerDto never throws here.
        /// </summary>
        public static List<CrmCustomerDto> MapCustomers(IEnumerable<Account>? sources) =>
            (sources ?? Enumerable.Empty<Account>()).Where(CanMapCustomer).Select(ToCustomerDto).ToList();

        public static List<CrmProductDto> MapProducts(IEnumerable<Product>? sources) =>
            (sources ?? Enumerable.Empty<Product>()).Where(CanMapProduct).Select(ToProductDto).ToList();

        /// <summary>سربرگ فاکتور حسابداری (یک فاکتور فروش) از سند BrateRio.</summary>
        public static FactorHeadInput ToFactorHeadInput(CrmDocumentDetail source, int titleCode, string warehouseCode)
        {
            if (source is null) throw new ArgumentNullException(nameof(source));

            // An unparseable or missing issue date becomes today, and that value sets both the
            // Shamsi FactorDate and FactorDateMiladi.
            var issued = ResolveIssuedDate(source.IssuedAt);
            // Factor and document numbers are left at 0, and every cash, bank, dealer and VAT
            // amount is zero with code "0-0-0". Only the discount and tax totals come from the
            // document, and a Type equal to "quote" in any letter case picks the pre-invoice
            // title.
            return new FactorHeadInput
            {
                AccountCode = (source.Customer?.AccCode ?? string.Empty).Trim(),
                AccountName = (source.Customer?.Name ?? string.Empty).Trim(),
                TitleCode = titleCode,
                FactorNumber = 0,
                FactorDate = DateUtils.GetShamsiDate(issued),
                FactorDateMiladi = issued,
                DocumentNumber = 0,
                FactorComment = "BrateRio - " + (source.DocumentNumber ?? string.Empty),
                StrhCode = warehouseCode,
                FactorDiscount = source.DiscountTotal,
                TaxValue = source.TaxTotal,
                VatValue = 0,
                CashCode = "0-0-0",
                CashValue = 0,
                BankCode = "0-0-0",
                BankValue = 0,
                Checks = new List<FactorCheckInput>(),
                DealerCode = "0-0-0",
                DealerValue = 0,
                CreateTransferFactor = false,
                TransferDestinationStore = 0,
                AndroidFactorKind = 1,
                AndroidFactorTitle = string.Equals(source.Type, "quote", StringComparison.OrdinalIgnoreCase)
                    ? "پیش‌فاکتور از BrateRio"
                    : "فاکتور از BrateRio"
            };
        }

        /// <summary>سطرهای فاکتور حسابداری از آیتم‌های سند BrateRio (فقط آیتم‌های دارای کد محصول).</summary>
        public static List<FactorRowInput> ToFactorRowInputs(CrmDocumentDetail source, int titleCode, string warehouseCode)
        {
            if (source is null) throw new ArgumentNullException(nameof(source));

            // A null Items list gives no rows, and items with a blank ProductAccCode are left out.
            // A three-item document with one uncoded item yields two rows, so the header totals
            // may cover items that have no row.
            return (source.Items ?? new List<CrmDocumentItem>())
                .Where(i => !string.IsNullOrWhiteSpace(i.ProductAccCode))
                .Select(i => new FactorRowInput
                {
                    ProductCode = i.ProductAccCode.Trim(),
                    ProductName = (i.ProductName ?? string.Empty).Trim(),
                    FactorNumber = 0,
                    TitleCode = titleCode,
                    Count = i.Quantity,
                    Price = i.UnitPrice,
                    RowComment = string.Empty,
                    UnitName = (i.Unit ?? string.Empty).Trim(),
                    Equal = 0d,
                    RowDiscont = i.DiscountAmount,
                    TaxRowValue = i.TaxAmount,
                    VatRowValue = 0,
                    UnitCode = string.Empty,
                    StrhCode = warehouseCode,
                    IsPrize = false
                })
                .ToList();
        }

        /// <summary>
        /// Stricter than ToFactorRowInputs: it needs a customer AccCode, at least one item, and a
        /// product code on every item, so a document that passes loses no items when rows are
        /// built.
        /// </summary>
        public static bool CanMapFactor(CrmDocumentDetail? source)
        {
            if (source is null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(source.Customer?.AccCode))
            {
                return false;
            }

            // An empty or null Items list fails, and so does one blank ProductAccCode among
            // otherwise valid items.
            return source.Items is { Count: > 0 } && source.Items.All(i => !string.IsNullOrWhiteSpace(i.ProductAccCode));
        }

        private static DateTime ResolveIssuedDate(string? issuedAt)
        {
            // DateTime.TryParse uses the current culture and returns false for null, so
            // "2024-03-01" parses, while "" or null falls through to DateTime.Today.
            if (DateTime.TryParse(issuedAt, out var d))
            {
                return d;
            }

            return DateTime.Today;
        }

        /// <summary>
        /// "  " and null become null, and " abc " becomes "abc".
        /// </summary>
        private static string? NullIfEmpty(string? value) =>
            string.IsNullOrWhiteSpace(value) ? null : value.Trim();
    }
}
