using System;
using System.Diagnostics;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace QSF.Converters
{
    /// <summary>Passes the value on unchanged, writing it to the debug output.</summary>
    public class DebugConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Debug.WriteLine($"DebugConverter: {value}");
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }
}
