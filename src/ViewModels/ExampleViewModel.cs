using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using QSF.Models;
using QSF.Services;

namespace QSF.ViewModels
{
    /// <summary>The view model of an example: the base of each example's own view model.</summary>
    public class ExampleViewModel : ViewModelBase
    {
        public ExampleViewModel()
        {
            this.NavigateToExampleCodeCommand = new Command<ExampleInfo>(example => this.NavigationService.OpenUrlAsync(Catalog.GetSourceCodeUrl(example)));
        }

        public ExampleInfo Example { get; private set; }

        public View Content { get; private set; }

        public string HeaderTitle => this.Example?.DisplayName;

        public NavigationService NavigationService { get; } = new NavigationService();

        public ICommand NavigateToExampleCodeCommand { get; }

        /// <summary>
        /// Creates the example's view model (QSF.Examples.{Control}Control.{Example}Example.{Example}ViewModel
        /// where there is one) and its view, joined as the view's BindingContext.
        /// </summary>
        public static ExampleViewModel CreateFor(ExampleInfo example)
        {
            var prefix = $"QSF.Examples.{example.Control.Name}Control.{example.Name}Example.{example.Name}";
            var assembly = typeof(ExampleViewModel).Assembly;
            var viewModel = (ExampleViewModel)Activator.CreateInstance(assembly.GetType(prefix + "ViewModel") ?? typeof(ExampleViewModel));
            viewModel.Example = example;
            viewModel.Content = (View)Activator.CreateInstance(assembly.GetType(prefix + "View", true));
            viewModel.Content.BindingContext = viewModel;
            return viewModel;
        }

        protected Task DisplayMessageAsync(string title, string message) => this.NavigationService.DisplayMessageAsync(title, message);
    }
}
