/*
 * Supplies the pie and donut gallery: three gallery items and one series of four categories.
 */
using System.Collections.Generic;
using QSF.ViewModels;

namespace QSF.Examples.ChartControl.PieDonutSeriesExample;

public class PieDonutSeriesViewModel : GalleryExampleViewModel
{
    public PieDonutSeriesViewModel()
        : base(new GalleryItem("Pie", "Pie"), new GalleryItem("Pie 2", "Pie2"), new GalleryItem("Donut", "Donut"))
    {
    }

    /// <summary>
    /// The four values add up to 100 (42 + 31 + 17 + 10).
    /// </summary>
    public IList<CategoricalData> SeriesData { get; } = new List<CategoricalData>
    {
        new CategoricalData { Category = "Mobile", Value = 42 },
        new CategoricalData { Category = "Desktop", Value = 31 },
        new CategoricalData { Category = "Tablet", Value = 17 },
        new CategoricalData { Category = "Other", Value = 10 },
    };
}
