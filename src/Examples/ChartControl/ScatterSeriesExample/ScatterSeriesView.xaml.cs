/*
 * Code-behind for a gallery example view that only loads its XAML markup.
 */
using QSF.Views;

namespace QSF.Examples.ChartControl.ScatterSeriesExample;

public partial class ScatterSeriesView : GalleryExampleViewBase
{
    public ScatterSeriesView()
    {
        // Builds the controls declared in the paired XAML file.
        InitializeComponent();
    }
}
