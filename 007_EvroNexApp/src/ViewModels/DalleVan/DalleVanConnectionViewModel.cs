/*
 * Mirrors the current login section of the auth service and the last send status of each supported
 * data code into bindable properties and a row collection. Refresh is the one place that copies
 * this state, and it runs after every command that can change it. The host view supplies the
 * login, confirm, result and CRM-token delegates. A null delegate makes Login and OpenCrmTokens do
 * nothing and lets Logout go ahead unasked.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BravoFen.DalleVanSync;
using EvroNex.Core;
using EvroNex.Core.DalleVan;

namespace EvroNex.App.ViewModels.DalleVan
{
    /// <summary>وضعیت اتصال به حساب پارسیان اندروید و ارسال داده‌ها.</summary>
    public partial class DalleVanConnectionViewModel : ObservableObject
    {
        private readonly EvroNex.Core.DalleVan.DalleVanAuthService _auth;
        private readonly DalleVanSyncService _sync;

        /// <summary>
        /// Gets the current server URL and returns true only when login succeeded, which is what
        /// triggers a Refresh.
        /// </summary>
        public System.Func<string, bool>? ShowLoginDialog { get; set; }

        public System.Func<string, bool>? Confirm { get; set; }

        public System.Action<string>? ShowResult { get; set; }

        /// <summary>باز کردن بخش توکن‌های CRM.</summary>
        public System.Action? ShowCrmTokens { get; set; }

        [ObservableProperty] private string _serverUrl = "";
        [ObservableProperty] private bool _isLoggedIn;
        [ObservableProperty] private string _userName = "";
        [ObservableProperty] private string _fullName = "";
        [ObservableProperty] private string _companyName = "";
        [ObservableProperty] private string _mobile = "";
        [ObservableProperty] private string _accountStatus = "";
        [ObservableProperty] private string _softwareUse = "";
        [ObservableProperty] private string _adminId = "";
        [ObservableProperty] private string _loggedInAt = "";
        [ObservableProperty] private bool _isBusy;
        [ObservableProperty] private string _statusText = "";

        public ObservableCollection<DalleVanSyncRow> SyncRows { get; } = [];

        public DalleVanConnectionViewModel(EvroNex.Core.DalleVan.DalleVanAuthService auth,
            DalleVanSyncService sync)
        {
            _auth = auth;
            _sync = sync;
            // Progress messages overwrite StatusText directly. The lambda captures this instance
            // and is never unsubscribed, so the sync service keeps a reference to it.
            _sync.Progress += (_, message) => StatusText = message;
            // Rows are created once, one per supported code, and Refresh later updates them in
            // place rather than rebuilding the collection.
            foreach (var code in DalleVanSyncService.SupportedCodes)
                SyncRows.Add(new DalleVanSyncRow
                {
                    Code = code,
                    Title = DalleVanSyncCodes.Title(code),
                });
            // Fills every property before the view first binds to it.
            Refresh();
        }

        public void Refresh()
        {
            var section = _auth.Current;
            ServerUrl = section.ServerUrl;
            IsLoggedIn = section.IsLoggedIn;
            UserName = section.UserName;
            FullName = section.FullName;
            CompanyName = section.CompanyName;
            Mobile = section.Mobile;
            AccountStatus = TranslateStatus(section.Status);
            SoftwareUse = section.SoftwareUse;
            // A zero or negative AdminId is shown as empty text rather than as a number.
            AdminId = section.AdminId > 0 ? section.AdminId.ToString() : "";
            LoggedInAt = ShamsiDisplay.Format(section.LoggedInAt);

            foreach (var row in SyncRows)
            {
                var status = _sync.LastStatus(row.Code);
                // There are three outcomes: with no status, both flags are false and the row reads
                // "not sent"; a status with Ok sets only IsOk; any other status sets IsFailed and
                // shows the service's message.
                row.IsOk = status?.Ok == true;
                row.IsFailed = status != null && !status.Ok;
                row.StatusText = status == null ? "ارسال نشده" : status.Ok ? "ارسال شد" : status.Message;
                row.At = ShamsiDisplay.Format(status?.At);
            }
        }

        [RelayCommand]
        private void Login()
        {
            if (ShowLoginDialog?.Invoke(ServerUrl) == true) Refresh();
        }

        [RelayCommand]
        private void Logout()
        {
            // Only an explicit false cancels, so a missing Confirm delegate logs out without
            // asking.
            if (Confirm?.Invoke("از حساب پارسیان اندروید خارج می‌شوید؟") == false) return;
            _auth.Logout();
            Refresh();
        }

        [RelayCommand]
        private async Task SyncAllAsync()
        {
            // Blocks a second sync while one is running; the same flag also disables
            // OpenCrmTokens.
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                List<DalleVanSyncResult> results;
                // The busy scope has no timeout and is disposed once the await finishes, before
                // Refresh runs.
                using (EvroNex.App.Shell.AppBusy.Begin("بروزرسانی اطلاعات پارسیان اندروید…", System.Threading.Timeout.Infinite))
                    results = await _sync.SyncAllAsync();
                // Refreshing first means the rows already show the new statuses when the summary
                // appears.
                Refresh();
                var okCount = results.Count(r => r.Ok);
                // For example, 3 successes out of 5 results gives "3 از 5 نوع داده ارسال شد.".
                StatusText = $"{okCount:N0} از {results.Count:N0} نوع داده ارسال شد.";
                ShowResult?.Invoke(string.Join(
                    "\n",
                    results.Select(r => "• " + r.Title + ": " + (r.Ok ? "ارسال شد" : r.Message))));
            }
            catch (System.Exception ex)
            {
                // On an exception, only StatusText changes: no result dialog is shown and the rows
                // are not refreshed.
                StatusText = "خطا: " + ex.Message;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>باز کردن بخش توکن‌های CRM.</summary>
        [RelayCommand]
        private void OpenCrmTokens()
        {
            if (IsBusy || !IsLoggedIn) return;
            ShowCrmTokens?.Invoke();
        }

        /// <summary>
        /// Only "A" and "C" are translated; any other code is shown as it is, and null becomes
        /// empty text.
        /// </summary>
        private static string TranslateStatus(string status) => status switch
        {
            "A" => "فعال", "C" => "غیرفعال", _ => status ?? ""
        };
    }
}
