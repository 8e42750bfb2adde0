using QSF.Views;
#nullable disable
namespace QSF.Examples.ChartControl.PieDonutSeriesExample;

/// <summary>
/// Gallery example for pie and donut charts' series.
/// </summary>
public partial class PieDonutSeriesView : GalleryExampleViewBase
{
    public PieDonutSeriesView()
    {
        // Loads the XAML markup; named elements stay null until this runs.
        InitializeComponent();
    }
}
