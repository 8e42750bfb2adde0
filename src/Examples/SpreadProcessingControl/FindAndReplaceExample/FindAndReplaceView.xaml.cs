/*
 * Code-behind view whose constructor only builds the layout declared in its XAML.
 */
using Telerik.Maui.Controls;

namespace QSF.Examples.SpreadProcessingControl.FindAndReplaceExample
{
    public partial class FindAndReplaceView : RadContentView
    {
        public FindAndReplaceView()
        {
            InitializeComponent();
        }
    }
}
