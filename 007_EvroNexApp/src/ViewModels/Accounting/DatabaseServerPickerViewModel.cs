/*
 * Backs a form for one accounting-database connection: the user picks a software package, a
 * server, a database and, where needed, a fiscal-year code, then tests or saves the connection.
 * Choosing a package runs ApplySoftwareLock and RefreshServerDefault, which reset the fields and,
 * for SolrirexPlus, fill in fixed credentials and lock them. The server and database lists come
 * from dialog delegates that the view assigns, and PickDatabaseAsync calls the database one once
 * or twice. Testing and saving first require Server and Database, testing builds its model through
 * BuildConnectionModel, and results leave through StatusText, StatusBrush and the two events.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BravoFen.AccConst;
using BravoFen.Model;
using BravoFen.Services;
using EvroNex.Core.Shell;
using System.Collections.Generic;
using System.Linq;

namespace EvroNex.App.ViewModels.Accounting;

public partial class DatabaseServerPickerViewModel : ObservableObject
{
    /// <summary>
    /// Built once in the constructor from AccUtils.GetSoftwareList, with one option per key/value
    /// pair whose key becomes Code.
    /// </summary>
    public List<SoftwareOption> SoftwareOptions { get; }

    private readonly BusyNotifier _busy;

    public DatabaseServerPickerViewModel(BusyNotifier busy)
    {
        _busy = busy;
        SoftwareOptions = AccUtils.GetSoftwareList()
            .Select(kv => new SoftwareOption { Code = kv.Key, DisplayName = kv.Value })
            .ToList();
        // Going through the generated setter runs OnSelectedSoftwareChanged, so the first
        // package's default server and lock are applied at construction. With an empty list the
        // value stays null, equal to the initial null, so no handler runs and Server stays empty.
        SelectedSoftware = SoftwareOptions.FirstOrDefault();
    }

    [ObservableProperty]
    private SoftwareOption? _selectedSoftware;

    [ObservableProperty]
    private string _server = "";

    [ObservableProperty]
    private string _database = "";

    [ObservableProperty]
    private string _user = "";

    [ObservableProperty]
    private string _password = "";

    [ObservableProperty]
    private string _yearCode = "";

    [ObservableProperty]
    private bool _useSa;

    [ObservableProperty]
    private bool _usePasswordBank;

    /// <summary>
    /// While true, the UseSa and UsePasswordBank handlers return at once, so setting those flags
    /// neither rewrites User nor opens the password prompt.
    /// </summary>
    [ObservableProperty]
    private bool _credentialsLocked;

    [ObservableProperty]
    private bool _isBusy;

    [ObservableProperty]
    private string _statusText = "";

    /// <summary>
    /// Called when UsePasswordBank is switched on. A null delegate, or a null or empty result,
    /// switches the flag back off.
    /// </summary>
    public System.Func<string>? PromptForPassword { get; set; }

    /// <summary>
    /// باز کردن گفت‌وگوی انتخاب سرور SQL و بازگشت نام کامل سرور.
    /// </summary>
    public System.Func<System.Threading.Tasks.Task<string?>>? ShowServerListDialog { get; set; }

    /// <summary>
    /// باز کردن گفت‌وگوی انتخاب دیتابیس/سال مالی با نوع نرم‌افزار فعلی.
    /// برای SolrirexPlus دو مرحله است: ابتدا دیتابیس سپس سال مالی.
    /// </summary>
    public System.Func<string, System.Threading.Tasks.Task<CyviTec.Model.KeyValue?>>? ShowDatabaseListDialog { get; set; }

    public event System.EventHandler? ConnectionSaved;
    /// <summary>
    /// Carries true only when TestConnect reports success; an exception during the test sends
    /// false.
    /// </summary>
    public event System.EventHandler<bool>? ConnectionTested;

    [ObservableProperty]
    private string? _statusBrush;

    partial void OnSelectedSoftwareChanged(SoftwareOption? value)
    {
        ApplySoftwareLock();
        RefreshServerDefault();
    }

    partial void OnUseSaChanged(bool value)
    {
        if (CredentialsLocked) return;
        // Checking sets User to "sa"; unchecking clears it, even if another login had been typed.
        User = value ? "sa" : "";
    }

    partial void OnUsePasswordBankChanged(bool value)
    {
        if (CredentialsLocked) return;

        if (value)
        {
            string? pw = PromptForPassword?.Invoke();
            Password = pw ?? "";
            if (string.IsNullOrEmpty(Password))
            {
                // Writing the backing field bypasses the generated setter, so this handler does
                // not run again with false. The explicit notification lets the bound checkbox show
                // the reverted state.
                _usePasswordBank = false;
                OnPropertyChanged(nameof(UsePasswordBank));
            }
        }
        else
        {
            Password = "";
        }
    }

    private void ApplySoftwareLock()
    {
        // Only SolrirexPlus uses fixed credentials. Every other package leaves the credential
        // fields editable.
        if (SelectedSoftware?.Code == "SolrirexPlus")
        {
            // The lock is set before UseSa and UsePasswordBank so their handlers return early,
            // keeping the fixed user name and not opening the password prompt.
            CredentialsLocked = true;
            User = SolrirexPlusConstants.UserName;
            Password = SolrirexPlusConstants.Password;
            UseSa = true;
            UsePasswordBank = true;
        }
        else
        {
            CredentialsLocked = false;
        }
    }

    [RelayCommand]
    private void RefreshServerDefault()
    {
        // The flags are cleared first. When unlocked, their handlers also blank User and Password,
        // which the following lines do anyway.
        UseSa = false;
        UsePasswordBank = false;
        YearCode = "";
        Database = "";
        User = "";
        Password = "";

        var machine = System.Environment.MachineName;
        // Example: on a machine named PC1, Prireren gives "PC1\SOKANEXPRESS", SolrirexPlus gives
        // "PC1\SOLRIREXSQL", and any other package gives just "PC1".
        if (SelectedSoftware?.Code == "Prireren")
        {
            Server = machine + @"\SOKANEXPRESS";
        }
        else if (SelectedSoftware?.Code == "SolrirexPlus")
        {
            Server = machine + @"\SOLRIREXSQL";
            // RefreshServerDefault has just cleared User, Password and both flags, so the fixed
            // SolrirexPlus credentials are applied again here. Without this call they would stay
            // empty.
            ApplySoftwareLock();
        }
        else
        {
            Server = machine;
        }
    }

    [RelayCommand]
    private async System.Threading.Tasks.Task PickServerAsync()
    {
        // Without a dialog assigned by the view, the command does nothing and leaves the status
        // untouched.
        if (ShowServerListDialog is null)
        {
            return;
        }

        try
        {
            string? serverName = await ShowServerListDialog();
            // A cancelled or blank result keeps the current Server.
            if (!string.IsNullOrWhiteSpace(serverName))
            {
                Server = serverName;
            }
        }
        catch (System.Exception ex)
        {
            StatusText = "خطا در نمایش لیست سرورها: " + ex.Message;
            SetStatusColor(false);
        }
    }

    [RelayCommand]
    private async System.Threading.Tasks.Task PickDatabaseAsync()
    {
        if (ShowDatabaseListDialog is null)
        {
            return;
        }

        // The database list depends on the server, so an empty Server stops here before any dialog
        // opens.
        if (string.IsNullOrWhiteSpace(Server))
        {
            StatusText = "ابتدا نام سرور را وارد یا انتخاب کنید.";
            SetStatusColor(false);
            return;
        }

        // SolrirexPlus is listed as "Other" for the database step. The dialog is then opened a
        // second time with "SolrirexPlus" to pick the fiscal year.
        var softwareCode = SelectedSoftware?.Code == "SolrirexPlus"
            ? "Other"
            : SelectedSoftware?.Code ?? "";

        try
        {
            var database = await ShowDatabaseListDialog(softwareCode);
            // A cancelled, blank or "not found" (Value "No") choice leaves Database and YearCode unchanged.
            if (database is null || string.IsNullOrWhiteSpace(database.Value) || database.Value == "No")
            {
                return;
            }

            Database = database.Value;

            if (SelectedSoftware?.Code == "SolrirexPlus")
            {
                var year = await ShowDatabaseListDialog("SolrirexPlus");
                // The fiscal-year step uses the same rejection rules as the database step.
                // Rejecting it keeps the new Database but leaves YearCode unchanged.
                if (year != null && !string.IsNullOrWhiteSpace(year.Value) && year.Value != "No")
                {
                    YearCode = year.Value;
                }
            }
        }
        catch (System.Exception ex)
        {
            StatusText = "خطا در نمایش لیست دیتابیس/سال مالی: " + ex.Message;
            SetStatusColor(false);
        }
    }

    [RelayCommand]
    private async System.Threading.Tasks.Task TestConnectionAsync()
    {
        // Same check as SaveConnection: values that are only whitespace count as missing.
        if (string.IsNullOrWhiteSpace(Server) || string.IsNullOrWhiteSpace(Database))
        {
            StatusText = "سرور و دیتابیس را مشخص کنید.";
            SetStatusColor(false);
            return;
        }

        IsBusy = true;
        StatusText = "در حال تست اتصال…";
        using System.IDisposable _ = _busy.Begin("در حال تست اتصال به دیتابیس…", -1);

        try
        {
            // The model is built with user id 0. The busy scope opened above is disposed when the
            // method returns, after the finally block.
            var ok = await DatabaseService.With(BuildConnectionModel(0)).TestConnect();
            StatusText = ok ? "اتصال موفق بود." : "اتصال ناموفق بود.";
            SetStatusColor(ok);
            ConnectionTested?.Invoke(this, ok);
        }
        catch (System.Exception ex)
        {
            StatusText = "خطا در تست اتصال: " + ex.Message;
            SetStatusColor(false);
            ConnectionTested?.Invoke(this, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private void SaveConnection()
    {
        if (string.IsNullOrWhiteSpace(Server) || string.IsNullOrWhiteSpace(Database))
        {
            StatusText = "سرور و دیتابیس را مشخص کنید.";
            SetStatusColor(false);
            return;
        }

        // Saving only validates and raises the event; this class stores nothing itself.
        ConnectionSaved?.Invoke(this, System.EventArgs.Empty);
    }

    private void SetStatusColor(bool ok)
    {
        // StatusBrush holds a colour string for the view to bind, with one value for success and
        // another for failure.
        StatusBrush = ok ? "#2E7D32" : "#C62828";
    }

    public void LoadFrom(ConnectionStringModel model)
    {
        // Selecting a different package runs its change handler, which resets the server and
        // credential fields, so the saved values are assigned only after it. A package name that
        // matches no option falls back to the first option.
        SelectedSoftware =
            SoftwareOptions.FirstOrDefault(s => s.Code == model.SoftwareName) ??
            SoftwareOptions.FirstOrDefault();
        Server = model.ServerName ?? "";
        Database = model.DataBaseName ?? "";
        User = model.User ?? "";
        Password = model.Password ?? "";
        YearCode = model.YearCode ?? "";
        // The backing fields are written directly so their handlers neither replace the saved login
        // with "sa" nor ask for the saved password again.
        _useSa = !string.IsNullOrEmpty(User);
        _usePasswordBank = !string.IsNullOrEmpty(Password);
        OnPropertyChanged(nameof(UseSa));
        OnPropertyChanged(nameof(UsePasswordBank));
        // This runs last so the fixed SolrirexPlus credentials replace whatever the saved model
        // held.
        ApplySoftwareLock();
    }

    /// <summary>
    /// Example: with UseSa off and User set to "bob", the model gets an empty user but still the
    /// password. LoadFrom turns UseSa on whenever the saved user is non-empty, so a loaded user is
    /// carried back out.
    /// </summary>
    public ConnectionStringModel BuildConnectionModel(int accUserId)
    {
        return new ConnectionStringModel(
            Server,
            Database,
            UseSa ? User : "",
            Password,
            SelectedSoftware?.Code ?? "",
            YearCode,
            accUserId);
    }
}
