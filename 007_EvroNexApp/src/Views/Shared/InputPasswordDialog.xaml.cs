/*
 * Asks for one password in a small modal window. Prompt builds it, places it over an owner or at
 * screen centre, and returns the typed text, or null on cancel.
 */
using System.Windows;

namespace EvroNex.App.Views.Shared;

/// <summary>
/// دیالوگ کوچک برای گرفتن رمز عبور ثانویه (مثل رمز بانک اطلاعاتی).
/// </summary>
public partial class InputPasswordDialog : Window
{
    public string? EnteredPassword { get; private set; }

    public InputPasswordDialog(string prompt)
    {
        InitializeComponent();
        PromptText.Text = prompt;
    }

    private void Ok_Click(object sender, RoutedEventArgs e)
    {
        // An empty box still returns an empty string, which callers can tell apart from the null
        // of a cancel.
        EnteredPassword = PasswordInput.Password;
        DialogResult = true;
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        EnteredPassword = null;
        DialogResult = false;
    }

    /// <summary>
    /// `null` یعنی کاربر لغو کرد.
    /// </summary>
    public static string? Prompt(string promptText, Window? owner = null)
    {
        InputPasswordDialog dialog = new(promptText);
        if (owner is not null)
        {
            dialog.Owner = owner;
        }
        else
        {
            dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        // Closing through the title bar also gives a non-true result, so it reads as a cancel.
        return dialog.ShowDialog() == true ? dialog.EnteredPassword : null;
    }
}
