/*
 * Wraps navigation for the view models. Page pushes and pops go through the NavigationPage of the
 * app's first window, links open in the system browser, and alerts show on the page on top. Each
 * method returns the wrapped call's task without awaiting it.
 */
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using QSF.Models;
using QSF.Pages;
using QSF.ViewModels;
using QSF.Views;

namespace QSF.Services
{
    /// <summary>Moves between the app's pages, opens links and tells the user things through the page shown.</summary>
    public class NavigationService
    {
        /// <summary>
        /// Cast without a check: the first window's root page must be a NavigationPage, or every
        /// call here throws InvalidCastException.
        /// </summary>
        private static NavigationPage NavigationPage => (NavigationPage)Application.Current.Windows[0].Page;

        public Task NavigateToControlAsync(ControlInfo control)
            => NavigationPage.PushAsync(new ContentPage { Content = new ControlViewDesktop(), BindingContext = new ControlViewModel(control) });

        public Task NavigateToExampleAsync(ExampleInfo example)
            => NavigationPage.PushAsync(new ExamplePage { BindingContext = ExampleViewModel.CreateFor(example) });

        public Task NavigateToSearchAsync()
            => NavigationPage.PushAsync(new SearchPageMobile { BindingContext = new SearchViewModel() });

        public Task NavigateBackAsync() => NavigationPage.PopAsync();

        public Task OpenUrlAsync(string url) => Browser.OpenAsync(url);

        public Task DisplayMessageAsync(string title, string message) => NavigationPage.CurrentPage.DisplayAlert(title, message, "OK");
    }
}
