/*
 * Code-behind for a XAML-defined RadContentView whose constructor only loads the compiled markup.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;

using Telerik.Maui.Controls;

namespace QSF.Examples.BarcodeControl.SwissQRCodeExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SwissQRCodeView : RadContentView
	{
		public SwissQRCodeView()
		{
			// Creates the child elements declared in the paired XAML.
			InitializeComponent();
		}
	}
}
