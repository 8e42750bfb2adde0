/*
 * Code-behind for a content view whose layout is declared in compiled XAML; its constructor only
 * loads that markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;

namespace QSF.Examples.BarcodeControl.Barcode1DGalleryExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Barcode1DGalleryView : RadContentView
    {
        public Barcode1DGalleryView()
        {
            // Builds the children declared in the XAML; without this call the view shows nothing.
            InitializeComponent();
        }
    }
}
