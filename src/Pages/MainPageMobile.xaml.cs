/*
 * Code-behind for a mobile home page that creates its own HomeViewModel and forwards search clicks
 * and list item taps to it.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using System.ComponentModel;
using QSF.ViewModels;
using QSF.Views;

namespace QSF.Pages
{
    public partial class MainPageMobile : ContentPage
    {
        public MainPageMobile()
        {
            InitializeComponent();

            // Both handlers below read this view model back from BindingContext.
            BindingContext = new HomeViewModel();
        }

        void Search_Clicked(object sender, System.EventArgs e)
        {
            ((HomeViewModel)BindingContext).NavigateToSearch();
        }

        /// <summary>
        /// The tapped item becomes the command parameter; nothing runs if either lookup yields
        /// null.
        /// </summary>
        void controlsListView_ItemTapped(object sender, Telerik.Maui.Controls.Compatibility.DataControls.ListView.ItemTapEventArgs e)
        {
            (BindingContext as HomeViewModel)?.SelectControlCommand?.Execute(e.Item);
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only width or height changes copy the content's frame.
            if (e.PropertyName == "Width" || e.PropertyName == "Height")
            {
                Frame = Content.Frame;
            }
        }
    }
}
