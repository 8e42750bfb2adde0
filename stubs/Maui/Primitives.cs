// Stand-in for .NET MAUI's value types and enums that the app's XAML sets (Thickness, CornerRadius,
// LayoutOptions, GridLength, row and column definitions, image sources, brushes, keyboards).
using System.Globalization;

namespace Microsoft.Maui
{
    public readonly record struct Thickness(double Left, double Top, double Right, double Bottom)
    {
        public Thickness(double uniform) : this(uniform, uniform, uniform, uniform)
        {
        }

        public Thickness(double horizontal, double vertical) : this(horizontal, vertical, horizontal, vertical)
        {
        }

        public static Thickness Parse(string text)
        {
            var n = Numbers(text);
            return n.Length switch
            {
                1 => new Thickness(n[0]),
                2 => new Thickness(n[0], n[1]),
                4 => new Thickness(n[0], n[1], n[2], n[3]),
                _ => throw new FormatException($"Cannot convert \"{text}\" into Thickness"),
            };
        }

        internal static double[] Numbers(string text)
            => text.Split(',', StringSplitOptions.TrimEntries).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
    }

    public readonly record struct CornerRadius(double TopLeft, double TopRight, double BottomLeft, double BottomRight)
    {
        public CornerRadius(double uniform) : this(uniform, uniform, uniform, uniform)
        {
        }

        public static CornerRadius Parse(string text)
        {
            var n = Thickness.Numbers(text);
            return n.Length == 1 ? new CornerRadius(n[0]) : n.Length == 4 ? new CornerRadius(n[0], n[1], n[2], n[3])
                : throw new FormatException($"Cannot convert \"{text}\" into CornerRadius");
        }
    }

    public enum ScrollOrientation { Vertical, Horizontal, Both, Neither }

    public enum Aspect { AspectFit, AspectFill, Fill, Center }

    public enum TextAlignment { Start, Center, End, Justify }

    public enum FontAttributes { None, Bold, Italic }

    public enum LineBreakMode { NoWrap, WordWrap, CharacterWrap, HeadTruncation, TailTruncation, MiddleTruncation }

    public enum GridUnitType { Absolute, Star, Auto }

    public readonly record struct GridLength(double Value, GridUnitType GridUnitType)
    {
        public static GridLength Auto => new(1, GridUnitType.Auto);

        public static GridLength Star => new(1, GridUnitType.Star);

        public static GridLength Parse(string text)
        {
            text = text.Trim();
            if (text.Equals("Auto", StringComparison.OrdinalIgnoreCase))
            {
                return Auto;
            }

            return text.EndsWith('*')
                ? new GridLength(text.Length == 1 ? 1 : double.Parse(text[..^1], CultureInfo.InvariantCulture), GridUnitType.Star)
                : new GridLength(double.Parse(text, CultureInfo.InvariantCulture), GridUnitType.Absolute);
        }
    }
}

namespace Microsoft.Maui.Controls
{
    public enum StackOrientation { Vertical, Horizontal }

    public enum SelectionMode { None, Single, Multiple }

    public enum LayoutAlignment { Start, Center, End, Fill }

    public readonly record struct LayoutOptions(LayoutAlignment Alignment, bool Expands)
    {
        /// <summary>
        /// Only Fill is defined as a static here, so x:Static fails on other alignments. MAUI also
        /// offers Start, Center, End and their AndExpand forms. The string forms of these still
        /// parse through Parse.
        /// </summary>
        public static readonly LayoutOptions Fill = new(LayoutAlignment.Fill, false);

        public static LayoutOptions Parse(string text)
        {
            var expands = text.EndsWith("AndExpand", StringComparison.Ordinal);
            return new LayoutOptions(Enum.Parse<LayoutAlignment>(expands ? text[..^"AndExpand".Length] : text), expands);
        }
    }

    public sealed class RowDefinition : BindableObject
    {
        public static readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(GridLength), typeof(RowDefinition), GridLength.Star);

        public GridLength Height { get => (GridLength)this.GetValue(HeightProperty); set => this.SetValue(HeightProperty, value); }
    }

    public sealed class ColumnDefinition : BindableObject
    {
        public static readonly BindableProperty WidthProperty = BindableProperty.Create(nameof(Width), typeof(GridLength), typeof(ColumnDefinition), GridLength.Star);

        public GridLength Width { get => (GridLength)this.GetValue(WidthProperty); set => this.SetValue(WidthProperty, value); }
    }

    public sealed class RowDefinitionCollection : List<RowDefinition>
    {
        public static RowDefinitionCollection Parse(string text)
        {
            var list = new RowDefinitionCollection();
            list.AddRange(text.Split(',').Select(s => new RowDefinition { Height = GridLength.Parse(s) }));
            return list;
        }
    }

    public sealed class ColumnDefinitionCollection : List<ColumnDefinition>
    {
        public static ColumnDefinitionCollection Parse(string text)
        {
            var list = new ColumnDefinitionCollection();
            list.AddRange(text.Split(',').Select(s => new ColumnDefinition { Width = GridLength.Parse(s) }));
            return list;
        }
    }

    public abstract class ImageSource
    {
        public static ImageSource FromFile(string file) => new FileImageSource { File = file };
    }

    public sealed class FileImageSource : ImageSource
    {
        public string File { get; set; }

        public override string ToString() => this.File;
    }

    public abstract class Brush
    {
    }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; }
    }

    public sealed class Keyboard
    {
        private Keyboard(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// Only Default, Email and Numeric exist here, so XAML that names another keyboard fails to
        /// convert. MAUI's Keyboard also offers Chat, Plain, Telephone, Text and Url.
        /// </summary>
        public static Keyboard Default { get; } = new(nameof(Default));

        public static Keyboard Email { get; } = new(nameof(Email));

        public static Keyboard Numeric { get; } = new(nameof(Numeric));

        public string Name { get; }
    }
}
