using System.Collections.Generic;

namespace QSF.ViewModels
{
    /// <summary>A gallery item: its name, and the x:Key of the DataTemplate in the view's Resources that it shows.</summary>
    public record GalleryItem(string DisplayName, string TemplateKey);

    /// <summary>The view model of a gallery example (a view deriving from GalleryExampleViewBase).</summary>
    public class GalleryExampleViewModel : ExampleViewModel
    {
        private GalleryItem selectedGalleryItem;

        public GalleryExampleViewModel(params GalleryItem[] galleryItems)
        {
            this.GalleryItems = galleryItems;
            this.selectedGalleryItem = galleryItems[0];
        }

        public IList<GalleryItem> GalleryItems { get; }

        public GalleryItem SelectedGalleryItem
        {
            get => this.selectedGalleryItem;
            set => this.UpdateValue(ref this.selectedGalleryItem, value);
        }
    }
}
