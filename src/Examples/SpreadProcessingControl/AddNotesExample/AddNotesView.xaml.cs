/*
 * Code-behind for a compiled-XAML content view; its constructor only builds the markup.
 */
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls;

namespace QSF.Examples.SpreadProcessingControl.AddNotesExample;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AddNotesView : RadContentView
{
    public AddNotesView()
    {
        // Creates the XAML-declared child controls.
        this.InitializeComponent();
    }
}
