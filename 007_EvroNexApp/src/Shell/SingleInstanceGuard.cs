namespace EvroNex.App.Shell;

internal static class SingleInstanceGuard
{
    /// <summary>
    /// The Global\ prefix makes the lock span all sign-in sessions on the machine, not just the
    /// current one.
    /// </summary>
    private const string MutexName = @"Global\EvroNex_SingleInstance";
    private static Mutex? _mutex;

    public static bool TryAcquire()
    {
        // When another instance already holds the name, createdNew is false and this handle does
        // not own the mutex.
        _mutex = new Mutex(initiallyOwned: true, MutexName, out var createdNew);
        return createdNew;
    }

    /// <summary>
    /// Acquires the mutex, retrying every 150 ms for up to <paramref name="timeout"/>.
    /// </summary>
    public static bool TryAcquireWithWait(TimeSpan timeout)
    {
        var deadline = DateTime.UtcNow + timeout;
        while (true)
        {
            if (TryAcquire())
                return true;

            // Not ours -- drop the reference before retrying.
            Release();
            if (DateTime.UtcNow >= deadline)
                return false;
            Thread.Sleep(150);
        }
    }

    public static void Release()
    {
        try
        {
            // Throws when the current thread does not own the mutex; the handle is still disposed
            // below.
            _mutex?.ReleaseMutex();
        }
        catch (ApplicationException)
        {
            // Releasing from a thread that does not own it, or after
            // failed acquisition, is harmless during shutdown.
        }

        _mutex?.Dispose();
        _mutex = null;
    }
}
