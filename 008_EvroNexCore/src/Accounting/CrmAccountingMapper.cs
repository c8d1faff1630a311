using BravoFen.Domains.Accounts;
using BravoFen.Domains.Products;
using EvroNex.Core.Accounting.Models.Api;
using EvroNex.Core.Accounting.Models.Api.Dto;
using Newtonsoft.Json.Linq;
using Wire = BrateRio.Models.Api;
using WireMapper = BrateRio.Mapping.CrmAccountingMapper;

namespace EvroNex.Core.Accounting;

/// <summary>
/// What EvroNex maps beyond BrateRio's mapper (linked from 009), which still does the customer
/// rows and the invoice header and rows.
/// </summary>
public static class CrmAccountingMapper
{
    /// <summary>
    /// The parent group's code as the CRM holds it: trimmed, and null for a root group, whose
    /// Parent is blank or "0".
    /// </summary>
    public static string? ParentAccCode(string? parent)
    {
        var code = parent?.Trim();
        return string.IsNullOrEmpty(code) || code == "0" ? null : code;
    }

    /// <summary>
    /// Persons without code or name are dropped, as in BrateRio; with the flag on, each row also
    /// carries the person's group title (MoeenName, e.g. «مشتریان») as its CRM category.
    /// </summary>
    public static List<Wire.Dto.CrmCustomerDto> MapCustomers(IEnumerable<Account>? sources, bool withCategoryAccTitle) =>
        (sources ?? Enumerable.Empty<Account>())
            .Where(WireMapper.CanMapCustomer)
            .Select(a =>
            {
                var dto = WireMapper.ToCustomerDto(a);
                if (!withCategoryAccTitle || string.IsNullOrWhiteSpace(a.MoeenName))
                    return dto;
                var withTitle = JObject.FromObject(dto).ToObject<CrmCustomerCategoryDto>()!;
                withTitle.Category = a.MoeenName.Trim();
                return withTitle;
            })
            .ToList();

    /// <summary>
    /// Products without code or name are dropped. CatAccCode (the product's group) is sent only
    /// while groups are synced; otherwise it is null and left out of the JSON, so the CRM keeps
    /// the category it has.
    /// </summary>
    public static List<CrmProductDto> MapProducts(IEnumerable<Product>? sources, bool withGroup) =>
        (sources ?? Enumerable.Empty<Product>())
            .Where(WireMapper.CanMapProduct)
            .Select(p => new CrmProductDto
            {
                Code = p.Code.Trim(),
                AccCode = p.Code.Trim(),
                Name = p.Name.Trim(),
                LatinName = NullIfEmpty(p.LatinName),
                Category = NullIfEmpty(p.Category),
                CatAccCode = withGroup ? NullIfEmpty(p.CatAccCode) : null,
                UnitMain = NullIfEmpty(p.UnitMain),
                UnitSub = NullIfEmpty(p.UnitSub),
                Equal = p.Equal,
                Price1 = p.Price1, Price2 = p.Price2, Price3 = p.Price3, Price4 = p.Price4, Price5 = p.Price5,
                Discount1 = p.Discount1, Discount2 = p.Discount2, Discount3 = p.Discount3, Discount4 = p.Discount4, Discount5 = p.Discount5,
                VatPercent = p.VatPercent,
                TaxPercent = p.TaxPercent,
                TaxAmount = p.TaxAmount,
                DealerPercent = p.DealerPercent,
                Brand = NullIfEmpty(p.Brand),
                Barcode = NullIfEmpty(p.Barcode),
                Weight = p.Weight,
                Active = p.Active
            })
            .ToList();

    /// <summary>
    /// Groups without code or name are dropped. A group keeps its parent only when the parent is
    /// a known accounting group that is on the CRM after this send (sent now or synced before);
    /// otherwise it goes to the root, since groups left unticked stay in accounting only.
    /// </summary>
    public static List<CrmProductGroupDto> MapGroups(IEnumerable<Category> groups, IEnumerable<Category> allGroups, ISet<string> syncedCodes)
    {
        var selected = groups.Where(g => !string.IsNullOrWhiteSpace(g.Code) && !string.IsNullOrWhiteSpace(g.Name)).ToList();
        var known = new HashSet<string>(allGroups.Select(g => (g.Code ?? "").Trim()), StringComparer.OrdinalIgnoreCase);
        var sending = new HashSet<string>(selected.Select(g => g.Code.Trim()), StringComparer.OrdinalIgnoreCase);
        return selected.Select(g =>
        {
            var parent = ParentAccCode(g.Parent);
            var keep = parent != null && known.Contains(parent) && (sending.Contains(parent) || syncedCodes.Contains(parent));
            return new CrmProductGroupDto { AccCode = g.Code.Trim(), Name = g.Name.Trim(), ParentAccCode = keep ? parent : null };
        }).ToList();
    }

    /// <summary>The document as BrateRio's mapper reads it, for the accounting invoice.</summary>
    public static Wire.CrmDocumentDetail ToWireDocument(CrmDocumentDetail source) => new()
    {
        Id = source.Id,
        Type = source.Type,
        DocumentNumber = source.DocumentNumber,
        IssuedAt = source.IssuedAt,
        AccCode = source.AccCode,
        DiscountTotal = source.DiscountTotal,
        TaxTotal = source.TaxTotal,
        TotalAmount = source.TotalAmount,
        Customer = source.Customer == null ? null : new Wire.CrmDocumentCustomer { AccCode = source.Customer.AccCode, Name = source.Customer.Name },
        Items = (source.Items ?? new List<CrmDocumentItem>()).Select(i => new Wire.CrmDocumentItem
        {
            ProductAccCode = i.ProductAccCode ?? string.Empty,
            ProductName = i.ProductName,
            Unit = i.Unit,
            Quantity = i.Quantity,
            UnitPrice = i.UnitPrice,
            DiscountAmount = i.DiscountAmount,
            TaxAmount = i.TaxAmount
        }).ToList()
    };

    private static string? NullIfEmpty(string? value) =>
        string.IsNullOrWhiteSpace(value) ? null : value.Trim();
}
