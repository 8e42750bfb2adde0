/*
 * Loads the paired XAML markup when an instance is constructed.
 */
namespace QSF.Styles
{
    public partial class GalleryResources
    {
        public GalleryResources()
        {
            this.InitializeComponent();
        }
    }
}
