/*
 * Builds a modal message window from a text, title, button set and icon, and exposes the pressed
 * button as Result for AppMessageBox.Show to read after ShowDialog returns. The constructor sets
 * the icon, turns each message line into a plain or bulleted row, and adds buttons whose clicks
 * store their result and close the window. A Closing handler fills in a default result for the
 * button set when the window closes without a click, and Ctrl+C copies the raw message.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using EvroNex.App.Shell;

namespace EvroNex.App.Views.Shared;

/// <summary>
/// دیالوگ پیام همسو با رابط برنامه (نشان نوع پیام + متن خط‌به‌خط +
/// دکمه‌های اکشن) — به‌جای MessageBox ویندوز.
/// </summary>
public partial class AppMessageDialog : Window
{
    /// <summary>
    /// Kept unformatted so the copy shortcut gives back the exact text passed in, bullet markers
    /// included.
    /// </summary>
    private readonly string _message;

    /// <summary>
    /// Stays None until a button click or the Closing handler sets it.
    /// </summary>
    public MessageBoxResult Result { get; private set; }

    public AppMessageDialog(string message, string title, MessageBoxButton buttons, MessageBoxImage icon)
    {
        InitializeComponent();

        // A null message becomes empty, which BuildLines turns into a single spacer row.
        _message = message ?? string.Empty;
        Title = string.IsNullOrWhiteSpace(title) ? "پیام" : title;

        SetIcon(icon);
        BuildLines(_message);
        BuildButtons(buttons);

        // Ctrl+C → متن کامل پیام در کلیپ‌بورد
        KeyDown += (_, e) =>
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+C does not copy.
            if (e.Key == Key.C && Keyboard.Modifiers == ModifierKeys.Control)
            {
                ClipboardText.TrySet(_message);
            }
        };
    }

    private void SetIcon(MessageBoxImage icon)
    {
        // MessageBoxImage.None and any value not listed yield a null glyph, which hides the icon
        // circle below.
        var (glyph, color) = icon switch
        {
            MessageBoxImage.Error => ("×", "#C62828"),
            MessageBoxImage.Warning => ("!", "#F57C00"),
            MessageBoxImage.Question => ("?", "#1565C0"),
            MessageBoxImage.Information => ("i", "#2E7D32"),
            _ => ((string?)null, "#607D8B")
        };

        if (glyph == null)
        {
            IconCircle.Visibility = Visibility.Collapsed;
            return;
        }

        IconGlyph.Text = glyph;
        // BrushConverter parses the hex color string into a brush for the circle background.
        IconCircle.Background = (Brush)new BrushConverter().ConvertFromString(color)!;
    }

    /// <summary>
    /// هر خط پیام به آیتم جدا تبدیل می‌شود؛ خطوطی که با «•» یا «- » شروع شوند
    /// به‌صورت بولت نمایش داده می‌شوند.
    /// </summary>
    private void BuildLines(string message)
    {
        // Windows line endings become single newlines so splitting on '\n' yields one row per
        // line.
        var rows = message.Replace("\r\n", "\n").Split('\n');
        foreach (var raw in rows)
        {
            // A line holding only whitespace trims to empty and becomes a 6-unit spacer instead of
            // text.
            var line = raw.TrimEnd();
            if (line.Length == 0)
            {
                Lines.Items.Add(new Border { Height = 6 });
                continue;
            }

            // "- " needs its space, so "-5" stays plain text while "- five" is a bullet.
            var isBullet = line.StartsWith("•") || line.StartsWith("- ");
            // TrimStart drops every leading '•', '-' and space, so "- • item" shows as "item".
            var text = new TextBlock
            {
                Text = isBullet ? line.TrimStart('•', '-', ' ') : line,
                TextWrapping = TextWrapping.Wrap,
                LineHeight = 22,
                Foreground = new SolidColorBrush(Color.FromRgb(0x2B, 0x33, 0x3D))
            };

            if (!isBullet)
            {
                text.Margin = new Thickness(0, 0, 0, 2);
                Lines.Items.Add(text);
                continue;
            }

            // بولت: ستون عرض ثابت + متن
            var row = new Grid { Margin = new Thickness(0, 0, 0, 4) };
            // A fixed 16-unit column holds the dot and the star column takes the remaining width
            // for wrapping text.
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var dot = new TextBlock
            {
                Text = "•",
                Foreground = Brushes.SteelBlue,
                FontWeight = FontWeights.Bold,
                LineHeight = 22
            };
            Grid.SetColumn(text, 1);
            row.Children.Add(dot);
            row.Children.Add(text);
            Lines.Items.Add(row);
        }
    }

    private void BuildButtons(MessageBoxButton buttons)
    {
        switch (buttons)
        {
            case MessageBoxButton.YesNo:
                // Esc presses No; Enter presses Yes.
                AddButton("بله", MessageBoxResult.Yes, isDefault: true);
                AddButton("خیر", MessageBoxResult.No, isCancel: true);
                break;
            case MessageBoxButton.YesNoCancel:
                AddButton("بله", MessageBoxResult.Yes, isDefault: true);
                AddButton("خیر", MessageBoxResult.No);
                AddButton("انصراف", MessageBoxResult.Cancel, isCancel: true);
                break;
            case MessageBoxButton.OKCancel:
                AddButton("تأیید", MessageBoxResult.OK, isDefault: true);
                AddButton("انصراف", MessageBoxResult.Cancel, isCancel: true);
                break;
            default:
                // A single OK button is both default and cancel, so Enter and Esc both press it.
                AddButton("تأیید", MessageBoxResult.OK, isDefault: true, isCancel: true);
                break;
        }

        // بستن پنجره بدون زدن دکمه: نتیجهٔ پیش‌فرض
        Closing += (_, _) =>
        {
            // None here means the window is closing without a button click, such as from the title
            // bar; a click sets Result before Close, so its value is kept.
            if (Result == MessageBoxResult.None)
            {
                // For example, YesNo closed from the title bar gives No, and OKCancel or
                // YesNoCancel gives Cancel.
                Result = buttons switch
                {
                    MessageBoxButton.OK => MessageBoxResult.OK,
                    MessageBoxButton.YesNo => MessageBoxResult.No,
                    _ => MessageBoxResult.Cancel
                };
            }
        };
    }

    private void AddButton(string text, MessageBoxResult result, bool isDefault = false, bool isCancel = false)
    {
        var button = new Button
        {
            Content = text,
            MinWidth = 90,
            Padding = new Thickness(14, 5, 14, 5),
            Margin = new Thickness(0, 0, 8, 0),
            IsDefault = isDefault,
            IsCancel = isCancel
        };

        if (isDefault)
        {
            // دکمهٔ پیش‌فرض برجسته می‌شود و فوکوس می‌گیرد.
            button.Background = new SolidColorBrush(Color.FromRgb(0x15, 0x65, 0xC0));
            button.Foreground = Brushes.White;
            button.FontWeight = FontWeights.Bold;
            button.BorderThickness = new Thickness(0);
            // Focus is deferred to Loaded because the button cannot take focus before the window
            // is shown.
            Loaded += (_, _) => button.Focus(); // Enter → پیش‌فرض
        }

        button.Click += (_, _) =>
        {
            // Result is set before Close so the Closing handler sees a value and leaves it alone.
            Result = result;
            Close();
        };

        ButtonsPanel.Children.Add(button);
    }
}
