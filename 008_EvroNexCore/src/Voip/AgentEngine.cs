using System.Text.Json;
using System.Threading.Channels;
using EvroNex.Core.Http;
using EvroNex.Core.Settings;
using EvroNex.Core.Voip.Abstractions;
using EvroNex.Core.Voip.Models;
using EvroNex.Core.Voip.Providers.CallerId;
using EvroNex.Core.Voip.Providers.IssabelVoip;

namespace EvroNex.Core.Voip;

/// <summary>
/// هستهٔ تلفنی: ارائه‌دهنده‌ای را که تنظیمات انتخاب کرده (ایزابل یا کالر آیدی) اجرا می‌کند، هر رویداد تماس را
/// با توکن شعبه به CRM می‌فرستد، heartbeat می‌زند و دستورهای CRM را می‌گیرد. ساختنش چیزی را شروع نمی‌کند.
/// </summary>
public sealed class AgentEngine
{
    private const string EventsPath = "api/public/v1/voip/events";
    private const string HeartbeatPath = "api/public/v1/voip/agent/heartbeat";
    private const string CommandsPath = "api/public/v1/voip/agent/commands";
    private static readonly JsonSerializerOptions Json = new() { PropertyNameCaseInsensitive = true };

    private readonly AppSettings _settings;
    private readonly BrateRioHttpClient _http;
    private readonly SemaphoreSlim _gate = new(1, 1);
    private ITelephonyProvider? _provider;
    private CancellationTokenSource? _cts;
    private Channel<CallEvent>? _events;
    private Task _loops = Task.CompletedTask;

    public AgentEngine(AppSettings settings, BrateRioHttpClient http)
    {
        _settings = settings;
        _http = http;
        _provider = CreateProvider(ChosenProvider());
    }

    public bool IsRunning { get; private set; }
    public bool ProviderConnected => _provider?.IsConnected == true;
    public bool CloudReachable { get; private set; }
    public string ProviderDisplayName => _provider?.DisplayName ?? "-";
    public DateTime? LastHeartbeatUtc { get; private set; }
    public IssabelVoipProvider? Issabel => _provider as IssabelVoipProvider;

    public event EventHandler? StatusChanged;
    public event EventHandler<string>? Log;
    public event EventHandler<CallEvent>? CallEventReceived;

    /// <summary>
    /// <see cref="CallTelephonySection.Mode"/> chooses between VoIP and the caller-ID device (VoipEnabled and
    /// CallerIdEnabled are read from it); for VoIP, <see cref="VoipSection.ActiveProvider"/> names the provider.
    /// </summary>
    private string? ChosenProvider()
    {
        var telephony = _settings.CallTelephony;
        return telephony.CallerIdEnabled ? CallerIdProvider.ProviderName
            : telephony.VoipEnabled ? _settings.Voip.ActiveProvider
            : null;
    }

    private ITelephonyProvider? CreateProvider(string? name)
    {
        ITelephonyProvider? provider = name switch
        {
            CallerIdProvider.ProviderName => new CallerIdProvider(_settings.CallerId),
            IssabelVoipProvider.ProviderName => new IssabelVoipProvider(_settings.Issabel),
            _ => null,
        };
        if (provider is null) return null;
        provider.Log += (_, message) => RaiseLog(message);
        provider.ConnectionStateChanged += (_, _) => StatusChanged?.Invoke(this, EventArgs.Empty);
        provider.CallEventReceived += (_, e) =>
        {
            CallEventReceived?.Invoke(this, e);
            _events?.Writer.TryWrite(e);
        };
        return provider;
    }

    /// <summary>Expected failures (no call mode, unknown provider, PBX unreachable or login refused) are InvalidOperationException.</summary>
    public async Task StartAsync()
    {
        await _gate.WaitAsync();
        try
        {
            if (IsRunning) return;
            var name = ChosenProvider() ?? throw new InvalidOperationException(
                "روش مدیریت تماس انتخاب نشده است — از «تنظیمات عمومی ← مدیریت تماس» آن را انتخاب کنید.");
            if (_provider?.Name != name)
            {
                _provider?.Dispose();
                _provider = CreateProvider(name) ?? throw new InvalidOperationException("ارائه‌دهندهٔ VoIP ناشناخته است: " + name);
            }

            // The channel exists before the provider starts, so no early call event misses the CRM.
            _events = Channel.CreateUnbounded<CallEvent>(new UnboundedChannelOptions { SingleReader = true });
            try
            {
                await _provider.StartAsync(CancellationToken.None);
            }
            catch (Exception ex)
            {
                _events = null;
                var error = ex as InvalidOperationException ?? new InvalidOperationException("شروع " + _provider.DisplayName + " ناموفق بود: " + ex.Message, ex);
                RaiseLog(error.Message);
                StatusChanged?.Invoke(this, EventArgs.Empty);
                throw error;
            }

            _cts = new CancellationTokenSource();
            var ct = _cts.Token;
            _loops = Task.WhenAll(
                Task.Run(() => EveryAsync(_settings.Voip.HeartbeatIntervalSeconds, SendHeartbeatAsync, ct)),
                Task.Run(() => EveryAsync(_settings.Voip.PollCommandsIntervalSeconds, PollCommandsAsync, ct)),
                Task.Run(() => PostEventsAsync(_events.Reader)));
            IsRunning = true;
            RaiseLog("هسته شروع شد: " + _provider.DisplayName);
        }
        finally
        {
            _gate.Release();
        }
        StatusChanged?.Invoke(this, EventArgs.Empty);
    }

    public async Task StopAsync()
    {
        await _gate.WaitAsync();
        try
        {
            if (!IsRunning) return;
            // The provider stops first, so the events of its last calls still reach the CRM before the
            // event loop ends.
            await _provider!.StopAsync();
            _events!.Writer.TryComplete();
            _cts!.Cancel();
            await _loops;
            _cts.Dispose();
            IsRunning = false;
            RaiseLog("هسته متوقف شد.");
        }
        finally
        {
            _gate.Release();
        }
        StatusChanged?.Invoke(this, EventArgs.Empty);
    }

    private async Task EveryAsync(int seconds, Func<CancellationToken, Task> action, CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            try
            {
                await action(ct);
                await Task.Delay(TimeSpan.FromSeconds(Math.Max(1, seconds)), ct);
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
            }
            catch (Exception ex)
            {
                RaiseLog("خطا: " + ex.Message);
            }
        }
    }

    private async Task SendHeartbeatAsync(CancellationToken ct)
    {
        var body = new { agentVersion = AppConstants.Version, machineName = Environment.MachineName, tapiAvailable = false };
        var result = await _http.PostRawAsync(HeartbeatPath, AuthMode.TenantToken, _settings.Crm.TenantToken, body);
        if (result.IsSuccess) LastHeartbeatUtc = DateTime.UtcNow;
        else RaiseLog("heartbeat به CRM نرسید: " + Describe(result));
        CloudReachable = result.IsSuccess;
        StatusChanged?.Invoke(this, EventArgs.Empty);
    }

    private async Task PollCommandsAsync(CancellationToken ct)
    {
        var result = await _http.GetRawAsync(CommandsPath, AuthMode.TenantToken, _settings.Crm.TenantToken);
        SetCloudReachable(result.IsSuccess);
        if (!result.IsSuccess || string.IsNullOrWhiteSpace(result.Value)) return;

        List<AgentCommand> commands;
        try
        {
            commands = JsonSerializer.Deserialize<CommandsResponse>(result.Value, Json)?.Data ?? [];
        }
        catch (JsonException)
        {
            RaiseLog("پاسخ نامفهوم CRM برای دستورها: " + result.Value);
            return;
        }

        foreach (var command in commands)
        {
            var outcome = await _provider!.ExecuteCommandAsync(command, ct);
            RaiseLog(outcome.Success ? $"دستور {command.Type} اجرا شد." : $"دستور {command.Type} اجرا نشد: {outcome.Error}");
        }
    }

    private async Task PostEventsAsync(ChannelReader<CallEvent> reader)
    {
        await foreach (var e in reader.ReadAllAsync())
        {
            var result = await _http.PostRawAsync(EventsPath, AuthMode.TenantToken, _settings.Crm.TenantToken, e);
            if (!result.IsSuccess) RaiseLog($"رویداد {e.EventType} به CRM نرسید: " + Describe(result));
            SetCloudReachable(result.IsSuccess);
        }
    }

    private void SetCloudReachable(bool value)
    {
        if (CloudReachable == value) return;
        CloudReachable = value;
        StatusChanged?.Invoke(this, EventArgs.Empty);
    }

    private static string Describe(ApiResult<string> result) =>
        (result.StatusCode <= 0 ? "خطای شبکه" : "HTTP " + result.StatusCode) + " " + result.ErrorMessage;

    private void RaiseLog(string message) => Log?.Invoke(this, message);

    private sealed class CommandsResponse
    {
        public List<AgentCommand>? Data { get; set; }
    }
}
