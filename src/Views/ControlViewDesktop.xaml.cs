/*
 * A content view whose markup is compiled at build time and loaded on construction.
 */
namespace QSF.Views;

	[Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
	public partial class ControlViewDesktop : Microsoft.Maui.Controls.ContentView
	{
		public ControlViewDesktop()
		{
			// Builds the controls declared in the paired XAML; skipping it leaves the view empty.
			InitializeComponent();
		}
	}
