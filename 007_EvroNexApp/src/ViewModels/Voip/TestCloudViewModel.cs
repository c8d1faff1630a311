/*
 * Sends manual requests to three CRM VoIP endpoints and logs each exchange as text lines in
 * ResultLines. Each command builds its request and hands a delegate to RunAsync, which sets
 * IsBusy, writes a timestamped header and the pretty-printed request body, awaits the call, then
 * writes the outcome, status and response body. Exceptions are caught and logged, and the finally
 * block always appends a blank separator and clears IsBusy. All three calls authenticate with the
 * tenant token read from AppSettings when the command runs.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EvroNex.Core;
using EvroNex.Core.Http;
using EvroNex.Core.Settings;
using EvroNex.Core.Voip.Models;

namespace EvroNex.App.ViewModels.Voip;

/// <summary>
/// Manual diagnostic tab: sends a live event, agent heartbeat, or polls pending commands,
/// and prints the raw request/response. Button-driven (no polling timers) so a test
/// can never accidentally flood the server while a result is still on screen.
/// </summary>
public partial class TestCloudViewModel : ObservableObject
{
    private static readonly System.Text.Json.JsonSerializerOptions PrettyOptions = new()
    {
        WriteIndented = true,
        DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
        Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
    };

    private readonly BrateRioHttpClient _http;
    private readonly AppSettings _settings;

    [ObservableProperty] private string _destinationUrl;
    [ObservableProperty] private string _selectedEventType;
    [ObservableProperty] private string _selectedStatus;
    [ObservableProperty] private string _selectedDirection;
    [ObservableProperty] private bool _isBusy;

    public List<string> EventTypes { get; } = ["call_ringing", "call_answered", "call_ended", "call_failed", "cdr"];
    public List<string> Statuses { get; } = ["(بدون مقدار)", "ringing", "answered", "missed", "busy", "failed", "no_answer", "cancelled", "unknown"];
    public List<string> Directions { get; } = ["(بدون مقدار)", "incoming", "outgoing", "internal", "unknown"];

    [ObservableProperty] private string _linkedId = "";
    [ObservableProperty] private string _caller = "";
    [ObservableProperty] private string _destination = "";
    [ObservableProperty] private string _extension = "";

    public ObservableCollection<string> ResultLines { get; } = new();

    public TestCloudViewModel(BrateRioHttpClient http, AppSettings settings)
    {
        _http = http;
        _settings = settings;
        // BaseUrl is copied into the label only here, so the label is not refreshed if the setting
        // changes later.
        _destinationUrl = "مقصد: " + settings.Crm.BaseUrl;
        _selectedEventType = EventTypes[0];
        // Index 1 selects "ringing" and "incoming", skipping the placeholder entry at index 0.
        _selectedStatus = Statuses[1];
        _selectedDirection = Directions[1];
        GenerateLinkedId();
    }

    [RelayCommand]
    private void NewLinkedId() => GenerateLinkedId();

    private void GenerateLinkedId()
    {
        // The id is Unix seconds, a dot, and a number from 10 to 98, because Next's upper bound is
        // exclusive; e.g. 1234567890.57.
        LinkedId = $"{DateTimeOffset.UtcNow.ToUnixTimeSeconds()}.{Random.Shared.Next(10, 99)}";
    }

    [RelayCommand]
    private async Task SendEventAsync()
    {
        var e = new CallEvent
        {
            EventType = SelectedEventType,
            LinkedId = NullIfEmpty(LinkedId),
            CallerNumber = NullIfEmpty(Caller),
            DestinationNumber = NullIfEmpty(Destination),
            Extension = NullIfEmpty(Extension),
            Status = ComboValue(SelectedStatus),
            Direction = ComboValue(SelectedDirection),
            StartedAt = InvariantDate.Format(DateTimeOffset.Now, "yyyy-MM-dd'T'HH:mm:sszzz"),
        };
        await RunAsync("POST api/public/v1/voip/events",
            () => _http.PostRawAsync("api/public/v1/voip/events", AuthMode.TenantToken, _settings.Crm.TenantToken, e), e);
    }

    [RelayCommand]
    private async Task SendHeartbeatAsync()
    {
        // Sends a fixed test agent version with tapiAvailable set to false. It is an anonymous
        // object, so PrettyJson relies on its runtime type to serialize it.
        var body = new { agentVersion = "1.0.0-test", machineName = Environment.MachineName, tapiAvailable = false };
        await RunAsync("POST api/public/v1/voip/agent/heartbeat",
            () => _http.PostRawAsync("api/public/v1/voip/agent/heartbeat", AuthMode.TenantToken, _settings.Crm.TenantToken, body), body);
    }

    [RelayCommand]
    private async Task FetchCommandsAsync()
    {
        await RunAsync("GET api/public/v1/voip/agent/commands",
            () => _http.GetRawAsync("api/public/v1/voip/agent/commands", AuthMode.TenantToken, _settings.Crm.TenantToken));
    }

    private async Task RunAsync(string title, Func<Task<ApiResult<string>>> action, object? requestBody = null)
    {
        IsBusy = true;
        AppendResult($"══════ {DateTime.Now:HH:mm:ss} — {title} ══════");
        if (requestBody is not null) AppendResult("درخواست:" + Environment.NewLine + PrettyJson(requestBody));
        try
        {
            var result = await action();
            // A StatusCode of zero or less is labelled as a network error instead of being shown
            // as an HTTP code.
            var code = result.StatusCode <= 0 ? "خطای شبکه" : $"HTTP {result.StatusCode}";
            AppendResult($"نتیجه: {(result.IsSuccess ? "موفق" : "ناموفق")} ({code})");
            // Falls back to ErrorMessage when Value is null, so failed calls still print some
            // text.
            var body = result.Value ?? result.ErrorMessage;
            if (!string.IsNullOrWhiteSpace(body)) AppendResult("پاسخ:" + Environment.NewLine + TryPrettyJson(body!));
        }
        catch (Exception ex)
        {
            AppendResult("خطا: " + ex.Message);
        }
        finally
        {
            AppendResult("");
            IsBusy = false;
        }
    }

    private void AppendResult(string text) => ResultLines.Add(text);

    /// <summary>
    /// Blank text boxes are sent as null, and any other value is trimmed.
    /// </summary>
    private static string? NullIfEmpty(string? value) => string.IsNullOrWhiteSpace(value) ? null : value.Trim();

    /// <summary>
    /// Clears empty strings and any option starting with '(' (the placeholder entries) to null.
    /// Unlike NullIfEmpty, it does not trim.
    /// </summary>
    private static string? ComboValue(string? value) => string.IsNullOrEmpty(value) || value.StartsWith('(') ? null : value;

    private static string PrettyJson(object value) => System.Text.Json.JsonSerializer.Serialize(value, value.GetType(), PrettyOptions);

    /// <summary>
    /// Re-indents a JSON response. Text that fails to parse, such as a plain message, is returned
    /// unchanged.
    /// </summary>
    private static string TryPrettyJson(string json)
    {
        try
        {
            using var doc = System.Text.Json.JsonDocument.Parse(json);
            // This must serialize inside the using scope, because RootElement cannot be used once
            // the document is disposed.
            return System.Text.Json.JsonSerializer.Serialize(doc.RootElement, PrettyOptions);
        }
        catch
        {
            return json;
        }
    }
}
