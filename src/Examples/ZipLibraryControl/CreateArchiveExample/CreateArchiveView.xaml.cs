/*
 * Code-behind for a Telerik content view whose XAML markup is compiled at build time; its
 * constructor only loads that markup.
 */
using QSF.Examples.ZipLibraryControl.CreateArchiveExample.Converters;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls.Compatibility.DataControls;

namespace QSF.Examples.ZipLibraryControl.CreateArchiveExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateArchiveView : Telerik.Maui.Controls.RadContentView
    {
        public CreateArchiveView()
        {
            // Builds the controls declared in the XAML, so any named element is null until this
            // call returns.
            InitializeComponent();
        }
    }
}
