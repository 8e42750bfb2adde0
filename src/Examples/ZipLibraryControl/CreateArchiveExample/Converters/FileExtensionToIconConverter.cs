/*
 * Picks an icon image name for a file extension, grouping text, image and spreadsheet formats and
 * sending everything else to one default.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace QSF.Examples.ZipLibraryControl.CreateArchiveExample.Converters
{
    /// <summary>A file extension -> the icon of its kind of file.</summary>
    public class FileExtensionToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The leading dot is trimmed and the case folded, so ".PNG" and "png" both give
            // file_image.png; null and unknown extensions reach the default.
            switch ((value as string)?.TrimStart('.').ToLowerInvariant())
            {
                case "txt":
                case "md":
                    return "file_text.png";
                case "png":
                case "jpg":
                case "svg":
                    return "file_image.png";
                case "xlsx":
                case "csv":
                    return "file_spreadsheet.png";
                case "pdf":
                    return "file_pdf.png";
                default:
                    return "file_default.png";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
