/*
 * Plain item pairing a Name with the DisplayName shown in lists.
 */
namespace EvroNex.App.ViewModels.Voip
{
    public sealed class ProviderItem
    {
        public string Name { get; init; } = "";
        public string DisplayName { get; init; } = "";

        public override string ToString() => DisplayName;
    }
}
