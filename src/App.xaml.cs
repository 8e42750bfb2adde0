/*
 * Builds the app's one window: desktop devices get the desktop home view with a new home view
 * model, and other idioms get the mobile main page.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using QSF.Pages;
using QSF.ViewModels;
using QSF.Views;

namespace QSF
{
    public partial class App : Application
    {
        public App()
        {
            this.InitializeComponent();
        }

        protected override Window CreateWindow(IActivationState activationState)
        {
            Page homePage = DeviceInfo.Idiom == DeviceIdiom.Desktop
                ? new ContentPage { Content = new HomeViewDesktop(), BindingContext = new HomeViewModel() }
                : new MainPageMobile();
            // Either page becomes the root of a NavigationPage.
            return new Window(new NavigationPage(homePage));
        }
    }
}
