/*
 * Supplies eight line and area chart variants over two twelve-month series that contain null
 * entries, so each chart can show how it handles missing points.
 */
using System.Collections.Generic;
using QSF.ViewModels;

namespace QSF.Examples.ChartControl.NullValuesExample
{
    /// <summary>The same charts as the line series example, on data with missing values (null): the series show the gaps.</summary>
    public class NullValuesViewModel : GalleryExampleViewModel
    {
        public NullValuesViewModel()
            : base(new GalleryItem("Line", "line"), new GalleryItem("Spline", "spline"), new GalleryItem("Stacked Line", "stackedLine"),
                  new GalleryItem("Stacked Spline", "stackedSpline"), new GalleryItem("Area", "lineArea"), new GalleryItem("Spline Area", "splineArea"),
                  new GalleryItem("Stacked Area", "stackedLineArea"), new GalleryItem("Stacked Spline Area", "stackedSplineArea"))
        {
        }

        /// <summary>
        /// A null entry becomes a CategoricalData with a null Value; this series lacks March, June,
        /// July and November.
        /// </summary>
        public IList<CategoricalData> SeriesData { get; } = CategoricalData.ForMonths(30, 34, null, 41, 45, null, null, 55, 50, 44, null, 47);

        /// <summary>
        /// This series lacks February, July and October, so the gaps only partly overlap those of
        /// the first series.
        /// </summary>
        public IList<CategoricalData> SecondSeriesData { get; } = CategoricalData.ForMonths(12, null, 21, 19, 24, 28, null, 27, 25, null, 34, 29);
    }
}
