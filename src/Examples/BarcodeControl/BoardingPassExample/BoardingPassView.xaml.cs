/*
 * Code-behind for a RadContentView whose layout comes from its XAML, compiled at build time.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls;

namespace QSF.Examples.BarcodeControl.BoardingPassExample;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BoardingPassView : RadContentView
{
	public BoardingPassView()
	{
		// Builds the XAML-declared elements, so they are only usable after this call.
		InitializeComponent();
	}
}
