/*
 * Code-behind for a gallery example view whose content is defined in XAML.
 */
using QSF.Views;

namespace QSF.Examples.ChartControl.LineSeriesExample
{
    public partial class LineSeriesView : GalleryExampleViewBase
    {
        public LineSeriesView()
        {
            // Builds the XAML-declared content; without this call the view stays empty.
            this.InitializeComponent();
        }
    }
}
