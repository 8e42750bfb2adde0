/*
 * Backs the search page. The one command pops the page, and assigning a result navigates at once:
 * an ExampleInfo to its example page, or a ControlInfo to its control page.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using QSF.Models;
using QSF.Services;

namespace QSF.ViewModels
{
    /// <summary>The view model of SearchPageMobile: a chosen result opens its example or control.</summary>
    public class SearchViewModel : ViewModelBase
    {
        private readonly NavigationService navigationService = new NavigationService();
        private object selectedSearchResult;

        public SearchViewModel()
        {
            this.NavigateBackCommand = new Command(() => this.navigationService.NavigateBackAsync());
        }

        public ICommand NavigateBackCommand { get; }

        public object SelectedSearchResult
        {
            get => this.selectedSearchResult;
            set
            {
                // Only a changed value navigates, so setting the same result twice opens it once.
                // Null or objects of other types change the value but go nowhere.
                if (this.UpdateValue(ref this.selectedSearchResult, value))
                {
                    if (value is ExampleInfo example)
                    {
                        this.navigationService.NavigateToExampleAsync(example);
                    }
                    else if (value is ControlInfo control)
                    {
                        this.navigationService.NavigateToControlAsync(control);
                    }
                }
            }
        }
    }
}
