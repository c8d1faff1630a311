namespace GaldaTec.ViewModels.Dispatch
{
    /// <summary>
    /// Backed by short so values match a short column; keep numbers stable when adding states.
    /// </summary>
    public enum DispatchStatus : short
    {
        Pending = 0,  // تخصیص داده شده
        Delivered = 1,  // کاملاً ارائه شده
        PartialDelivered = 2,  // بخشی ارائه شده
        Returned = 3,
        NotPresent = 4,  // عدم حضور
        Reviewed = 5
    }
    public enum ReceiptDirection : short
    {
        Receive = 1,  // دریافت از مشتری
        Pay = 2,  // پرداخت به مشتری
    }

    public enum ReceiptKind : short
    {
        Cash = 1,  // نقد
        Pos = 2,  // دستگاه پوز
        Check = 3,  // چک
        CardToCard = 4,  // جابجایی کارت به کارت
        /// <summary>
        /// Gap before 9 leaves room for further kinds without moving Other.
        /// </summary>
        Other = 9,  // دیگر
    }
}
