/*
 * Code-behind for a XAML content view; its constructor just builds the markup-defined layout.
 */
namespace QSF.Examples.EntryControl.FirstLookExample
{
    public partial class FirstLookView : ContentView
    {
        public FirstLookView()
        {
            InitializeComponent();
        }
    }
}
