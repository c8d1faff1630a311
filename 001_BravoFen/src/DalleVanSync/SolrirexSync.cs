using BravoFen.Domains.Accounts;
using BravoFen.Domains.Products;
using BravoFen.Mapper;
using BravoFen.DalleVanSync;
using CyviTec;
using CyviTec.Tools;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using System.Security.AccessControl;

namespace BravoFen.DalleVanSync
{
    /// <summary>
    /// Numeric codes that tag each kind of data synced to the mobile app; 260 is not assigned, so
    /// FactorHeaders follows Visitor with a gap.
    /// </summary>
    public static class DalleVanSyncCodes
    {
        // کدهای استاندارد
        public const int Goods = 251;
        public const int Hesab = 252;
        public const int Inventory = 253;
        public const int Telephone = 254;
        public const int AccountCard = 255;
        public const int BankCard = 256;
        public const int Forosh = 257;
        public const int Checks = 258;
        public const int Visitor = 259;
        public const int FactorHeaders = 261;
        public const int FactorRows = 262;

        /// <summary>
        /// Returns the Persian display title for a sync code; any unknown code falls back to its
        /// own number as text, e.g. 999 gives "999".
        /// </summary>
        public static string Title(int code) => code switch
        {
            Goods => "کالاها",
            Hesab => "حساب‌ها",
            Inventory => "موجودی کالا",
            Telephone => "دفتر تلفن",
            AccountCard => "کارت حساب اشخاص",
            BankCard => "کارت حساب بانک و هزینه",
            Forosh => "فروش",
            Checks => "چک‌ها",
            Visitor => "ویزیتورها",
            FactorHeaders => "سربرگ فاکتورها",
            FactorRows => "ردیف فاکتورها",
            _ => code.ToString()
        };
    }
    /// <summary>
    /// Options for one sync run. The account codes stay null until set, so callers must treat null
    /// as "not configured".
    /// </summary>
    public class DalleVanSyncOptions
    {
        /// <summary>
        /// شرکت فعال
        /// </summary>
        public int CompanyId { get; set; }

        /// <summary>
        /// فیلتر انبارها  
        /// نمونه: "0,12" → همه انبارها | یک یا چند کد جدا با کاما
        /// </summary>
        public string Warehouses { get; set; } = string.Empty;

        /// <summary>
        /// فقط کالاهای فعال
        /// </summary>
        public bool OnlyActiveGoods { get; set; } = false;

        // ── قیمت‌ها ───────────────────────────────────────────
        public bool Price1 { get; set; } = true;
        /// <summary>
        /// Each price flag defaults to true, so all five price levels are synced unless one is
        /// turned off.
        /// </summary>
        public bool Price2 { get; set; } = true;
        public bool Price3 { get; set; } = true;
        public bool Price4 { get; set; } = true;
        public bool Price5 { get; set; } = true;

        /// <summary>
        /// عناوین دلخواه قیمت‌ها (JSON)
        /// نمونه: {"Price1":"قیمت عمده","Price2":"قیمت تکی"}
        /// </summary>
        public string LabelPrices { get; set; } = "{}";

        /// <summary>
        /// کد حساب بدهکار کل فروش (Forosh / FactorHeaders / FactorRows)
        /// </summary>
        public int? BedKol { get; set; } = null;

        /// <summary>
        /// کد حساب بستانکار کل فروش
        /// </summary>
        public int? BesKol { get; set; } = null;

        /// <summary>
        /// کد حساب نقدی
        /// </summary>
        public int? CashKol { get; set; } = null;

        /// <summary>
        /// کد فاکتور فروش
        /// </summary>
        public int? SellKol { get; set; } = null;

        /// <summary>
        /// عنوان سر فاکتورهای مورد نظر
        /// </summary>
        public int[]? FactorTitleCodes { get; set; } = null;
    }
}
