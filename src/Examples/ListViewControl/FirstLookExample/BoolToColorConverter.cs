using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace QSF.Examples.ListViewControl.FirstLookExample
{
    /// <summary>Whether the star icon is the contrasting one -> the star's stroke colour.</summary>
    public class BoolToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is true ? Color.FromArgb("#FFAC3E") : Color.FromArgb("#B1B1B1");

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
