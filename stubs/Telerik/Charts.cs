// Stand-in for Telerik UI for .NET MAUI's charts: charts hold their series (with ItemsSource and their
// data point bindings), axes, grid, behaviours and legend; nothing is plotted.
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace Telerik.Maui.Controls.Compatibility.Chart
{
    public enum CombineMode { None, Cluster, Stack, Stack100 }

    public enum AxisLabelFitMode { None, MultiLine, Rotate }

    public enum AxisPlotMode { BetweenTicks, OnTicks, OnTicksPadded }

    public enum TimeInterval { Day, Week, Month, Quarter, Year }

    public enum GridLineVisibility { None, X, Y, XY }

    public enum ChartSelectionMode { None, Single, Multiple }

    public enum ChartPanZoomMode { None, Horizontal, Vertical, Both }

    public enum LegendOrientation { Horizontal, Vertical }

    [TypeConverter(typeof(DataPointBindingConverter))]
    public abstract class DataPointBinding
    {
        public abstract object GetValue(object item);
    }

    public class PropertyNameDataPointBinding : DataPointBinding
    {
        public PropertyNameDataPointBinding()
        {
        }

        public PropertyNameDataPointBinding(string propertyName)
        {
            this.PropertyName = propertyName;
        }

        public string PropertyName { get; set; }

        /// <summary>
        /// Looks up the named property by reflection on every call, so a name that matches no
        /// public property of the item throws NullReferenceException here.
        /// </summary>
        public override object GetValue(object item) => item.GetType().GetProperty(this.PropertyName).GetValue(item);
    }

    public sealed class DataPointBindingConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) => new PropertyNameDataPointBinding((string)value);
    }

    [ContentProperty(nameof(Series))]
    public abstract class RadChartBase : View
    {
        protected RadChartBase()
        {
            this.Series = new ElementCollection<ChartSeries>(this);
        }

        public IList<ChartSeries> Series { get; }

        public IList<ChartBehavior> ChartBehaviors { get; } = new List<ChartBehavior>();
    }

    public class RadCartesianChart : RadChartBase
    {
        public CartesianAxis HorizontalAxis { get; set; }

        public CartesianAxis VerticalAxis { get; set; }

        public CartesianChartGrid Grid { get; set; }
    }

    public class RadPieChart : RadChartBase
    {
    }

    public abstract class ChartSeries : Element
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ChartSeries));

        public IEnumerable ItemsSource { get => (IEnumerable)this.GetValue(ItemsSourceProperty); set => this.SetValue(ItemsSourceProperty, value); }

        public string DisplayName { get; set; }
    }

    public abstract class CategoricalSeries : ChartSeries
    {
        public DataPointBinding CategoryBinding { get; set; }

        public DataPointBinding ValueBinding { get; set; }

        public CombineMode CombineMode { get; set; }
    }

    public class AreaSeries : CategoricalSeries
    {
    }

    public class SplineAreaSeries : AreaSeries
    {
    }

    public class LineSeries : CategoricalSeries
    {
    }

    public class SplineSeries : LineSeries
    {
    }

    public class BarSeries : CategoricalSeries
    {
    }

    public abstract class OhlcSeriesBase : ChartSeries
    {
        public DataPointBinding CategoryBinding { get; set; }

        public DataPointBinding OpenBinding { get; set; }

        public DataPointBinding HighBinding { get; set; }

        public DataPointBinding LowBinding { get; set; }

        public DataPointBinding CloseBinding { get; set; }
    }

    public class OhlcSeries : OhlcSeriesBase
    {
    }

    public class CandlestickSeries : OhlcSeriesBase
    {
    }

    public class ExponentialMovingAverageIndicator : CategoricalSeries
    {
        public int Period { get; set; }

        public Color Stroke { get; set; }

        public double StrokeThickness { get; set; }
    }

    public abstract class ScatterSeries : ChartSeries
    {
        public DataPointBinding XValueBinding { get; set; }

        public DataPointBinding YValueBinding { get; set; }
    }

    public class ScatterPointSeries : ScatterSeries
    {
    }

    public class ScatterLineSeries : ScatterSeries
    {
    }

    public class ScatterSplineSeries : ScatterSeries
    {
    }

    public class ScatterAreaSeries : ScatterSeries
    {
    }

    public class ScatterSplineAreaSeries : ScatterSeries
    {
    }

    public class PieSeries : ChartSeries
    {
        public DataPointBinding ValueBinding { get; set; }

        public DataPointBinding LegendTitleBinding { get; set; }

        public double RadiusFactor { get; set; } = 1;
    }

    public class DonutSeries : PieSeries
    {
        public double InnerRadiusFactor { get; set; }
    }

    public abstract class CartesianAxis
    {
        public Color LineColor { get; set; }

        public double MajorTickThickness { get; set; }

        public Color MajorTickBackgroundColor { get; set; }

        public AxisLabelFitMode LabelFitMode { get; set; }

        public bool ShowLabels { get; set; } = true;

        public AxisPlotMode PlotMode { get; set; }
    }

    public class CategoricalAxis : CartesianAxis
    {
    }

    public class NumericalAxis : CartesianAxis
    {
        public double? Minimum { get; set; }

        public double? Maximum { get; set; }
    }

    public class DateTimeContinuousAxis : CartesianAxis
    {
        public string LabelFormat { get; set; }

        public TimeInterval MajorStepUnit { get; set; }

        public double MajorStep { get; set; }
    }

    public class CartesianChartGrid
    {
        public GridLineVisibility MajorLinesVisibility { get; set; }

        public double MajorLineThickness { get; set; }
    }

    public abstract class ChartBehavior
    {
    }

    public class ChartSelectionBehavior : ChartBehavior
    {
        public ChartSelectionMode DataPointSelectionMode { get; set; }

        public ChartSelectionMode SeriesSelectionMode { get; set; }
    }

    public class ChartPanAndZoomBehavior : ChartBehavior
    {
        public ChartPanZoomMode ZoomMode { get; set; }

        public ChartPanZoomMode PanMode { get; set; }

        public bool HandleDoubleTap { get; set; }
    }

    /// <summary>
    /// This stub legend only stores LegendProvider and Orientation and builds no children, whereas
    /// Telerik's RadLegend draws a legend item for each series or point of the chart it is given.
    /// </summary>
    public class RadLegend : View
    {
        public object LegendProvider { get; set; }

        public LegendOrientation Orientation { get; set; }
    }
}
