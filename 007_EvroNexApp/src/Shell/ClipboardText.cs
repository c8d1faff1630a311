using System.Runtime.InteropServices;

namespace EvroNex.App.Shell;

/// <summary>
/// Puts a plain-text string on the Windows clipboard as Unicode text
/// (<c>CF_UNICODETEXT</c>, UTF-16LE) through the native Win32 clipboard API
/// (<c>user32.dll</c>/<c>kernel32.dll</c>).
/// </summary>
public static partial class ClipboardText
{
    /// <summary>CF_UNICODETEXT -- UTF-16LE, no BOM, NUL-terminated.</summary>
    private const uint CF_UNICODETEXT = 13;

    /// <summary>GMEM_MOVEABLE global allocation flag.</summary>
    private const uint GMEM_MOVEABLE = 0x0002;

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool OpenClipboard(nint hWndNewOwner);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool CloseClipboard();

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool EmptyClipboard();

    [DllImport("user32.dll", SetLastError = true)]
    private static extern nint SetClipboardData(uint uFormat, nint hMem);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern nint GlobalAlloc(uint uFlags, nuint dwBytes);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern nint GlobalLock(nint hMem);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool GlobalUnlock(nint hMem);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern nint GlobalFree(nint hMem);

    /// <summary>
    /// Replaces the clipboard content with <paramref name="text"/> as a single
    /// <c>CF_UNICODETEXT</c> format. Retries the open briefly -- the clipboard is
    /// a shared resource and another process can hold it momentarily.
    /// </summary>
    /// <returns>True on success.</returns>
    public static bool TrySet(string text)
    {
        // Empty and null text are refused; the clipboard is left unchanged and false is returned.
        if (string.IsNullOrEmpty(text))
            return false;

        // Up to 10 attempts 20 ms apart, so about 200 ms of waiting before giving up.
        for (var attempt = 0; attempt < 10; attempt++)
        {
            // Zero owner means no window owns the clipboard after it is emptied.
            if (!OpenClipboard(nint.Zero))
            {
                Thread.Sleep(20);
                continue;
            }

            try
            {
                // Emptying is required before setting data so this process becomes the owner; on
                // failure nothing is written.
                if (!EmptyClipboard())
                    return false;

                return SetUnicodeText(text);
            }
            finally
            {
                // Runs on every path after a successful open, including early returns, so the
                // clipboard is never left locked for other processes.
                CloseClipboard();
            }
        }

        return false;
    }

    /// <summary>
    /// Copies <paramref name="text"/> with its NUL terminator into a movable global block and hands
    /// it to the open clipboard, which then owns it; the block is freed only when the hand-over fails.
    /// </summary>
    private static bool SetUnicodeText(string text)
    {
        var bytes = (text.Length + 1) * 2;
        var hMem = GlobalAlloc(GMEM_MOVEABLE, (nuint)bytes);
        if (hMem == nint.Zero)
            return false;

        var target = GlobalLock(hMem);
        if (target == nint.Zero)
        {
            GlobalFree(hMem);
            return false;
        }

        try
        {
            Marshal.Copy(text.ToCharArray(), 0, target, text.Length);
            Marshal.WriteInt16(target, text.Length * 2, 0);
        }
        finally
        {
            GlobalUnlock(hMem);
        }

        if (SetClipboardData(CF_UNICODETEXT, hMem) != nint.Zero)
            return true;

        GlobalFree(hMem);
        return false;
    }
}
