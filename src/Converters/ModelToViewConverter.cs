using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using QSF.Models;
using QSF.ViewModels;

namespace QSF.Converters
{
    /// <summary>Turns an example into its view, with the example's view model as its BindingContext.</summary>
    public class ModelToViewConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is ExampleInfo example ? ExampleViewModel.CreateFor(example).Content : null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
