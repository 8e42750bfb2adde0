/*
 * Code-behind view whose constructor builds its content from the paired XAML markup.
 */
namespace QSF.Examples.DockLayoutControl.FirstLookExample;

public partial class FirstLookView : ContentView
{
    public FirstLookView()
    {
        this.InitializeComponent();
    }
}
