/*
 * Code-behind for a XAML view, with the XAML compiled at build time; the constructor only loads
 * that markup.
 */
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls;

namespace QSF.Examples.BarcodeControl.SpecialOfferExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SpecialOfferView : RadContentView
    {
        public SpecialOfferView()
        {
            // Builds the controls declared in the XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
