/*
 * Code-behind for a Telerik content view whose XAML is compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls;

namespace QSF.Examples.WrapLayoutControl.FirstLookExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FirstLookView : RadContentView
	{
		public FirstLookView()
		{
			// Builds the view's elements from its XAML markup.
			InitializeComponent();
		}
	}
}
