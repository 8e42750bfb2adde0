/*
 * Supplies the line and area chart gallery: eight gallery items, each a name with a key, and two
 * series of twelve monthly values.
 */
using System.Collections.Generic;
using QSF.ViewModels;

namespace QSF.Examples.ChartControl.LineSeriesExample
{
    public class LineSeriesViewModel : GalleryExampleViewModel
    {
        public LineSeriesViewModel()
            : base(new GalleryItem("Line", "line"), new GalleryItem("Spline", "spline"), new GalleryItem("Stacked Line", "stackedLine"),
                  new GalleryItem("Stacked Spline", "stackedSpline"), new GalleryItem("Area", "lineArea"), new GalleryItem("Spline Area", "splineArea"),
                  new GalleryItem("Stacked Area", "stackedLineArea"), new GalleryItem("Stacked Spline Area", "stackedSplineArea"))
        {
        }

        /// <summary>
        /// ForMonths labels each value by its position: 30 is January and 47 is December, and both
        /// series share those categories.
        /// </summary>
        public IList<CategoricalData> SeriesData { get; } = CategoricalData.ForMonths(30, 34, 29, 41, 45, 52, 48, 55, 50, 44, 39, 47);

        public IList<CategoricalData> SecondSeriesData { get; } = CategoricalData.ForMonths(12, 16, 21, 19, 24, 28, 31, 27, 25, 30, 34, 29);
    }
}
