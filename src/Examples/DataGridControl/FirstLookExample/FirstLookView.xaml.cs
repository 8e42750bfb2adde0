/*
 * A MAUI content view whose constructor only builds the layout declared in its XAML.
 */
namespace QSF.Examples.DataGridControl.FirstLookExample
{
    public partial class FirstLookView : Microsoft.Maui.Controls.ContentView
    {
        public FirstLookView()
        {
            InitializeComponent();
        }
    }
}
