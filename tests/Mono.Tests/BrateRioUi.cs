using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace Mono.Tests;

/// <summary>
/// Runs BrateRio's forms on their own thread with a message loop. Modal dialogs are handed to
/// onDialog (null: close it; false: not yet; true: handled); each dialog's text or type is logged.
/// </summary>
internal static class BrateRioUi
{
    // Mono's WindowsFormsSynchronizationContext posts to a control made on the thread that first touches the class:
    // it is touched here, on the caller's thread, not by a run's short-lived thread, so forms shown later keep their posts.
    static BrateRioUi() => _ = WindowsFormsSynchronizationContext.AutoInstall;

    public static List<string> Run(Func<Task> body, Func<Form, bool?>? onDialog = null, int timeoutMs = 60000)
    {
        var log = new List<string>();
        Exception? error = null;
        var thread = new Thread(() =>
        {
            var autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var marshal = new Control();
            marshal.CreateControl();
            SynchronizationContext.SetSynchronizationContext(new UiContext(marshal));
            using var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (_, _) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string;
                    var handled = text == null ? onDialog?.Invoke(f) : null;
                    if (handled == false) continue;
                    log.Add(text ?? f.GetType().Name);
                    if (handled == null) f.Close();
                }
            };
            timer.Start();
            try
            {
                var task = body();
                var clock = Stopwatch.StartNew();
                while (!task.IsCompleted && clock.ElapsedMilliseconds < timeoutMs) { Application.DoEvents(); Thread.Sleep(10); }
                if (!task.IsCompleted) throw new TimeoutException();
                task.GetAwaiter().GetResult();
            }
            catch (Exception ex) { error = ex; }
            foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (error != null) throw new Exception(error.Message + " | dialogs: " + string.Join(" / ", log), error);
        return log;
    }

    /// <summary>
    /// Mono's WindowsFormsSynchronizationContext posts to the first thread that used it, so each
    /// run turns its auto-install off and posts to a control of its own thread.
    /// </summary>
    private sealed class UiContext : SynchronizationContext
    {
        private readonly Control _marshal;
        public UiContext(Control marshal) => _marshal = marshal;
        public override void Post(SendOrPostCallback d, object? state) => _marshal.BeginInvoke(d, state);
        public override void Send(SendOrPostCallback d, object? state) => _marshal.Invoke(d, state);
        public override SynchronizationContext CreateCopy() => this;
    }

    public static async Task Until(Func<bool> done, int timeoutMs = 30000)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            if (clock.ElapsedMilliseconds > timeoutMs) throw new TimeoutException();
            await Task.Delay(20);
        }
    }

    public static T Get<T>(object form, string field) =>
        (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(form);

    public static void Call(object form, string handler) =>
        form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(form, new object?[] { form, null });
}
