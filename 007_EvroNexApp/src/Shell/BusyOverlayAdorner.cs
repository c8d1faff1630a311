/*
 * Builds a wait overlay in code: a translucent grid holding a centred card with a bold heading, a
 * wrapping message line and a 0–100 progress bar, hosted as the adorner's single visual child.
 * Update rewrites the message and switches the bar between indeterminate and a clamped value.
 * Measure and arrange size the overlay to the adorned element's render size, so it covers that
 * element exactly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Effects;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using Size = System.Windows.Size;
using VerticalAlignment = System.Windows.VerticalAlignment;

namespace EvroNex.App.Shell;

/// <summary>
/// Paints a scrim + centred white card (message + progress bar) over the
/// adorned element via the adorner layer.
/// </summary>
public sealed class BusyOverlayAdorner : Adorner
{
    /// <summary>
    /// _root is the only visual in _visuals; its semi-transparent background dims the adorned
    /// element and its Wait cursor covers the whole area.
    /// </summary>
    private readonly Grid _root;
    private readonly TextBlock _message;
    private readonly ProgressBar _progress;
    private readonly VisualCollection _visuals;

    public BusyOverlayAdorner(UIElement adorned) : base(adorned)
    {
        // Match the app's body font.
        var appFont = Application.Current.TryFindResource("AppFontFamily") as FontFamily;

        _message = new TextBlock
        {
            Text = "در حال انجام…",
            TextWrapping = TextWrapping.Wrap,
            TextAlignment = TextAlignment.Center,
            Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(31, 41, 51)),
            FontSize = 13d,
            Margin = new Thickness(0, 0, 0, 12),
            MaxWidth = 340,
        };
        // Without the app font resource the message keeps its default font, while the heading
        // falls back to the system message font.
        if (appFont is not null)
            _message.FontFamily = appFont;

        _progress = new ProgressBar
        {
            Width = 260,
            Height = 8,
            Minimum = 0,
            Maximum = 100,
            IsIndeterminate = true,
        };

        var card = new Border
        {
            Background = System.Windows.Media.Brushes.White,
            CornerRadius = new CornerRadius(10),
            Padding = new Thickness(28, 22, 28, 22),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Effect = new DropShadowEffect
            {
                BlurRadius = 18,
                ShadowDepth = 2,
                Opacity = 0.25,
                Color = System.Windows.Media.Colors.Black,
            },
            Child = new StackPanel
            {
                Children =
                {
                    new TextBlock
                    {
                        Text = "لطفاً صبر کنید",
                        FontWeight = FontWeights.Bold,
                        FontSize = 15d,
                        Margin = new Thickness(0, 0, 0, 6),
                        TextAlignment = TextAlignment.Center,
                        FontFamily = appFont ?? SystemFonts.MessageFontFamily,
                    },
                    _message,
                    _progress,
                },
            },
        };

        // Alpha 0x66 (102 of 255) gives a scrim of about 40% opacity; right-to-left flow lays out
        // the card for the Persian text.
        _root = new Grid
        {
            Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0x66, 0x1F, 0x29, 0x33)),
            FlowDirection = FlowDirection.RightToLeft,
            Cursor = System.Windows.Input.Cursors.Wait,
            Children = { card },
        };

        // Putting _root in a VisualCollection owned by this adorner makes it a visual child; the
        // two overrides below expose it for rendering and hit-testing.
        _visuals = new VisualCollection(this) { _root };
    }

    /// <summary>
    /// Updates the displayed message and progress bar. A negative
    /// <paramref name="percent"/> switches to indeterminate progress.
    /// </summary>
    public void Update(string message, int percent)
    {
        // A blank or whitespace message restores the default text, so the card never shows an
        // empty line.
        _message.Text = string.IsNullOrWhiteSpace(message) ? "در حال انجام…" : message;
        if (percent < 0)
        {
            _progress.IsIndeterminate = true;
        }
        else
        {
            _progress.IsIndeterminate = false;
            // Example: percent 150 shows as 100; only non-negative values reach this branch.
            _progress.Value = Math.Clamp(percent, 0, 100);
        }
    }

    protected override int VisualChildrenCount => _visuals.Count;
    protected override Visual GetVisualChild(int index) => _visuals[index];

    protected override Size MeasureOverride(Size constraint)
    {
        // Measures against the adorned element's size instead of the offered constraint, so the
        // overlay keeps matching that element.
        _root.Measure(AdornedElement.RenderSize);
        return AdornedElement.RenderSize;
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        _root.Arrange(new Rect(AdornedElement.RenderSize));
        return finalSize;
    }
}
