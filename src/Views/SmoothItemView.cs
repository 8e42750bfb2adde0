/*
 * Draws a tile in code: a 30 by 30 icon spanning two rows on the left, with a bold header over a
 * smaller description to its right. Its parts bind to the view's own Header, Icon and Description,
 * so setting those updates the tile. A tap runs TapCommand with the view's BindingContext as
 * parameter.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace QSF.Views
{
    /// <summary>A tile with an icon, a header and a description; a tap runs TapCommand with the tile's item.</summary>
    public class SmoothItemView : ContentView
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(string), typeof(SmoothItemView));
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(SmoothItemView));
        public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(nameof(Description), typeof(string), typeof(SmoothItemView));
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(SmoothItemView));

        public SmoothItemView()
        {
            var icon = new Image { WidthRequest = 30, HeightRequest = 30 };
            // Source is this view, so these bindings read the tile's own properties whatever its
            // BindingContext is.
            icon.SetBinding(Image.SourceProperty, new Binding(nameof(this.Icon), source: this));
            var header = new Label { FontAttributes = FontAttributes.Bold };
            header.SetBinding(Label.TextProperty, new Binding(nameof(this.Header), source: this));
            var description = new Label { FontSize = 12 };
            description.SetBinding(Label.TextProperty, new Binding(nameof(this.Description), source: this));
            // Column 0 sizes to the icon and column 1 takes the rest; both rows size to their
            // text.
            var grid = new Grid { ColumnDefinitions = ColumnDefinitionCollection.Parse("Auto, *"), RowDefinitions = RowDefinitionCollection.Parse("Auto, Auto"), ColumnSpacing = 10 };
            // All three start in cell 0,0; the attached row, column and span values set below
            // place them.
            grid.Add(icon);
            grid.Add(header);
            grid.Add(description);
            icon.SetValue(Grid.RowSpanProperty, 2);
            header.SetValue(Grid.ColumnProperty, 1);
            description.SetValue(Grid.ColumnProperty, 1);
            description.SetValue(Grid.RowProperty, 1);
            this.Content = grid;

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(this.TapCommand), source: this));
            // Path "." with no source binds to the BindingContext itself, so the parameter follows
            // the context when it changes.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            this.GestureRecognizers.Add(tap);
        }

        public string Header { get => (string)this.GetValue(HeaderProperty); set => this.SetValue(HeaderProperty, value); }

        public ImageSource Icon { get => (ImageSource)this.GetValue(IconProperty); set => this.SetValue(IconProperty, value); }

        public string Description { get => (string)this.GetValue(DescriptionProperty); set => this.SetValue(DescriptionProperty, value); }

        public ICommand TapCommand { get => (ICommand)this.GetValue(TapCommandProperty); set => this.SetValue(TapCommandProperty, value); }
    }
}
