// Stand-in for Telerik UI for .NET MAUI's barcode and path controls: the barcode holds its value and
// symbology (no bars are drawn); the path holds its geometry, and Geometries.Star / Heart are real figures
// in the same 0..1 space as the XAML's own figures.
namespace Telerik.Maui.Controls
{
    public enum SizingMode { Stretch, Manual }

    public class RadBarcode : View
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(string), typeof(RadBarcode));
        public static readonly BindableProperty SymbologyProperty = BindableProperty.Create(nameof(Symbology), typeof(SymbologyBase), typeof(RadBarcode));
        /// <summary>
        /// Nothing in this stub checks Value against the symbology, so IsValid stays true and
        /// ErrorMessage stays unset unless something else sets them; the Telerik barcode validates
        /// the value for its symbology and reports a failure through these two properties.
        /// </summary>
        public static readonly BindableProperty IsValidProperty = BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(RadBarcode), true);
        public static readonly BindableProperty ErrorMessageProperty = BindableProperty.Create(nameof(ErrorMessage), typeof(string), typeof(RadBarcode));

        public string Value { get => (string)this.GetValue(ValueProperty); set => this.SetValue(ValueProperty, value); }

        public SymbologyBase Symbology { get => (SymbologyBase)this.GetValue(SymbologyProperty); set => this.SetValue(SymbologyProperty, value); }

        public bool IsValid { get => (bool)this.GetValue(IsValidProperty); set => this.SetValue(IsValidProperty, value); }

        public string ErrorMessage { get => (string)this.GetValue(ErrorMessageProperty); set => this.SetValue(ErrorMessageProperty, value); }
    }

    public abstract class SymbologyBase
    {
        public SizingMode SizingMode { get; set; }
    }

    public abstract class Symbology1DBase : SymbologyBase
    {
        public bool ShowText { get; set; }

        public TextAlignment HorizontalTextAlignment { get; set; }
    }

    public class Codabar : Symbology1DBase
    {
    }

    public class Code128 : Symbology1DBase
    {
    }

    public class Code39 : Symbology1DBase
    {
    }

    public class EAN13 : Symbology1DBase
    {
    }

    public class UPCA : Symbology1DBase
    {
    }

    public class QRCode : SymbologyBase
    {
    }

    public class SwissQRCode : SymbologyBase
    {
    }

    public class RadPath : View
    {
        public static readonly BindableProperty GeometryProperty = BindableProperty.Create(nameof(Geometry), typeof(RadPathGeometry), typeof(RadPath));
        public static readonly BindableProperty FillProperty = BindableProperty.Create(nameof(Fill), typeof(Brush), typeof(RadPath));
        public static readonly BindableProperty StrokeProperty = BindableProperty.Create(nameof(Stroke), typeof(Brush), typeof(RadPath));
        public static readonly BindableProperty StrokeThicknessProperty = BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(RadPath));

        public RadPathGeometry Geometry { get => (RadPathGeometry)this.GetValue(GeometryProperty); set => this.SetValue(GeometryProperty, value); }

        public Brush Fill { get => (Brush)this.GetValue(FillProperty); set => this.SetValue(FillProperty, value); }

        public Brush Stroke { get => (Brush)this.GetValue(StrokeProperty); set => this.SetValue(StrokeProperty, value); }

        public double StrokeThickness { get => (double)this.GetValue(StrokeThicknessProperty); set => this.SetValue(StrokeThicknessProperty, value); }
    }

    [ContentProperty(nameof(Figures))]
    public class RadPathGeometry
    {
        public IList<RadPathFigure> Figures { get; } = new List<RadPathFigure>();
    }

    [ContentProperty(nameof(Segments))]
    public class RadPathFigure
    {
        public Point StartPoint { get; set; }

        public IList<RadPathSegment> Segments { get; } = new List<RadPathSegment>();
    }

    public abstract class RadPathSegment
    {
    }

    public class RadLineSegment : RadPathSegment
    {
        public Point Point { get; set; }
    }

    public class RadArcSegment : RadPathSegment
    {
        public Point Center { get; set; }

        public Size Size { get; set; }

        public double StartAngle { get; set; }

        public double SweepAngle { get; set; }
    }

    public static class Geometries
    {
        /// <summary>A five-pointed star: ten corners alternating between the outer and the inner radius.</summary>
        public static RadPathGeometry Star
        {
            get
            {
                var corners = Enumerable.Range(0, 10).Select(i =>
                {
                    var radius = i % 2 == 0 ? 0.5 : 0.2;
                    var angle = (-90 + (i * 36)) * Math.PI / 180;
                    return new Point(0.5 + (radius * Math.Cos(angle)), 0.5 + (radius * Math.Sin(angle)));
                }).ToList();
                var figure = new RadPathFigure { StartPoint = corners[0] };
                foreach (var corner in corners.Skip(1).Append(corners[0]))
                {
                    figure.Segments.Add(new RadLineSegment { Point = corner });
                }

                var geometry = new RadPathGeometry();
                geometry.Figures.Add(figure);
                return geometry;
            }
        }

        /// <summary>A heart: two half circles on top, two lines meeting at the bottom point.</summary>
        public static RadPathGeometry Heart
        {
            get
            {
                var figure = new RadPathFigure { StartPoint = new Point(0.5, 0.95) };
                figure.Segments.Add(new RadLineSegment { Point = new Point(0.05, 0.3) });
                figure.Segments.Add(new RadArcSegment { Center = new Point(0.275, 0.3), Size = new Size(0.45, 0.45), StartAngle = 180, SweepAngle = 180 });
                figure.Segments.Add(new RadArcSegment { Center = new Point(0.725, 0.3), Size = new Size(0.45, 0.45), StartAngle = 180, SweepAngle = 180 });
                figure.Segments.Add(new RadLineSegment { Point = new Point(0.5, 0.95) });
                var geometry = new RadPathGeometry();
                geometry.Figures.Add(figure);
                return geometry;
            }
        }
    }
}
