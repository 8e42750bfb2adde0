/*
 * Code-behind for a XAML-defined view whose construction only loads its markup.
 */
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls;

namespace QSF.Examples.CheckBoxControl.FirstLookExample;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FirstLookView : RadContentView
{
    public FirstLookView()
    {
        // Builds the controls declared in the paired XAML; without this call the view stays empty.
        this.InitializeComponent();
    }
}
