namespace EvroNex.App.ViewModels.Accounting;

/// <summary>
/// Lets the user pick an accounting code; returns null when nothing was picked.
/// </summary>
public delegate (string, string)? AccCodePicker(bool isProduct, string initialSearch);
