/*
 * Code behind a gallery example view, whose XAML supplies controls named gallery,
 * headerContentView and chartContentView. Selecting an item in gallery looks up that item's
 * TemplateKey in the view's Resources, builds the template and shows the result in
 * chartContentView. HeaderContent goes straight into headerContentView.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using QSF.ViewModels;
using Telerik.Maui.Controls;

namespace QSF.Views
{
    /// <summary>
    /// A gallery example: a row of gallery items, the view's HeaderContent below it, and below that the
    /// DataTemplate of the view's Resources that the chosen gallery item names.
    /// </summary>
    public partial class GalleryExampleViewBase : ContentView
    {
        public static readonly BindableProperty HeaderContentProperty = BindableProperty.Create(nameof(HeaderContent), typeof(View), typeof(GalleryExampleViewBase),
            propertyChanged: (bindable, oldValue, newValue) => ((GalleryExampleViewBase)bindable).FindByName<ContentView>("headerContentView").Content = (View)newValue);

        public GalleryExampleViewBase()
        {
            this.InitializeComponent();
            // Listens for SelectedItem changes on the gallery. The handler casts the item, so
            // gallery must hold GalleryItem objects.
            this.FindByName<NonVirtualizedItemsControl>("gallery").PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(NonVirtualizedItemsControl.SelectedItem))
                {
                    this.ShowGalleryItem((GalleryItem)((NonVirtualizedItemsControl)sender).SelectedItem);
                }
            };
        }

        public View HeaderContent
        {
            get => (View)this.GetValue(HeaderContentProperty);
            set => this.SetValue(HeaderContentProperty, value);
        }

        private void ShowGalleryItem(GalleryItem item)
        {
            // A null item leaves chart null, which empties the chart area.
            View chart = null;
            if (item != null)
            {
                // A missing key and a resource that is not a DataTemplate both throw
                // KeyNotFoundException naming the view type and the key.
                if (!this.Resources.TryGetValue(item.TemplateKey, out var template) || template is not DataTemplate dataTemplate)
                {
                    throw new KeyNotFoundException($"{this.GetType().Name} has no DataTemplate with the key '{item.TemplateKey}'");
                }

                chart = (View)dataTemplate.CreateContent();
            }

            this.FindByName<ContentView>("chartContentView").Content = chart;
        }
    }
}
