/*
 * Contract for a telephony backend that is started and stopped asynchronously, reports calls,
 * connection state and log text through events, and runs agent commands.
 */
using EvroNex.Core.Voip.Models;
namespace EvroNex.Core.Voip.Abstractions;
public interface ITelephonyProvider : IDisposable
{
    string Name { get; }
    string DisplayName { get; }
    bool IsConnected { get; }
    event EventHandler<CallEvent> CallEventReceived;
    event EventHandler<bool> ConnectionStateChanged;
    event EventHandler<string> Log;
    Task StartAsync(CancellationToken cancellationToken);
    Task StopAsync();
    Task<CommandResult> ExecuteCommandAsync(AgentCommand command, CancellationToken cancellationToken);
}
