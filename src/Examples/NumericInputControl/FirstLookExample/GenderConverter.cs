using System.Globalization;

namespace QSF.Examples.NumericInputControl.FirstLookExample;

/// <summary>The Gender of the view model -> the index of its segment, and back.</summary>
public class GenderConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => (int)(Gender)value;

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => (Gender)(int)value;
}
