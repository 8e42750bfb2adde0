/*
 * A content view whose layout comes from its XAML, compiled at build time and loaded when the
 * constructor runs.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls;

namespace QSF.Examples.SpreadProcessingControl.ConditionalFormattingExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConditionalFormattingView : RadContentView
    {
        public ConditionalFormattingView()
        {
            // Creates the elements declared in the XAML; without this call the view gets none of
            // that content.
            this.InitializeComponent();
        }
    }
}
