/*
 * Configures WinForms, global fonts and DevExpress right-to-left layout, then runs the main form
 * until it closes.
 */
using BrateRio.Forms;
using BrateRio.Helpers;

namespace BrateRio;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        ApplicationConfiguration.Initialize();
        AppFont.ApplyGlobalDefaults();

        // پشتیبانی از RTL
        DevExpress.XtraEditors.WindowsFormsSettings.RightToLeft = DevExpress.Utils.DefaultBoolean.True;

        Application.Run(new FrmMain());
    }
}
