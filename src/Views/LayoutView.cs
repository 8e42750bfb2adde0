/*
 * Hosts child views in a Layout set by the user of the view, optionally wrapped in a ScrollView.
 * Adding or removing views, or changing Layout or Orientation, rebuilds the content by clearing
 * the layout's children and refilling them from Views in order.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace QSF.Views
{
    /// <summary>Puts its views into Layout; scrolls them in Orientation, or not at all with Neither.</summary>
    [ContentProperty(nameof(Views))]
    public class LayoutView : ContentView
    {
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(ScrollOrientation), typeof(LayoutView), ScrollOrientation.Neither,
            propertyChanged: (bindable, oldValue, newValue) => ((LayoutView)bindable).UpdateContent());
        public static readonly BindableProperty LayoutProperty = BindableProperty.Create(nameof(Layout), typeof(Layout), typeof(LayoutView),
            propertyChanged: (bindable, oldValue, newValue) => ((LayoutView)bindable).UpdateContent());

        public LayoutView()
        {
            this.Views.CollectionChanged += (sender, e) => this.UpdateContent();
        }

        public ScrollOrientation Orientation { get => (ScrollOrientation)this.GetValue(OrientationProperty); set => this.SetValue(OrientationProperty, value); }

        public Layout Layout { get => (Layout)this.GetValue(LayoutProperty); set => this.SetValue(LayoutProperty, value); }

        public ObservableCollection<View> Views { get; } = new ObservableCollection<View>();

        private void UpdateContent()
        {
            // Until Layout is set, views are only collected and nothing shows.
            if (this.Layout == null)
            {
                return;
            }

            // Cleared first, so the layout leaves any old ScrollView before it is refilled and
            // possibly wrapped in a new one.
            this.Content = null;
            this.Layout.Children.Clear();
            foreach (var view in this.Views)
            {
                this.Layout.Children.Add(view);
            }

            // Neither shows the layout itself; Vertical, Horizontal or Both wrap it in a new
            // ScrollView with that orientation.
            this.Content = this.Orientation == ScrollOrientation.Neither ? this.Layout : new ScrollView { Orientation = this.Orientation, Content = this.Layout };
        }
    }
}
