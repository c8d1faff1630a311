using System.Configuration;

namespace BrateRio.Properties
{
    /// <summary>
    /// User-scoped settings, strings defaulting to ""; the update addresses are application-scoped
    /// (App.config), defaulting to the code's own.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized marks the single shared instance so access to its values is locked across
        /// threads.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// User-scoped values are stored per Windows user and persist only after Save. An empty
        /// string means the value has not been set.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string CrmUrl { get => (string)this[nameof(CrmUrl)]; set => this[nameof(CrmUrl)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ApiKey { get => (string)this[nameof(ApiKey)]; set => this[nameof(ApiKey)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string TenantName { get => (string)this[nameof(TenantName)]; set => this[nameof(TenantName)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string TenantTitle { get => (string)this[nameof(TenantTitle)]; set => this[nameof(TenantTitle)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string TenantStatus { get => (string)this[nameof(TenantStatus)]; set => this[nameof(TenantStatus)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string TenantMobile { get => (string)this[nameof(TenantMobile)]; set => this[nameof(TenantMobile)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string TenantAddress { get => (string)this[nameof(TenantAddress)]; set => this[nameof(TenantAddress)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AccSoftware { get => (string)this[nameof(AccSoftware)]; set => this[nameof(AccSoftware)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AccServer { get => (string)this[nameof(AccServer)]; set => this[nameof(AccServer)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AccDatabase { get => (string)this[nameof(AccDatabase)]; set => this[nameof(AccDatabase)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AccUser { get => (string)this[nameof(AccUser)]; set => this[nameof(AccUser)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AccPassword { get => (string)this[nameof(AccPassword)]; set => this[nameof(AccPassword)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string AccYearCode { get => (string)this[nameof(AccYearCode)]; set => this[nameof(AccYearCode)] = value; }

        /// <summary>
        /// Integer settings default to 0.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int AccUserId { get => (int)this[nameof(AccUserId)]; set => this[nameof(AccUserId)] = value; }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int InvoiceTitleCode { get => (int)this[nameof(InvoiceTitleCode)]; set => this[nameof(InvoiceTitleCode)] = value; }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int QuoteTitleCode { get => (int)this[nameof(QuoteTitleCode)]; set => this[nameof(QuoteTitleCode)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string FactorWarehouseCode { get => (string)this[nameof(FactorWarehouseCode)]; set => this[nameof(FactorWarehouseCode)] = value; }

        /// <summary>
        /// A value of 0 means no job has been recorded for customers.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public long CustomersLastJobId { get => (long)this[nameof(CustomersLastJobId)]; set => this[nameof(CustomersLastJobId)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CustomersLastStatus { get => (string)this[nameof(CustomersLastStatus)]; set => this[nameof(CustomersLastStatus)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CustomersLastMessage { get => (string)this[nameof(CustomersLastMessage)]; set => this[nameof(CustomersLastMessage)] = value; }

        /// <summary>
        /// Kept as a string. The format is whatever the writer stores.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string CustomersLastAt { get => (string)this[nameof(CustomersLastAt)]; set => this[nameof(CustomersLastAt)] = value; }

        /// <summary>
        /// A value of 0 means no job has been recorded for products.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public long ProductsLastJobId { get => (long)this[nameof(ProductsLastJobId)]; set => this[nameof(ProductsLastJobId)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ProductsLastStatus { get => (string)this[nameof(ProductsLastStatus)]; set => this[nameof(ProductsLastStatus)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ProductsLastMessage { get => (string)this[nameof(ProductsLastMessage)]; set => this[nameof(ProductsLastMessage)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ProductsLastAt { get => (string)this[nameof(ProductsLastAt)]; set => this[nameof(ProductsLastAt)] = value; }

        /// <summary>
        /// Application-scoped and read-only at runtime, with no setter. It can be changed only in
        /// App.config.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("http://updates.example/")]
        public string UpdateServerUrl => (string)this[nameof(UpdateServerUrl)];

        [ApplicationScopedSetting, DefaultSettingValue("http://downloads.example/Downloads/Windows/Updater/")]
        public string UpdaterDownloadUrl => (string)this[nameof(UpdaterDownloadUrl)];
    }
}
