namespace EvroNex.Core.Voip.Providers.IssabelVoip;

/// <summary>یک داخلی یا ترانک سانترال (SIPpeers)؛ Status متن فارسیِ وضعیت است و «آنلاین» با آن شروع می‌شود.</summary>
public sealed record PbxPeer(string Name, string Type, string Address, string Status);

/// <summary>یک مسیر ورودی، پاسخ خودکار، گروه زنگ یا صف از dialplan سانترال.</summary>
public sealed record PbxRoute(string Kind, string Number, string Target);

/// <summary>مسیرهای خوانده‌شده؛ Warning وقتی بخشی خوانده نشد.</summary>
public sealed class PbxRoutesResult
{
    public List<PbxRoute> Routes { get; init; } = [];
    public string? Warning { get; init; }
}
