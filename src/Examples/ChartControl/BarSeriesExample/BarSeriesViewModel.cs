/*
 * Supplies the bar chart gallery: eight gallery items, each a name with a key, and two series of
 * twelve monthly values for the charts to bind.
 */
using System.Collections.Generic;
using QSF.ViewModels;

namespace QSF.Examples.ChartControl.BarSeriesExample
{
    public class BarSeriesViewModel : GalleryExampleViewModel
    {
        public BarSeriesViewModel()
            : base(new GalleryItem("Bar", "bar"), new GalleryItem("Clustered Bar", "cluster"), new GalleryItem("Stacked Bar", "stacked"),
                  new GalleryItem("Stacked 100% Bar", "stacked100"), new GalleryItem("Horizontal Bar", "horBar"), new GalleryItem("Horizontal Clustered Bar", "horCluster"),
                  new GalleryItem("Horizontal Stacked Bar", "horStacked"), new GalleryItem("Horizontal Stacked 100% Bar", "horStacked100"))
        {
        }

        /// <summary>
        /// ForMonths pairs the values with months in order, so 34 becomes January's point and 55
        /// becomes December's.
        /// </summary>
        public IList<CategoricalData> SeriesData { get; } = CategoricalData.ForMonths(34, 41, 38, 52, 57, 49, 62, 66, 58, 47, 43, 55);

        public IList<CategoricalData> SecondSeriesData { get; } = CategoricalData.ForMonths(21, 26, 30, 28, 35, 39, 33, 31, 37, 42, 36, 40);
    }
}
