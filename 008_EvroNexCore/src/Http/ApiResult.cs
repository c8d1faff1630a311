namespace EvroNex.Core.Http;

/// <summary>
/// نتیجهٔ یک درخواست HTTP. StatusCode کد پاسخ است، یا ۱- وقتی پاسخی نرسید.
/// </summary>
public sealed class ApiResult<T>
{
    public int StatusCode { get; init; }
    public bool IsSuccess { get; init; }
    /// <summary>Set only on success.</summary>
    public T? Value { get; init; }
    /// <summary>On failure: the reply's body, its reason phrase when the body is empty, or the network error.</summary>
    public string? ErrorMessage { get; init; }
}
