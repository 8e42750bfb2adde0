/*
 * Code-behind for a MAUI content view whose constructor only builds its XAML-declared layout.
 */
namespace QSF.Examples.RatingControl.RestaurantReviewExample
{
    public partial class RestaurantReviewView : Microsoft.Maui.Controls.ContentView
    {
        public RestaurantReviewView()
        {
            InitializeComponent();
        }
    }
}
