/*
 * Backs a control's screen. Name, title and examples come straight from the ControlInfo, and the
 * selected example is kept with change notice. Three commands open documentation, feedback and
 * source-code links from Catalog in the browser.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using QSF.Models;
using QSF.Services;

namespace QSF.ViewModels
{
    /// <summary>The view model of a control's screen (ControlViewDesktop): its examples and links.</summary>
    public class ControlViewModel : ViewModelBase
    {
        private readonly NavigationService navigationService = new NavigationService();
        private readonly ControlInfo control;
        private ExampleInfo selectedExample;

        public ControlViewModel(ControlInfo control)
        {
            this.control = control;
            // Starts on the first example, so a control with no examples throws
            // ArgumentOutOfRangeException here.
            this.selectedExample = control.Examples[0];
            // The documentation command takes its name from the command parameter, not from the
            // control; the feedback command uses the stored control.
            this.NavigateToControlDocumentationCommand = new Command<string>(name => this.navigationService.OpenUrlAsync(Catalog.GetDocumentationUrl(name)));
            this.NavigateToControlFeedbackPortalCommand = new Command(() => this.navigationService.OpenUrlAsync(Catalog.GetFeedbackPortalUrl(this.control)));
            this.NavigateToExampleCodeCommand = new Command<ExampleInfo>(example => this.navigationService.OpenUrlAsync(Catalog.GetSourceCodeUrl(example)));
        }

        public string HeaderTitle => this.control.DisplayName;

        public string Name => this.control.Name;

        public IList<ExampleInfo> Examples => this.control.Examples;

        public ExampleInfo SelectedExample
        {
            get => this.selectedExample;
            set => this.UpdateValue(ref this.selectedExample, value);
        }

        public ICommand NavigateToControlDocumentationCommand { get; }

        public ICommand NavigateToControlFeedbackPortalCommand { get; }

        public ICommand NavigateToExampleCodeCommand { get; }
    }
}
