using System.Linq;
using System.Windows;

namespace EvroNex.App.Views.Shared;

/// <summary>
/// جایگزینِ هم‌تراز با رابط برنامه برای <see cref="MessageBox"/> ویندوز.
/// <para>
/// همان امضای <c>MessageBox.Show</c> را دارد و نتیجهٔ دکمهٔ زده‌شده را برمی‌گرداند.
/// </para>
/// </summary>
public static class AppMessageBox
{
    public static MessageBoxResult Show(string message, string title = "",
        MessageBoxButton buttons = MessageBoxButton.OK,
        MessageBoxImage icon = MessageBoxImage.None, Window? owner = null)
    {
        var dialog = new AppMessageDialog(message, title, buttons, icon);

        // Falls back to the active window, then the main window; with no application, owner stays
        // null and the dialog is centered.
        owner ??= Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive)
                  ?? Application.Current?.MainWindow;

        // A hidden or not-yet-loaded window is not used as owner, so the dialog is centered
        // instead.
        if (owner != null && !ReferenceEquals(owner, dialog) && owner.IsLoaded && owner.IsVisible)
        {
            // روی پنجرهٔ مالک باز می‌شود؛ در غیر این صورت وسط صفحه.
            dialog.Owner = owner;
        }
        else
        {
            dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        dialog.ShowDialog();
        return dialog.Result;
    }
}
