/*
 * Holds string identifiers for agent command types; only click-to-call is defined.
 */
namespace EvroNex.Core.Voip.Models;
public static class AgentCommandTypes
{
    public const string ClickToCall = "click_to_call";
}
