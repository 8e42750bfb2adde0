/*
 * Code-behind for a MAUI content view whose layout comes from its compiled XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace QSF.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeViewDesktop : ContentView
    {
        public HomeViewDesktop()
        {
            // Builds the children declared in XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
