/*
 * Creates or refreshes a desktop shortcut EvroNex.lnk that points at the installed executable,
 * driving the WScript.Shell COM object through late-bound reflection calls. EnsureCreated resolves
 * the desktop folder, checks that the executable exists and asks the shell object for a shortcut
 * object. It skips writing when an existing shortcut already targets the same path, ignoring case.
 * Any exception is swallowed, and both COM objects are released in the finally block.
 */
using System.Reflection;
using System.IO;
using EvroNex.Core;

namespace EvroNex.App.Shell;

internal static class DesktopShortcutService
{
    private const string ShortcutName = "EvroNex";

    public static void EnsureCreated()
    {
        // These are declared outside the try so the finally block can release whichever COM
        // objects were created before a failure or an early return.
        object? shell = null;
        object? shortcut = null;

        try
        {
            var desktopDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            if (string.IsNullOrWhiteSpace(desktopDirectory))
                return;

            var installedExePath = AppConstants.InstalledExecutablePath;
            if (!File.Exists(installedExePath))
                return;

            var shortcutPath = Path.Combine(desktopDirectory, "EvroNex.lnk");
            var shellType = Type.GetTypeFromProgID("WScript.Shell");
            if (shellType is null)
                return;

            shell = Activator.CreateInstance(shellType);
            if (shell is null)
                return;

            // CreateShortcut returns a shortcut object for the path whether or not the .lnk file
            // exists yet; nothing is written to disk until Save is called.
            shortcut = shellType.InvokeMember(
                "CreateShortcut",
                BindingFlags.InvokeMethod,
                binder: null,
                target: shell,
                args: new object[] { shortcutPath });

            if (shortcut is null)
                return;

            var shortcutType = shortcut.GetType();
            // An existing shortcut whose TargetPath differs from the installed path only in letter
            // case still counts as current, so nothing is rewritten.
            if (File.Exists(shortcutPath) &&
                string.Equals(GetProperty(shortcutType, shortcut, "TargetPath"), installedExePath, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            SetProperty(shortcutType, shortcut, "TargetPath", installedExePath);
            SetProperty(shortcutType, shortcut, "WorkingDirectory", Path.GetDirectoryName(installedExePath) ?? string.Empty);
            // The ",0" suffix selects the first icon resource inside the executable.
            SetProperty(shortcutType, shortcut, "IconLocation", installedExePath + ",0");
            SetProperty(shortcutType, shortcut, "Description", "پارسیان سی آر ام");

            shortcutType.InvokeMember(
                "Save",
                BindingFlags.InvokeMethod,
                binder: null,
                target: shortcut,
                args: null);
        }
        catch
        {
            // Desktop shortcut is convenience only; avoid blocking app startup.
        }
        finally
        {
            ReleaseCom(shortcut);
            ReleaseCom(shell);
        }
    }

    private static void SetProperty(Type type, object instance, string name, string value)
    {
        type.InvokeMember(
            name,
            BindingFlags.SetProperty,
            binder: null,
            target: instance,
            args: new object[] { value });
    }

    private static string GetProperty(Type type, object instance, string name)
    {
        var value = type.InvokeMember(
            name,
            BindingFlags.GetProperty,
            binder: null,
            target: instance,
            args: null);

        return value as string ?? string.Empty;
    }

    private static void ReleaseCom(object? instance)
    {
        if (instance is not null && System.Runtime.InteropServices.Marshal.IsComObject(instance))
            System.Runtime.InteropServices.Marshal.ReleaseComObject(instance);
    }
}
