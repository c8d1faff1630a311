/*
 * Opens the settings and sync dialogs modally from two buttons. When the window is first shown, it
 * awaits the update check, then tries to resume customers and products jobs through
 * CrmSyncService, reporting each outcome in the status label.
 */
using DevExpress.XtraEditors;
using GalvaNo.DevExpressBase;
using BrateRio.Models.Api;
using BrateRio.Services;
using System.Drawing;

namespace BrateRio.Forms;

/// <summary>
/// Main window: opens settings and the sync hub; once shown it runs the update check, then
/// resumes a customers or products job that was left queued or processing.
/// </summary>
public class FrmMain : JJDevBaseForm
{
    private readonly CrmSyncService _crm = new();
    private SimpleButton btnSettings;
    private SimpleButton btnSync;
    private Label lblStatus;

    public FrmMain()
    {
        InitializeComponent();
    }

    private async void FrmMain_Shown(object sender, EventArgs e)
    {
        await AppUpdateService.CheckForUpdatesAsync();
        await ResumeJobsAsync();
    }

    internal async Task ResumeJobsAsync()
    {
        // Customers finish before products start, and each has its own try/catch, so one failure
        // does not skip the other; a products message overwrites the customers one.
        await ResumeAsync("مشتریان", _crm.ResumeCustomersJobIfNeededAsync);
        await ResumeAsync("کالاها", _crm.ResumeProductsJobIfNeededAsync);
    }

    private async Task ResumeAsync(string title, Func<CancellationToken, Task<SyncOperationResult?>> resume)
    {
        try
        {
            // A null result leaves the label unchanged; the token means the resume cannot be
            // cancelled.
            var result = await resume(CancellationToken.None);
            if (result != null)
                lblStatus.Text = $"{title}: {result.Message}";
        }
        catch (Exception ex)
        {
            lblStatus.Text = $"{title}: {ex.Message}";
        }
    }

    private void btnSettings_Click(object sender, EventArgs e)
    {
        // The using declaration disposes the dialog once ShowDialog returns.
        using var frm = new FrmSetting();
        frm.ShowDialog(this);
    }

    private void btnSync_Click(object sender, EventArgs e)
    {
        using var frm = new FrmSync();
        frm.ShowDialog(this);
    }

    private void InitializeComponent()
    {
        btnSettings = new SimpleButton();
        btnSync = new SimpleButton();
        lblStatus = new Label();
        SuspendLayout();

        btnSettings.Location = new Point(20, 20);
        btnSettings.Name = "btnSettings";
        btnSettings.Size = new Size(300, 40);
        btnSettings.TabIndex = 0;
        btnSettings.Text = "تنظیمات";
        btnSettings.Click += btnSettings_Click;

        btnSync.Location = new Point(20, 70);
        btnSync.Name = "btnSync";
        btnSync.Size = new Size(300, 40);
        btnSync.TabIndex = 1;
        btnSync.Text = "همگام‌سازی";
        btnSync.Click += btnSync_Click;

        lblStatus.Location = new Point(20, 120);
        lblStatus.Name = "lblStatus";
        lblStatus.Size = new Size(300, 48);
        lblStatus.TabIndex = 2;
        lblStatus.TextAlign = ContentAlignment.MiddleRight;

        ClientSize = new Size(340, 180);
        Controls.Add(lblStatus);
        Controls.Add(btnSync);
        Controls.Add(btnSettings);
        Name = "FrmMain";
        RightToLeft = RightToLeft.Yes;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "BrateRio";
        Shown += FrmMain_Shown;
        ResumeLayout(false);
    }
}
