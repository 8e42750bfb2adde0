/*
 * Code-behind for a content view whose layout comes entirely from its compiled XAML markup; it
 * adds no behavior of its own.
 */
using Telerik.Maui.Controls;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;

namespace QSF.Examples.MaskedEntryControl.FirstLookExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstLookView : RadContentView
    {
        public FirstLookView()
        {
            // Builds the element tree from the markup, so any named elements stay unset until this
            // call returns.
            InitializeComponent();
        }
    }
}
