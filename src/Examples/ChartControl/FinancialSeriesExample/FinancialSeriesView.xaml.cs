/*
 * Gallery example view whose content is built from its paired XAML.
 */
using Microsoft.Maui.Controls;

namespace QSF.Examples.ChartControl.FinancialSeriesExample;

public partial class FinancialSeriesView : QSF.Views.GalleryExampleViewBase{
	
	public FinancialSeriesView() {
		this.InitializeComponent();
	}
}
