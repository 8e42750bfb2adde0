using System.Globalization;
using Telerik.Maui.Controls;

namespace QSF.Examples.DockLayoutControl.FirstLookExample;

/// <summary>A dock position as text ("Left", "Top", "Right", "Bottom") -> the DockLayout's Dock value.</summary>
public class StringToDockConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => Enum.TryParse<Dock>(value as string, true, out var dock) ? dock : throw new ArgumentException($"Unknown dock position \"{value}\"", nameof(value));

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value?.ToString();
}
