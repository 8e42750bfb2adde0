/*
 * Maps any bound value to one of two preset values, so a binding can switch a property on whether
 * its text is missing.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace QSF.Converters
{
    /// <summary>Gives NullValue for a null or empty value, DefaultValue for any other.</summary>
    public class NullOrEmptyToValueConverter : IValueConverter
    {
        public object NullValue { get; set; }

        public object DefaultValue { get; set; }

        /// <summary>
        /// Only null and the zero-length string count as empty; whitespace such as " " and
        /// non-string values give DefaultValue.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value == null || (value is string text && text.Length == 0) ? this.NullValue : this.DefaultValue;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
