using System;
using System.Globalization;
using System.Linq;
using Microsoft.Maui.Controls;

namespace QSF.Examples.ListViewControl.FirstLookExample
{
    /// <summary>A name -> its initials: the first letter of each of its words, at most two.</summary>
    public class NameToAbbreviationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var words = (value as string ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries);
            return string.Concat(words.Take(2).Select(word => char.ToUpperInvariant(word[0])));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
