namespace EvroNex.Core.Accounting.Models.Api
{
    /// <summary>
    /// مقادیر واردشده توسط کاربر در بخش کدهای حسابداری فاکتور (داخل برنامه، بدون تغییر SQL).
    /// </summary>
    public class CrmDocumentAccCodeOverrides
    {
        public string? CustomerAccCode { get; set; }
        public Dictionary<long, string> ProductAccCodes { get; } = new();

        public bool IsEmpty => string.IsNullOrWhiteSpace(CustomerAccCode) && ProductAccCodes.Count == 0;

        /// <summary>
        /// Only fills blanks: a customer or item code that already has a value is never
        /// overwritten. Items whose ProductId has no entry in ProductAccCodes stay untouched, and a
        /// null Items list is treated as empty.
        /// </summary>
        public void ApplyTo(CrmDocumentDetail detail)
        {
            if (!string.IsNullOrWhiteSpace(CustomerAccCode) &&
                string.IsNullOrWhiteSpace(detail.Customer?.AccCode))
            {
                // A document with no linked customer takes the picked code for this registration.
                detail.Customer ??= new CrmDocumentCustomer();
                detail.Customer.AccCode = CustomerAccCode;
            }

            foreach (var item in detail.Items ?? new List<CrmDocumentItem>())
            {
                if (string.IsNullOrWhiteSpace(item.ProductAccCode) &&
                    ProductAccCodes.TryGetValue(item.ProductId, out var acc))
                {
                    item.ProductAccCode = acc;
                }
            }
        }
    }
}
