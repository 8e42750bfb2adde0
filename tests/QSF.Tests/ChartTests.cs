/*
 * Opens chart examples through the app's navigation and checks that the view binds its chart to
 * the view model's data. For each gallery example the first series must have the expected type and
 * share its ItemsSource instance with the view model's SeriesData, and its values must fit ranges
 * checked by series kind. Further tests tap another gallery item to swap the chart template, and
 * set an item whose template key does not exist.
 */
using Microsoft.Maui.Controls;
using QSF.Examples.ChartControl;
using QSF.ViewModels;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Compatibility.Chart;
using Xunit;

namespace QSF.Tests
{
    public class ChartTests
    {
        /// <summary>
        /// The series type is checked for the first series only; only the scatter example has two
        /// series.
        /// </summary>
        [Theory]
        [InlineData("AreaSeries", typeof(AreaSeries), 1)]
        [InlineData("BarSeries", typeof(BarSeries), 1)]
        [InlineData("LineSeries", typeof(LineSeries), 1)]
        [InlineData("NullValues", typeof(LineSeries), 1)]
        [InlineData("ScatterSeries", typeof(ScatterPointSeries), 2)]
        [InlineData("PieDonutSeries", typeof(PieSeries), 1)]
        [InlineData("FinancialSeries", typeof(OhlcSeries), 1)]
        public void Example_shows_its_first_chart_with_the_view_models_data(string example, Type seriesType, int seriesCount)
        {
            var view = AppHost.OpenExample("Chart", example);
            var viewModel = (GalleryExampleViewModel)view.BindingContext;

            var chart = view.Find<RadChartBase>().Single();
            Assert.Equal(seriesCount, chart.Series.Count);
            Assert.IsType(seriesType, chart.Series[0]);
            // SeriesData is read by reflection because each example has its own view model class;
            // Assert.Same makes sure the series uses that collection instance and not a copy.
            Assert.Same(viewModel.GetType().GetProperty("SeriesData").GetValue(viewModel), chart.Series[0].ItemsSource);
            // The gallery selector must start on the first item, which is the one the
            // GalleryExampleViewModel constructor selects.
            Assert.Same(viewModel.GalleryItems[0], view.Find<NonVirtualizedItemsControl>().First().SelectedItem);

            var items = chart.Series[0].ItemsSource.Cast<object>().ToList();
            Assert.NotEmpty(items);
            // The case is chosen by the first series' runtime type, and the first matching case
            // wins; for example, OhlcSeries reaches the OhlcSeriesBase case.
            switch (chart.Series[0])
            {
                case CategoricalSeries categorical:
                    var values = items.Select(categorical.ValueBinding.GetValue).ToList();
                    // OfType skips nulls and values that are not doubles, so only double values
                    // are checked against the 0 to 100 range.
                    Assert.All(values.OfType<double>(), v => Assert.InRange(v, 0, 100));
                    // Null values must appear in the NullValues example and in no other
                    // categorical example.
                    Assert.Equal(example == "NullValues", values.Contains(null));
                    break;
                case ScatterSeries scatter:
                    Assert.All(items.Select(scatter.XValueBinding.GetValue), x => Assert.InRange((double)x, 0, 100));
                    break;
                case OhlcSeriesBase ohlc:
                    var axis = (NumericalAxis)((RadCartesianChart)chart).VerticalAxis;
                    // Each low must lie between the axis minimum and that item's high, and the
                    // next line keeps each high inside the axis range, so no candle falls outside
                    // the vertical axis.
                    Assert.All(items, i => Assert.InRange((double)ohlc.LowBinding.GetValue(i), axis.Minimum.Value, (double)ohlc.HighBinding.GetValue(i)));
                    Assert.All(items, i => Assert.InRange((double)ohlc.HighBinding.GetValue(i), axis.Minimum.Value, axis.Maximum.Value));
                    break;
                case PieSeries pie:
                    Assert.Equal(new[] { "Mobile", "Desktop", "Tablet", "Other" }, items.Select(pie.LegendTitleBinding.GetValue));
                    // The legend takes its items from the chart itself, so its LegendProvider must
                    // be that same chart instance.
                    Assert.Same(chart, view.Find<RadLegend>().Single().LegendProvider);
                    break;
            }
        }

        [Fact]
        public void Choosing_another_gallery_item_shows_its_chart()
        {
            var view = AppHost.OpenExample("Chart", "AreaSeries");
            var viewModel = (Examples.ChartControl.AreaSeriesExample.AreaSeriesViewModel)view.BindingContext;
            var gallery = view.Find<NonVirtualizedItemsControl>().First();

            // Tapping the gallery item, rather than setting the property, checks that the
            // selection flows from the control back to SelectedGalleryItem.
            gallery.TapItem(viewModel.GalleryItems.Single(i => i.TemplateKey == "stackedSplineArea"));

            Assert.Equal("stackedSplineArea", viewModel.SelectedGalleryItem.TemplateKey);
            var series = view.Find<RadCartesianChart>().Single().Series;
            // Every series of the newly shown template must be a SplineAreaSeries with
            // CombineMode.Stack; the next line checks that the second series is bound to
            // SecondSeriesData.
            Assert.All(series, s => Assert.Equal(CombineMode.Stack, Assert.IsType<SplineAreaSeries>(s).CombineMode));
            Assert.Same(viewModel.SecondSeriesData, series[1].ItemsSource);
            Assert.Equal("Monthly sales revenue, 2022", view.Find<Label>().Last().Text);
        }

        [Fact]
        public void A_gallery_item_without_a_template_names_the_missing_key()
        {
            var view = AppHost.OpenExample("Chart", "PieDonutSeries");

            // The setter itself throws when the view's Resources hold no template with that key,
            // and the message must quote the key in single quotes.
            var error = Assert.Throws<KeyNotFoundException>(() => ((GalleryExampleViewModel)view.BindingContext).SelectedGalleryItem = new GalleryItem("Radar", "radar"));
            Assert.Contains("'radar'", error.Message);
        }
    }
}
