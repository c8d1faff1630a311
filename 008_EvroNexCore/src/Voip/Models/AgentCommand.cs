namespace EvroNex.Core.Voip.Models;

/// <summary>
/// A command the CRM queues for this agent (api/public/v1/voip/agent/commands); <see cref="Type"/> is
/// one of <see cref="AgentCommandTypes"/>.
/// </summary>
public sealed class AgentCommand
{
    public long Id { get; set; }
    public string Type { get; set; } = "";
    public Dictionary<string, string> Payload { get; set; } = new();
}

/// <summary>Outcome of <see cref="Abstractions.ITelephonyProvider.ExecuteCommandAsync"/>.</summary>
public sealed class CommandResult
{
    public bool Success { get; set; }
    public string? Error { get; set; }
}
