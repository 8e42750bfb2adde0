/*
 * Hosts a MAUI view whose content is declared in XAML compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace QSF.Examples.NumericInputControl.FirstLookExample;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FirstLookView : ContentView
{
	public FirstLookView()
	{
		// Builds the XAML-defined children; named elements stay null until this call.
		InitializeComponent();
	}
}
