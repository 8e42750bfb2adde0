/*
 * Supplies the area series gallery: four chart variants, each a GalleryItem of a display name and
 * a key, all drawn from the same two twelve-month series, one value per month starting with
 * January.
 */
using System.Collections.Generic;
using QSF.ViewModels;

namespace QSF.Examples.ChartControl.AreaSeriesExample
{
    public class AreaSeriesViewModel : GalleryExampleViewModel
    {
        public AreaSeriesViewModel()
            : base(new GalleryItem("Area", "lineArea"), new GalleryItem("Spline Area", "splineArea"),
                  new GalleryItem("Stacked Area", "stackedLineArea"), new GalleryItem("Stacked Spline Area", "stackedSplineArea"))
        {
        }

        public IList<CategoricalData> SeriesData { get; } = CategoricalData.ForMonths(22, 28, 35, 31, 42, 48, 45, 52, 47, 40, 36, 44);

        public IList<CategoricalData> SecondSeriesData { get; } = CategoricalData.ForMonths(15, 18, 24, 29, 26, 33, 38, 35, 30, 27, 31, 38);
    }
}
