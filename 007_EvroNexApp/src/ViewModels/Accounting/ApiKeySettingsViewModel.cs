/*
 * Backs a settings screen where the user enters a CRM server URL and API key and tests them. The
 * constructor fills the fields from CrmSyncService and shows the saved tenant. SaveAndTestAsync
 * validates the input, writes it onto the shared service, saves it, fetches the tenant and stores
 * it. The customer line and its colour are then refreshed from the saved tenant, or turned red on
 * error.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EvroNex.Core.Accounting;

namespace EvroNex.App.ViewModels.Accounting
{
    public partial class ApiKeySettingsViewModel : ObservableObject
    {
        private readonly CrmSyncService _crm;

        [ObservableProperty] private string _serverUrl = "";
        [ObservableProperty] private string _apiKey = "";
        [ObservableProperty] private bool _isBusy;
        /// <summary>
        /// These starting values match the no-tenant state that ShowCustomerFromSettings sets.
        /// </summary>
        [ObservableProperty] private string _customerLine = "مشتری ذخیره نشده است.";
        [ObservableProperty] private string _customerLineBrush = "#888888";

        [ObservableProperty] private string _statusText = "";

        public ApiKeySettingsViewModel(CrmSyncService crm)
        {
            _crm = crm;

            // مقدار فعلی برای نمایش
            ServerUrl = _crm.BaseUrl;
            ApiKey = _crm.ApiKey ?? "";
            ShowCustomerFromSettings();
        }

        private void ShowCustomerFromSettings()
        {
            // Reads the stored tenant rather than calling the server, so the constructor stays
            // synchronous.
            var tenant = _crm.GetSavedTenant();
            CustomerLine = FormatCustomerLine(tenant);
            CustomerLineBrush = tenant == null ? "#888888" : "#2E7D32";
        }

        private static string FormatCustomerLine(EvroNex.Core.Accounting.Models.TenantInfo? tenant)
        {
            if (tenant == null)
                return "مشتری ذخیره نشده است.";

            var parts = new System.Collections.Generic.List<string>();
            // Title wins over Name; if both are blank, the company part is left out.
            var displayName = !string.IsNullOrWhiteSpace(tenant.Title) ? tenant.Title : tenant.Name;
            if (!string.IsNullOrWhiteSpace(displayName)) parts.Add("نام شرکت: " + displayName);
            if (!string.IsNullOrWhiteSpace(tenant.Status)) parts.Add("وضعیت: " + tenant.Status);
            if (!string.IsNullOrWhiteSpace(tenant.Mobile)) parts.Add("موبایل: " + tenant.Mobile);
            if (!string.IsNullOrWhiteSpace(tenant.Address)) parts.Add("آدرس: " + tenant.Address);

            // A tenant whose fields are all blank shows the same message as a null tenant.
            return parts.Count == 0 ? "مشتری ذخیره نشده است." : string.Join(" — ", parts);
        }

        [RelayCommand]
        private async Task SaveAndTestAsync()
        {
            // Trimmed values are what get saved, so stray spaces never reach the service.
            var url = ServerUrl?.Trim() ?? "";
            var key = ApiKey?.Trim() ?? "";

            if (string.IsNullOrWhiteSpace(url))
            {
                StatusText = "آدرس سرور را وارد کنید.";
                return;
            }
            if (string.IsNullOrWhiteSpace(key))
            {
                StatusText = "API Key را وارد کنید.";
                return;
            }

            IsBusy = true;
            StatusText = "در حال تست اتصال…";

            try
            {
                // 1) اعمال موقت مقادیر (تا بتوان با همین مقادیر تست کرد)
                _crm.BaseUrl = url;
                _crm.ApiKey = key;

                // 2) ذخیره تنظیمات
                _crm.SaveSettings();

                // 3) تست دریافت اطلاعات
                var t = await _crm.FetchTenantInfoAsync();
                
                // Save tenant
                _crm.SaveTenant(t);

                // Shows the tenant as read back from storage rather than the fetched object.
                ShowCustomerFromSettings();

                StatusText = "اتصال موفق بود و اطلاعات ذخیره شد.";
            }
            catch (System.Exception ex)
            {
                // Only the displayed line changes on error; any previously saved tenant is not
                // cleared.
                CustomerLine = "خطا در اتصال";
                CustomerLineBrush = "#C62828";
                StatusText = "خطا در تست اتصال: " + ex.Message;
            }
            finally
            {
                // Runs on success, validation-free failure and exception alike, so the busy flag
                // never sticks.
                IsBusy = false;
            }
        }
    }
}
