/*
 * Shows a notification-area icon with a two-item context menu. Its Open and Exit entries, and a
 * double-click on the icon, invoke the callbacks passed to the constructor. Initialize must be
 * called before the icon appears, and Dispose does nothing if it never ran.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Drawing;
using H.NotifyIcon;

namespace EvroNex.App.Shell;

internal sealed class TrayIconService : IDisposable
{
    private TaskbarIcon? _taskbarIcon;
    private readonly Action _onOpen;
    private readonly Action _onExit;

    public TrayIconService(Action onOpen, Action onExit)
    {
        _onOpen = onOpen;
        _onExit = onExit;
    }

    public void Initialize()
    {
        var contextMenu = new ContextMenu();

        var openItem = new MenuItem { Header = "مشاهده برنامه" };
        openItem.Click += (_, _) => _onOpen();
        contextMenu.Items.Add(openItem);

        var exitItem = new MenuItem { Header = "خروج" };
        exitItem.Click += (_, _) => _onExit();
        contextMenu.Items.Add(exitItem);

        _taskbarIcon = new TaskbarIcon
        {
            ToolTipText = "پارسیان سی آر ام",
            Icon = LoadAppIcon(),
            ContextMenu = contextMenu
        };
        // Creates the icon in the notification area right away, since the TaskbarIcon is never
        // added to a window's visual tree.
        _taskbarIcon.ForceCreate(false);

        _taskbarIcon.TrayMouseDoubleClick += (_, _) => _onOpen();
    }
    private static Icon LoadAppIcon()
    {
        // A null stream, or any exception while opening or decoding the embedded .ico, falls back
        // to the generic system application icon.
        try
        {
            using Stream? stream = Application.GetResourceStream(
                new Uri("pack://application:,,,/Resources/Icons/AppIcon.ico", UriKind.Absolute))?.Stream;

            if (stream is not null)
                return new Icon(stream);
        }
        catch
        {
            // Fall back to the system application icon when the embedded icon cannot be loaded.
        }

        return SystemIcons.Application;
    }

    public void Dispose() => _taskbarIcon?.Dispose();
}
