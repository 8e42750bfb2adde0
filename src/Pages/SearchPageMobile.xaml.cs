/*
 * A MAUI content page whose controls are all built from its XAML markup.
 */
using Microsoft.Maui.Controls;

namespace QSF.Pages
{
    public partial class SearchPageMobile : ContentPage
    {
        public SearchPageMobile()
        {
            InitializeComponent();
        }
    }
}
