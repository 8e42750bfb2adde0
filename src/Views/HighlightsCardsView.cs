/*
 * Builds a vertical stack of cards from ItemsSource and ItemTemplate, rebuilding every card
 * whenever either property changes; cards appear only once both are set. Each card gets its item
 * as BindingContext, plus a tap recognizer bound to ItemTappedCommand with the item as parameter.
 */
using System.Collections;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace QSF.Views
{
    /// <summary>A row of cards, one per item from ItemTemplate; a tapped card runs ItemTappedCommand with its item.</summary>
    public class HighlightsCardsView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(HighlightsCardsView),
            propertyChanged: (bindable, oldValue, newValue) => ((HighlightsCardsView)bindable).UpdateCards());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(HighlightsCardsView),
            propertyChanged: (bindable, oldValue, newValue) => ((HighlightsCardsView)bindable).UpdateCards());
        /// <summary>
        /// No change callback is needed: cards bind to this property, so a new command reaches
        /// existing cards without a rebuild.
        /// </summary>
        public static readonly BindableProperty ItemTappedCommandProperty = BindableProperty.Create(nameof(ItemTappedCommand), typeof(ICommand), typeof(HighlightsCardsView));

        public IEnumerable ItemsSource { get => (IEnumerable)this.GetValue(ItemsSourceProperty); set => this.SetValue(ItemsSourceProperty, value); }

        public DataTemplate ItemTemplate { get => (DataTemplate)this.GetValue(ItemTemplateProperty); set => this.SetValue(ItemTemplateProperty, value); }

        public ICommand ItemTappedCommand { get => (ICommand)this.GetValue(ItemTappedCommandProperty); set => this.SetValue(ItemTappedCommandProperty, value); }

        private void UpdateCards()
        {
            // A new stack, with gaps of 6, replaces the old content on each call, so the old cards
            // are dropped.
            var cards = new VerticalStackLayout { Spacing = 6 };
            if (this.ItemsSource != null && this.ItemTemplate != null)
            {
                // Read once per rebuild; only reassigning ItemsSource refreshes the cards, not
                // changes inside the collection.
                foreach (var item in this.ItemsSource)
                {
                    var card = (View)this.ItemTemplate.CreateContent();
                    card.BindingContext = item;
                    var tap = new TapGestureRecognizer { CommandParameter = item };
                    // Source is this view, not the card's BindingContext, which holds the item.
                    tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(this.ItemTappedCommand), source: this));
                    card.GestureRecognizers.Add(tap);
                    cards.Add(card);
                }
            }

            this.Content = cards;
        }
    }
}
