namespace EvroNex.Core.Shell;

/// <summary>وضعیت مشغول بودن برنامه برای نمایش در رابط کاربری.</summary>
public sealed class BusyStateEventArgs : EventArgs
{
    public bool IsBusy { get; init; }

    public string Message { get; init; } = string.Empty;

    /// <summary>درصد پیشرفت؛ ۱- یعنی نامشخص.</summary>
    public int Percent { get; init; } = -1;
}

/// <summary>
/// شمارندهٔ تودرتوی کارهای طولانی؛ تا وقتی دست‌کم یک کار باز است برنامه مشغول است.
/// </summary>
public sealed class BusyNotifier
{
    private readonly object _gate = new();
    private int _depth;
    private string _message = string.Empty;
    private int _percent = -1;

    public event EventHandler<BusyStateEventArgs>? BusyChanged;

    public bool IsBusy
    {
        get
        {
            lock (_gate)
            {
                return _depth > 0;
            }
        }
    }

    /// <summary>یک کار را شروع می‌کند؛ با Dispose کردن نتیجه، همان کار پایان می‌یابد.</summary>
    public IDisposable Begin(string message, int percent = -1)
    {
        lock (_gate)
        {
            // Nested Begin calls stack; each sets the message and percent, overwriting the outer
            // task's values.
            _depth++;
            _message = message;
            _percent = percent;
        }

        Raise();
        return new Scope(this);
    }

    /// <summary>پیام و پیشرفت کار جاری را به‌روز می‌کند؛ بدون کار باز اثری ندارد.</summary>
    public void Report(string message, int percent = -1)
    {
        lock (_gate)
        {
            // With no open task, reports are dropped, so a late Report cannot make the app look
            // busy again.
            if (_depth == 0)
            {
                return;
            }

            _message = message;
            _percent = percent;
        }

        Raise();
    }

    private void End()
    {
        lock (_gate)
        {
            // An extra End at depth zero is ignored, so the count never goes negative.
            if (_depth == 0)
            {
                return;
            }

            _depth--;
            if (_depth == 0)
            {
                // Message and percent reset only when the last task closes; inner closes keep the
                // current values.
                _message = string.Empty;
                _percent = -1;
            }
        }

        Raise();
    }

    private void Raise()
    {
        bool isBusy;
        string message;
        int percent;
        // A snapshot is taken under the lock and the event raised outside it, so handlers may call
        // back into the notifier without deadlock.
        lock (_gate)
        {
            isBusy = _depth > 0;
            message = _message;
            percent = _percent;
        }

        BusyChanged?.Invoke(this, new BusyStateEventArgs
        {
            IsBusy = isBusy,
            Message = message,
            Percent = percent,
        });
    }

    /// <summary>پایان یک کار؛ Dispose دوباره بی‌اثر است.</summary>
    private sealed class Scope : IDisposable
    {
        private BusyNotifier? _owner;

        public Scope(BusyNotifier owner)
        {
            _owner = owner;
        }

        public void Dispose()
        {
            // Exchange clears the owner atomically, so disposing twice or from two threads calls
            // End only once.
            Interlocked.Exchange(ref _owner, null)?.End();
        }
    }
}
