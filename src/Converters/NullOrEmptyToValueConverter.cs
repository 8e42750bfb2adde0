using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace QSF.Converters
{
    /// <summary>Gives NullVaule for a null or empty value, DefaultVaule for any other.</summary>
    public class NullOrEmptyToValueConverter : IValueConverter
    {
        public object NullVaule { get; set; }

        public object DefaultVaule { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value == null || (value is string text && text.Length == 0) ? this.NullVaule : this.DefaultVaule;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
