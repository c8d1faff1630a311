namespace EvroNex.App.ViewModels.Accounting;

/// <summary>
/// Lets the user pick an accounting code; returns null when nothing was picked.
/// </summary>
public delegate (string Code, string Name)? AccCodePicker(bool isProduct, string initialSearch);
