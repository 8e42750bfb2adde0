/*
 * Backs the home screen. Lists come straight from Catalog, and commands turn taps into navigation:
 * either pushing a control's page or opening a URL in the browser. Both highlight commands share
 * OpenHighlight.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using QSF.Models;
using QSF.Services;

namespace QSF.ViewModels
{
    public class HomeViewModel : ViewModelBase
    {
        private readonly NavigationService navigationService = new NavigationService();

        public HomeViewModel()
        {
            this.SelectControlCommand = new Command<ControlInfo>(control => this.navigationService.NavigateToControlAsync(control));
            this.SelectMauiHighlightCommand = new Command<HighlightItem>(this.OpenHighlight);
            this.SelectDemoAppCommand = new Command<HighlightItem>(this.OpenHighlight);
            this.NavigateToDownloadTrialCommand = new Command(() => this.navigationService.OpenUrlAsync(Catalog.DownloadTrialUrl));
        }

        public IList<ControlInfo> Controls => Catalog.Controls;

        /// <summary>
        /// Copied into a new list on every read, so each get returns a fresh instance.
        /// </summary>
        public IList<ControlInfo> HighlightControls => Catalog.HighlightControls.ToList();

        public IList<HighlightItem> MauiHighlights => Catalog.MauiHighlights;

        public IList<HighlightItem> DemoApps => Catalog.DemoApps;

        public ICommand SelectControlCommand { get; }

        public ICommand SelectMauiHighlightCommand { get; }

        public ICommand SelectDemoAppCommand { get; }

        public ICommand NavigateToDownloadTrialCommand { get; }

        /// <summary>
        /// A plain method, not a command; its task is dropped without awaiting.
        /// </summary>
        public void NavigateToSearch() => this.navigationService.NavigateToSearchAsync();

        private void OpenHighlight(HighlightItem item)
        {
            // Items without a Url are skipped, so a tap on them does nothing.
            if (!string.IsNullOrEmpty(item.Url))
            {
                this.navigationService.OpenUrlAsync(item.Url);
            }
        }
    }
}
