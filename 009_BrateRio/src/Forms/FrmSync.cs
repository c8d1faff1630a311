/*
 * Hub form that opens the customer, product and invoice sync dialogs modally and shows when
 * customers and products last synced. On load, and after the customer or product dialog closes, it
 * reads each stored state from the CRM sync service and formats it through FormatLastSuccess.
 * Closing the invoice dialog does not refresh the labels.
 */
using DevExpress.XtraEditors;
using GalvaNo.DevExpressBase;
using BrateRio.Models.Api;
using BrateRio.Services;
using System;
using System.Windows.Forms;

namespace BrateRio.Forms
{
    public partial class FrmSync : JJDevBaseForm
    {
        /// <summary>
        /// One service instance is reused for every label refresh.
        /// </summary>
        private readonly CrmSyncService _crm = new CrmSyncService();

        public FrmSync()
        {
            InitializeComponent();
        }

        private void FrmSync_Load(object sender, EventArgs e)
        {
            RefreshLastSyncLabels();
        }

        private void btnOpenCustomers_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmSyncCustomers())
            {
                frm.ShowDialog(this);
                // This runs after ShowDialog returns, so the label reflects whatever the dialog
                // just synced.
                RefreshLastSyncLabels();
            }
        }

        private void btnOpenProducts_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmSyncProducts())
            {
                frm.ShowDialog(this);
                RefreshLastSyncLabels();
            }
        }

        private void btnOpenInvoices_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmSyncInvoices())
                frm.ShowDialog(this);
        }

        private void RefreshLastSyncLabels()
        {
            lblCustomersLastSync.Text = "مشتریان — " + FormatLastSuccess(_crm.GetCustomersSyncState());
            lblProductsLastSync.Text = "کالاها — " + FormatLastSuccess(_crm.GetProductsSyncState());
        }

        internal static string FormatLastSuccess(SyncOperationResult state)
        {
            // Three statuses, compared case-insensitively, count as a successful sync.
            if (string.Equals(state.Status, "completed", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(state.Status, "completed_with_errors", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(state.Status, "already_processed", StringComparison.OrdinalIgnoreCase))
            {
                // A finish time equal to DateTime.MinValue means none was recorded. For example, a
                // completed state with no time falls through to the placeholder.
                if (state.FinishedAt > DateTime.MinValue)
                    return $"آخرین سینک موفق: {state.FinishedAt:yyyy/MM/dd HH:mm}";
            }

            // Any other non-blank status that has a finish time shows its translated text and the
            // time instead.
            if (state.FinishedAt > DateTime.MinValue && !string.IsNullOrWhiteSpace(state.Status))
                return $"آخرین وضعیت: {CrmSyncService.TranslateStatus(state.Status)} — {state.FinishedAt:yyyy/MM/dd HH:mm}";

            return "آخرین سینک موفق: —";
        }
    }
}
