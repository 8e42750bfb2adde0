/*
 * Formats a byte count for display, picking bytes, kilobytes or megabytes in steps of 1024, with
 * at most one decimal.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace QSF.Examples.ZipLibraryControl.CreateArchiveExample.Converters
{
    /// <summary>A size in bytes -> a readable size in B, KB or MB.</summary>
    public class FileSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Convert.ToInt64 turns null into 0, which shows as "0 B".
            var bytes = System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (bytes < 1024)
            {
                return $"{bytes} B";
            }

            // 1536 gives "1.5 KB" and 1048576 gives "1 MB"; "0.#" drops a zero decimal.
            return bytes < 1024 * 1024
                ? string.Format(CultureInfo.InvariantCulture, "{0:0.#} KB", bytes / 1024d)
                : string.Format(CultureInfo.InvariantCulture, "{0:0.#} MB", bytes / (1024d * 1024d));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
