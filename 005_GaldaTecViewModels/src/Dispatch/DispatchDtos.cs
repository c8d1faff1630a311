/*
 * Data shapes for dispatch rows, each tying a factor to a driver, a dispatch date and a havale,
 * together with the requests that create, deliver, account for and review those rows. The
 * customer, return, receipt, delivery and accounting types use one- or two-letter JSON keys, and
 * DispatchJson.Serialize writes such objects with no nulls, no default values and no whitespace.
 * Havale, factor, customer and return-factor payloads are held as raw JToken, so their inner shape
 * is never checked here. DispatchFactorView.Version is paired with the Version carried by the
 * deliver, accounting and review requests.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace GaldaTec.ViewModels.Dispatch
{
    //------------------------------------------------------------------
    // اسناد JSON کامپکت
    // کلیدها کوتاه‌اند تا حجم داده کمتر شود.
    //------------------------------------------------------------------
    public class DispatchCustomerDoc
    {
        /// <summary>
        /// Keys only need to be unique within one class: "c", "n" and "a" are reused by other types
        /// in this file with different meanings.
        /// </summary>
        [JsonProperty("c")] public string Code { get; set; }
        [JsonProperty("n")] public string Name { get; set; }
        [JsonProperty("m")] public string Mobile { get; set; }
        [JsonProperty("t")] public string Tel { get; set; }
        [JsonProperty("a")] public string Address { get; set; }
        [JsonProperty("ll")] public string LatLang { get; set; }
        [JsonProperty("cn")] public string CodeNat { get; set; }
        [JsonProperty("cp")] public string CodePost { get; set; }
        [JsonProperty("ct")] public string City { get; set; }
        /// <summary>
        /// With DispatchJson.Settings a MaxCredit or Remain of 0 is left out of the output, and
        /// reading the document back gives 0 again, so zero and absent look the same.
        /// </summary>
        [JsonProperty("cr")] public decimal MaxCredit { get; set; }
        [JsonProperty("rm")] public decimal Remain { get; set; }
    }

    /// <summary>
    /// The aggregate Amount sits beside its Rows; nothing here recomputes it from the row amounts.
    /// </summary>
    public class DispatchReturnDoc
    {
        [JsonProperty("a")] public decimal Amount { get; set; }
        [JsonProperty("r")] public List<DispatchReturnRowDoc> Rows { get; set; }
    }

    public class DispatchReturnRowDoc
    {
        /// <summary>
        /// SaleFactorNo and SaleFactorDate point each returned line back to the sale factor it came
        /// from.
        /// </summary>
        [JsonProperty("fn")] public long SaleFactorNo { get; set; }
        [JsonProperty("fd")] public string SaleFactorDate { get; set; }
        [JsonProperty("c")] public string Code { get; set; }
        [JsonProperty("n")] public string Name { get; set; }
        [JsonProperty("u")] public string Unit { get; set; }
        [JsonProperty("q")] public decimal Count { get; set; }
        [JsonProperty("p")] public decimal NetUnitPrice { get; set; }
        [JsonProperty("a")] public decimal Amount { get; set; }
        [JsonProperty("ds")] public string Reason { get; set; }
    }

    public static class DispatchJson
    {
        /// <summary>
        /// A shared, mutable settings instance; changing one of its properties changes every later
        /// Serialize call. DefaultValueHandling.Ignore drops 0, false and a zero enum as well as
        /// nulls, so {Code="A", Name=null, MaxCredit=0} on DispatchCustomerDoc becomes just
        /// {"c":"A"}.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            NullValueHandling  = NullValueHandling.Ignore,
            DefaultValueHandling = DefaultValueHandling.Ignore,
            Formatting         = Newtonsoft.Json.Formatting.None
        };

        /// <summary>
        /// Takes any object, so the JsonProperty keys of the runtime type decide the output names.
        /// </summary>
        public static string Serialize(object value) =>
            JsonConvert.SerializeObject(value, Settings);
    }

    //------------------------------------------------------------------
    // نمایش ردیف دیسپچ (DTO پاسخ API)
    //------------------------------------------------------------------
    public class DispatchFactorView
    {
        /// <summary>
        /// This view has no JsonProperty keys of its own, so its properties use their full names
        /// while its nested receipts and delivery use the short keys.
        /// </summary>
        public long                     Id             { get; set; }
        public int                      DriverId       { get; set; }
        public DateTime                 DispatchDate   { get; set; }
        public string                   HavaleKey      { get; set; }
        public long                     HavaleNo       { get; set; }
        /// <summary>
        /// The JToken members pass JSON through as-is; a null token is simply absent data.
        /// </summary>
        public JToken                   Havale         { get; set; }
        public long                     FactorNo       { get; set; }
        public int                      FactorKind     { get; set; }
        public string                   FactorDate     { get; set; }
        public DispatchStatus           Status         { get; set; }
        public string                   CustomerAccCode { get; set; }
        public string                   CustomerName   { get; set; }
        public decimal                  Amount         { get; set; }
        public decimal                  ReturnAmount   { get; set; }
        /// <summary>
        /// ReceivedTotal is a stored number beside Receipts; no code here keeps it equal to the sum
        /// of their Amount values.
        /// </summary>
        public decimal                  ReceivedTotal  { get; set; }
        public JToken                   Factor         { get; set; }
        public JToken                   Customer       { get; set; }
        public JToken                   ReturnFactor   { get; set; }
        /// <summary>
        /// Starts as an empty list, so a freshly built view can be enumerated without a null check
        /// unless a caller sets it to null.
        /// </summary>
        public List<DispatchReceiptView> Receipts      { get; set; } = new List<DispatchReceiptView>();
        public DispatchDeliveryView      Delivery      { get; set; }
        /// <summary>
        /// Pairs with the Version sent in DispatchDeliverRequest, DispatchAccountingRequest and
        /// DispatchReviewRequest.
        /// </summary>
        public int                      Version        { get; set; }
        public bool                     CanEdit        { get; set; }
        public bool                     Accounted      { get; set; }
        public DateTime                 CreatedAt      { get; set; }
        public DateTime                 UpdatedAt      { get; set; }
    }

    public class DispatchReceiptView
    {
        // کلیدها کوتاه تا اندازه کمتر شود
        [JsonProperty("u")]  public Guid                 Uid          { get; set; }
        [JsonProperty("k")]  public ReceiptKind          Kind         { get; set; }
        [JsonProperty("a")]  public decimal              Amount       { get; set; }
        [JsonProperty("ac")] public string               AccCode      { get; set; }
        [JsonProperty("nm")] public string               AccName      { get; set; }
        [JsonProperty("ds")] public string               Des          { get; set; }
        [JsonProperty("t")]  public DateTime?            RegisteredAt { get; set; }
        [JsonProperty("cn")] public string               ChkNum       { get; set; }
        [JsonProperty("sy")] public string               Sayad        { get; set; }
        [JsonProperty("bk")] public string               Bank         { get; set; }
        [JsonProperty("br")] public string               Branch       { get; set; }
        [JsonProperty("an")] public string               AccNum       { get; set; }
        [JsonProperty("dd")] public string               DueDate      { get; set; }
        [JsonProperty("ow")] public string               Owner        { get; set; }
        [JsonProperty("tr")] public string               TraceNo      { get; set; }
        [JsonProperty("tm")] public string               TerminalId   { get; set; }
        [JsonProperty("cd")] public string               CardNo       { get; set; }
        /// <summary>
        /// When "d" is missing from incoming JSON, the deserializer leaves this initializer in
        /// place, so the direction reads as Receive.
        /// </summary>
        [JsonProperty("d")]  public ReceiptDirection     Dir          { get; set; } = ReceiptDirection.Receive;
    }

    public class DispatchDeliveryView
    {
        [JsonProperty("at")] public DateTime?            DeliveredAt   { get; set; }
        [JsonProperty("la")] public double?              Lat           { get; set; }
        [JsonProperty("ln")] public double?              Lng           { get; set; }
        [JsonProperty("nt")] public string               Note          { get; set; }
        [JsonProperty("ra")] public DateTime?            ReviewedAt    { get; set; }
        [JsonProperty("rb")] public string               ReviewedBy    { get; set; }
        /// <summary>
        /// Nullable, so "no outcome recorded" is kept apart from whatever status value is the
        /// enum's default.
        /// </summary>
        [JsonProperty("oc")] public DispatchStatus?      Outcome       { get; set; }
        // قیدهای حسابداری ثبت‌شده
        [JsonProperty("ar")] public DateTime?            AccountedAt   { get; set; }
        [JsonProperty("ab")] public string               AccountedBy   { get; set; }
        /// <summary>
        /// Accounting is null until set, unlike the list properties of the request types, which are
        /// pre-filled.
        /// </summary>
        [JsonProperty("ae")] public List<DispatchAccountingEntry> Accounting { get; set; }
    }

    /// <summary>قید حسابداری متناظر یک ردیف دیسپچ.</summary>
    public class DispatchAccountingEntry
    {
        /// <summary>
        /// Uid is nullable here, while DispatchReceiptView.Uid is not, so an entry may exist
        /// without a receipt id.
        /// </summary>
        [JsonProperty("u")]  public Guid?  Uid     { get; set; }
        [JsonProperty("k")]  public int    Kind    { get; set; }
        [JsonProperty("no")] public long   Number  { get; set; }
        [JsonProperty("sn")] public long   SanadNo { get; set; }
        [JsonProperty("tt")] public string Title   { get; set; }
    }

    //------------------------------------------------------------------
    // درخواست‌های ورودی
    //------------------------------------------------------------------
    public class DispatchHavaleRequest
    {
        public string                  HavaleKey    { get; set; }
        public long                    HavaleNo     { get; set; }
        public JToken                  Havale       { get; set; }
        public int                     DriverId     { get; set; }
        public DateTime                DispatchDate { get; set; }
        /// <summary>
        /// Factors defaults to an empty list, so a request with no "Factors" key still binds to a
        /// usable, zero-length list.
        /// </summary>
        public List<DispatchHavaleFactor> Factors   { get; set; } = new List<DispatchHavaleFactor>();
    }

    public class DispatchHavaleFactor
    {
        public long     FactorNo        { get; set; }
        public int      FactorKind      { get; set; }
        public string   FactorDate      { get; set; }
        public string   CustomerAccCode { get; set; }
        public string   CustomerName    { get; set; }
        public decimal  Amount          { get; set; }
        public JToken   Factor          { get; set; }
        public JToken   Customer        { get; set; }
    }

    /// <summary>
    /// Carries only the identifying and status fields of a dispatch row, without payloads, receipts
    /// or delivery.
    /// </summary>
    public class DispatchSentFactor
    {
        public long           Id           { get; set; }
        public int            FactorKind   { get; set; }
        public long           FactorNo     { get; set; }
        public string         FactorDate   { get; set; }
        public string         HavaleKey    { get; set; }
        public long           HavaleNo     { get; set; }
        public int            DriverId     { get; set; }
        public DateTime       DispatchDate { get; set; }
        public DispatchStatus Status       { get; set; }
    }

    public class DispatchHavaleResult
    {
        public int    Created                  { get; set; }
        public int    Updated                  { get; set; }
        public int    Removed                  { get; set; }
        public List<DispatchFactorView> Rows   { get; set; } = new List<DispatchFactorView>();
        /// <summary>
        /// Locked and Duplicates hold bare long values beside the Created, Updated and Removed
        /// counts, so a caller gets both totals and the specific numbers.
        /// </summary>
        public List<long>               Locked { get; set; } = new List<long>();
        public List<long>               Duplicates { get; set; } = new List<long>();
    }

    public class DispatchDeliverRequest
    {
        public int                  Version       { get; set; }
        public DispatchStatus       Status        { get; set; }
        public DispatchDeliveryView Delivery      { get; set; }
        public JToken               ReturnFactor  { get; set; }
        /// <summary>
        /// Nullable unlike DispatchFactorView.ReturnAmount, so a request can leave the amount unset
        /// instead of sending 0.
        /// </summary>
        public decimal?             ReturnAmount  { get; set; }
        public bool                 Replace       { get; set; }
        public List<DispatchReceiptView> Receipts { get; set; } = new List<DispatchReceiptView>();
    }

    /// <summary>
    /// درخواست ثبت/لغوِ حسابداری یک ردیف دیسپچ.
    /// </summary>
    public class DispatchAccountingRequest
    {
        public int                              Version { get; set; }
        public bool                             Undo    { get; set; }
        public bool                             Partial { get; set; }
        /// <summary>
        /// Entries starts empty, so an Undo request that lists no entries still binds to a non-null
        /// list.
        /// </summary>
        public List<DispatchAccountingEntry>    Entries { get; set; } = new List<DispatchAccountingEntry>();
    }

    /// <summary>تأیید/رفع تأیید حسابداری یک ردیف دیسپچ.</summary>
    public class DispatchReviewRequest
    {
        /// <summary>
        /// Only the version and the direction of the change are sent; the row itself is not carried
        /// in this request.
        /// </summary>
        public int  Version { get; set; }
        public bool Undo    { get; set; }
    }
}
