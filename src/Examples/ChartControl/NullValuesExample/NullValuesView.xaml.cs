/*
 * Partial view class whose constructor builds its markup-defined content through
 * InitializeComponent.
 */
using QSF.Views;

namespace QSF.Examples.ChartControl.NullValuesExample
{
    public partial class NullValuesView : GalleryExampleViewBase
    {
        public NullValuesView()
        {
            this.InitializeComponent();
        }
    }
}
