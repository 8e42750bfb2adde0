/*
 * Gives a selected file row its light highlight colour and every other row a transparent
 * background.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace QSF.Examples.ZipLibraryControl.CreateArchiveExample.Converters
{
    /// <summary>Selected -> the highlight colour of a chosen file, else none.</summary>
    public class SelectionToBackgroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is true ? Color.FromArgb("#E1F0FE") : Colors.Transparent;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
