/*
 * Code-behind for a Telerik content view that loads its XAML-declared layout.
 */
using Telerik.Maui.Controls;

namespace QSF.Examples.SpreadProcessingControl.AddCommentsExample
{
    public partial class AddCommentsView : RadContentView
    {
        public AddCommentsView()
        {
            // Builds the controls declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
