/*
 * Passes page appearing and disappearing on to the bound ExampleViewModel's Content when it
 * implements INavigationView, and sends the back button to that view model's navigation service.
 */
using System.ComponentModel;
using QSF.Services.Interfaces;
using QSF.ViewModels;

namespace QSF.Pages;
public partial class ExamplePage : ContentPage
{
    public ExamplePage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // BindingContext must already be an ExampleViewModel; content without INavigationView gets
        // no call.
        if (((ExampleViewModel)this.BindingContext).Content is INavigationView content)
        {
            content.OnAppearing();
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        if (((ExampleViewModel)this.BindingContext).Content is INavigationView content)
        {
            content.OnDisappearing();
        }
    }

    private async void Back_Clicked(object sender, EventArgs e)
    {
        await ((ExampleViewModel)this.BindingContext).NavigationService.NavigateBackAsync();
    }

    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only width or height changes copy the content's Frame onto the page.
        if (e.PropertyName == "Width" || e.PropertyName == "Height")
        {
            this.Frame = ((VisualElement)this.Content).Frame;
        }
    }
}
