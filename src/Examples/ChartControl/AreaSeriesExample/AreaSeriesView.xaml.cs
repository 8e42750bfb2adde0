/*
 * Code-behind that loads this view's XAML-defined layout when it is constructed.
 */
namespace QSF.Examples.ChartControl.AreaSeriesExample
{
    public partial class AreaSeriesView
    {
        public AreaSeriesView()
        {
            this.InitializeComponent();
        }
    }
}
