/*
 * Code-behind for a gallery example view whose content comes from its paired XAML markup.
 */
using QSF.Views;
using Telerik.Maui.Controls.Compatibility.Chart;

namespace QSF.Examples.ChartControl.BarSeriesExample
{
    public partial class BarSeriesView : GalleryExampleViewBase
    {
        public BarSeriesView()
        {
            // Builds the XAML-declared elements; named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
