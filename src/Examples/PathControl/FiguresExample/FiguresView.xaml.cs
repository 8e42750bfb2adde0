/*
 * Code-behind for a view whose content is declared in XAML.
 */
namespace QSF.Examples.PathControl.FiguresExample
{
	public partial class FiguresView : ContentView
	{
		public FiguresView()
		{
			// Loads the XAML markup; named elements exist only after this.
			InitializeComponent();
		}
	}
}
