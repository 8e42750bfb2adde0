/*
 * Supplies five scatter chart variants over two series of ten numeric points each, built from
 * tuples by the Points helper.
 */
using System.Collections.Generic;
using System.Linq;
using QSF.ViewModels;

namespace QSF.Examples.ChartControl.ScatterSeriesExample;

public class ScatterSeriesViewModel : GalleryExampleViewModel
{
    public ScatterSeriesViewModel()
        : base(new GalleryItem("Scatter Point", "ScatterPointSeries"), new GalleryItem("Scatter Line", "ScatterLineSeries"), new GalleryItem("Scatter Spline", "ScatterSplineSeries"),
              new GalleryItem("Scatter Area", "ScatterAreaSeries"), new GalleryItem("Scatter Spline Area", "ScatterSplineAreaSeries"))
    {
    }

    public IList<NumericalData> SeriesData { get; } = Points((8, 12), (19, 25), (27, 21), (38, 34), (46, 40), (57, 38), (66, 49), (74, 55), (85, 52), (93, 61));

    public IList<NumericalData> SecondSeriesData { get; } = Points((5, 30), (16, 36), (24, 45), (35, 41), (43, 52), (55, 60), (63, 57), (72, 66), (81, 71), (96, 78));

    /// <summary>
    /// The tuple's X goes to Value and its Y to ValueY, so (8, 12) becomes a point with Value 8 and
    /// ValueY 12.
    /// </summary>
    private static IList<NumericalData> Points(params (double X, double Y)[] points)
        => points.Select(p => new NumericalData { Value = p.X, ValueY = p.Y }).ToList();
}
